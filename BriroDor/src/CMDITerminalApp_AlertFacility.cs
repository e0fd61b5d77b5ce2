/*
 * Saves and loads two per-user alert stores as XML files under the terminal startup path. One
 * store is the alert profile, a table of names mapped to enabled flags: LoadAlertProfileRecords
 * fills m_objHashAlertRecords from Alerts\Default.pf, WriteAlertProfile writes it back, and
 * GetEnabledRecordsCount counts its true flags. The other is the alert history: LoadAlertHistory
 * merges AlertHistory.dat into m_objHashTableAlertHistory, and WriteAlertHistory saves that table.
 * Both history methods keep only entries whose matched time falls on the current day. The writers
 * delete the file and build it again from scratch, and the loaders log exceptions and return -1.
 */
using System;
using System.Collections;
using System.IO;
using System.Globalization;
using System.Windows.Forms;
using System.Xml;
using TickerPlant_Common;
using TickerPlant_UI;

namespace BriroDor
{
    public partial class CMDITerminalApp
    {
        /// <summary>
        /// Returns -1 when the file is absent. Read or parse errors are logged and also return
        /// -1.
        /// </summary>
        private Int16 LoadAlertProfileRecords()
        {
            try
            {
                XmlDocument xmldoc = new XmlDocument();
                // Setting a null resolver stops external DTDs and entities from being fetched
                // while the file is parsed.
                xmldoc.XmlResolver = null;
                // Records are built in a temporary table, so m_objHashAlertRecords is replaced
                // only after the whole file has parsed. If an exception is thrown, the current
                // table stays as it was.
                Hashtable objHashTemp = new Hashtable();
                string strFilePath = "";
                string strFolPath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + m_strUserId + @"\Portfolio\Alerts";
                if (!strFolPath.EndsWith("\\")) strFolPath += "\\";
                strFilePath = strFolPath + "Default.pf";

                // When the file is missing, m_objHashAlertRecords keeps its previous contents.
                if (!File.Exists(strFilePath)) return (Int16)(-1);

                xmldoc.LoadXml(File.ReadAllText(strFilePath));

                ArrayList objArrTemp = new ArrayList();

                if (xmldoc.HasChildNodes)
                {
                    XmlNodeList xmlNodeLst = xmldoc.GetElementsByTagName("Default");

                    // If there are zero or several Default elements, the temporary table stays
                    // empty. The records are then cleared and the method still returns 0.
                    if (xmlNodeLst.Count == 1)
                    {
                        XmlNode objXmlNode = xmlNodeLst[0];

                        for (int i = 0; i < objXmlNode.ChildNodes.Count; i++)
                        {
                            // objArrTemp tracks the texts already seen, so a repeated DATA text
                            // keeps its first flag. Without this check, Hashtable.Add would throw
                            // on the duplicate key and the whole load would fail.
                            if (objXmlNode.ChildNodes[i].Name == "DATA" && !objArrTemp.Contains(objXmlNode.ChildNodes[i].InnerText))
                            {
                                objArrTemp.Add(objXmlNode.ChildNodes[i].InnerText);
                                // The flag is read from the first attribute by position, not by
                                // name. Any value other than exactly "Yes", such as "yes", counts
                                // as disabled. A DATA element with no attributes throws, and the
                                // load returns -1.
                                if (objXmlNode.ChildNodes[i].Attributes[0].Value == "Yes")
                                    objHashTemp.Add(objXmlNode.ChildNodes[i].InnerText, true);
                                else
                                    objHashTemp.Add(objXmlNode.ChildNodes[i].InnerText, false);
                            }
                        }
                    }
                }

                m_objHashAlertRecords = objHashTemp;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "LoadAlertProfileRecords()", ex.Message, (Int16)1);
                return -1;
            }

            return 0;
        }

        private int GetEnabledRecordsCount()
        {
            int hitCount = 0;
            // Each value is unboxed to bool. For example, {A:true, B:false, C:true} gives 2.
            foreach (bool active in m_objHashAlertRecords.Values)
            {
                if (active) ++hitCount;
            }

            return hitCount;
        }

        private Int16 WriteAlertProfile()
        {
            XmlDocument xmldoc = new XmlDocument();

            string strFilePath = "";
            string strFolPath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + m_strUserId + @"\Portfolio\Alerts";
            if (!Directory.Exists(strFolPath)) Directory.CreateDirectory(strFolPath);
            if (!strFolPath.EndsWith("\\")) strFolPath += "\\";
            strFilePath = strFolPath + "Default.pf";

            // The file is rebuilt, not merged. Entries removed from the table disappear from disk.
            if (File.Exists(strFilePath)) File.Delete(strFilePath);

            // A bare Default root is written first and then loaded back. This gives a document
            // whose root can take appended children.
            XmlWriter writer = new XmlTextWriter(strFilePath, null);
            writer.WriteStartElement("Default");
            writer.WriteEndElement();
            writer.Close();

            xmldoc.LoadXml(File.ReadAllText(strFilePath));

            XmlNodeList xmlNodeLst = xmldoc.GetElementsByTagName("Default");
            XmlNode objRootXmlNode = xmlNodeLst.Item(0);

            if (xmldoc.HasChildNodes && xmlNodeLst.Count > 0)
            {
                if ("Default" == objRootXmlNode.Name)
                {
                    // Each entry becomes a DATA element: the key is its text and its Active
                    // attribute is "Yes" or "No". That is the shape LoadAlertProfileRecords reads
                    // back.
                    IDictionaryEnumerator objEnumerator = m_objHashAlertRecords.GetEnumerator();

                    while (objEnumerator.MoveNext())
                    {
                        XmlNode objXmlNode = xmldoc.CreateNode(XmlNodeType.Element, "DATA", "");
                        // Keys must be strings and values must be bools, or the casts throw. There
                        // is no try/catch here, so the exception reaches the caller.
                        objXmlNode.InnerText = (string)objEnumerator.Key;
                        XmlAttribute attr = xmldoc.CreateAttribute("Active");
                        if ((bool)objEnumerator.Value)
                            attr.Value = "Yes";
                        else
                            attr.Value = "No";

                        objXmlNode.Attributes.Append(attr);
                        objRootXmlNode.AppendChild(objXmlNode);
                    }
                }
            }

            // Hashtable enumeration order is not defined, so the order of the DATA elements can
            // change between saves.
            xmldoc.Save(strFilePath);

            return 0;
        }

        private Int16 WriteAlertHistory()
        {
            // With an empty user id, nothing is written, any existing file is left alone, and the
            // method returns 0.
            if (m_strUserId != "")
            {
                XmlDocument xmldoc = new XmlDocument();

                string strFilePath = "";
                string strFolPath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + m_strUserId + "\\";
                if (!Directory.Exists(strFolPath)) Directory.CreateDirectory(strFolPath);
                if (!strFolPath.EndsWith("\\")) strFolPath += "\\";
                strFilePath = strFolPath + "AlertHistory.dat";

                // The delete runs outside the try, so a failure here is thrown, not logged. If a
                // later step fails, the file is left holding only the empty root from the next
                // lines.
                if (File.Exists(strFilePath)) File.Delete(strFilePath);

                try
                {

                    XmlWriter writer = new XmlTextWriter(strFilePath, null);
                    writer.WriteStartElement("ALERTHISTORY");
                    writer.WriteEndElement();
                    writer.Close();

                    xmldoc.LoadXml(File.ReadAllText(strFilePath));

                    XmlElement root = xmldoc.DocumentElement;

                    // The keys are CAlertHistoryInfo objects. LoadAlertHistory stores each object
                    // as both key and value.
                    IDictionaryEnumerator objEnumerator = m_objHashTableAlertHistory.GetEnumerator();

                    while (objEnumerator.MoveNext())
                    {
                        CAlertHistoryInfo objAlertHistoryInfo = new CAlertHistoryInfo();
                        objAlertHistoryInfo = (CAlertHistoryInfo)objEnumerator.Key;
                        // Only entries matched today are saved. An alert from yesterday at 23:59
                        // is dropped at the next write.
                        if (Convert.ToDateTime(objAlertHistoryInfo.m_objMatchedTime).Date == DateTime.Today)
                        {
                            XmlNode objXmlNode = xmldoc.CreateNode(XmlNodeType.Element, "DATA", "");

                            XmlAttribute attr = xmldoc.CreateAttribute("Message");

                            // An empty message still gets an empty Message attribute.
                            // LoadAlertHistory reads that attribute without a null check.
                            if (objAlertHistoryInfo.m_strMessage != "") attr.Value = objAlertHistoryInfo.m_strMessage;
                            objXmlNode.Attributes.Append(attr);

                            attr = xmldoc.CreateAttribute("Time");
                            // The time is written in a fixed invariant format with the month first
                            // and a 24-hour clock. The loader parses this format exactly.
                            attr.Value = Convert.ToDateTime(objAlertHistoryInfo.m_objMatchedTime).ToString("MM-dd-yyyy HH:mm:ss", CultureInfo.InvariantCulture);
                            objXmlNode.Attributes.Append(attr);

                            attr = xmldoc.CreateAttribute("SymbolInfo");
                            attr.Value = objAlertHistoryInfo.m_strSymbolInfo;
                            objXmlNode.Attributes.Append(attr);

                            attr = xmldoc.CreateAttribute("Criteria");
                            attr.Value = objAlertHistoryInfo.m_strCriteria;
                            objXmlNode.Attributes.Append(attr);

                            attr = xmldoc.CreateAttribute("MatchedValue");
                            attr.Value = objAlertHistoryInfo.m_strMatchedValue;
                            objXmlNode.Attributes.Append(attr);

                            attr = xmldoc.CreateAttribute("CreatedOn");
                            attr.Value = objAlertHistoryInfo.m_strPlacedTime;
                            objXmlNode.Attributes.Append(attr);

                            attr = xmldoc.CreateAttribute("Continuous");
                            attr.Value = objAlertHistoryInfo.m_strIsContinous;
                            objXmlNode.Attributes.Append(attr);

                            attr = xmldoc.CreateAttribute("HitDate");
                            // HitDate repeats Time with the same value. Only Time is read back on
                            // load.
                            attr.Value = Convert.ToDateTime(objAlertHistoryInfo.m_objMatchedTime).ToString("MM-dd-yyyy HH:mm:ss", CultureInfo.InvariantCulture);
                            objXmlNode.Attributes.Append(attr);

                            // The exchange is stored as the element's text, not as an attribute.
                            objXmlNode.InnerText = objAlertHistoryInfo.m_strExchange;
                            root.AppendChild(objXmlNode);
                        }
                    }

                    xmldoc.Save(strFilePath);
                }
                catch (Exception ex)
                {
                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "WriteAlertHistory()", ex.Message, (Int16)1);
                    return -1;
                }
            }
            return 0;
        }

        private Int16 LoadAlertHistory()
        {
            XmlDocument xmldoc = new XmlDocument();
            xmldoc.XmlResolver = null;
            string strFilePath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + m_strUserId + "\\AlertHistory.dat";

            // When the file is missing, the history table is left unchanged.
            if (!File.Exists(strFilePath)) return -1;

            try
            {
                xmldoc.LoadXml(File.ReadAllText(strFilePath));

                // GetElementsByTagName searches the whole document, so DATA elements at any depth
                // are read.
                XmlNodeList nodeList = xmldoc.GetElementsByTagName("DATA");

                foreach (XmlNode Node in nodeList)
                {
                    CAlertHistoryInfo objAlertHistoryInfo = new CAlertHistoryInfo();
                    DateTime MatchedTime;
                    // The exact invariant format is tried first. Any other format falls back to
                    // DateTime.Parse with the current culture. A missing Time attribute, or a
                    // failed parse, throws: the load stops with -1, and entries already added stay
                    // in the table.
                    if (!DateTime.TryParseExact(Node.Attributes["Time"].Value, "MM-dd-yyyy HH:mm:ss", CultureInfo.InvariantCulture, DateTimeStyles.None, out MatchedTime))
                        MatchedTime = DateTime.Parse(Node.Attributes["Time"].Value);

                    if (MatchedTime.Date == DateTime.Today)
                    {
                        objAlertHistoryInfo.m_strExchange = Node.InnerText;
                        objAlertHistoryInfo.m_strMessage = Node.Attributes["Message"].Value;
                        objAlertHistoryInfo.m_strSymbolInfo = Node.Attributes["SymbolInfo"].Value;
                        // The matched time is kept as a current-culture string. WriteAlertHistory
                        // turns it back into a date with Convert.ToDateTime.
                        objAlertHistoryInfo.m_objMatchedTime = MatchedTime.ToString();
                        // CreatedOn, MatchedValue, Criteria and Continuous are optional, and a
                        // missing one keeps the object's default. Message and SymbolInfo are
                        // required.
                        if (Node.Attributes["CreatedOn"] != null)
                            objAlertHistoryInfo.m_strPlacedTime = Node.Attributes["CreatedOn"].Value;
                        if (Node.Attributes["MatchedValue"] != null)
                            objAlertHistoryInfo.m_strMatchedValue = Node.Attributes["MatchedValue"].Value;
                        if (Node.Attributes["Criteria"] != null)
                            objAlertHistoryInfo.m_strCriteria = Node.Attributes["Criteria"].Value;
                        if (Node.Attributes["Continuous"] != null)
                            objAlertHistoryInfo.m_strIsContinous = Node.Attributes["Continuous"].Value;

                        // Entries are merged into the existing table. An entry that equals an
                        // existing key under CAlertHistoryInfo's equality is skipped, so Add does
                        // not throw on it.
                        if (!m_objHashTableAlertHistory.ContainsKey(objAlertHistoryInfo))
                            m_objHashTableAlertHistory.Add(objAlertHistoryInfo, objAlertHistoryInfo);
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "LoadAlertHistory()", ex.Message, (Int16)1);
                return -1;
            }

            return 0;
        }
    }
}
