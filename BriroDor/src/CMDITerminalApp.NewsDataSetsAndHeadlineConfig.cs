/*
 * Keeps the news side of the MDI frame. It builds empty keyed schemas for two news DataSets and
 * merges the set behind a news source into a caller's set. It decides whether a headline matches a
 * search string by turning the search into a boolean expression, and it passes the news status
 * table to and from a filtered news form. It saves and reloads today's news alert history and the
 * headline configuration as XML in a per-user folder under the startup path, holding the
 * configuration in static tables on CCommonFunctions. LoadMappedCategoryDataset must run before
 * ReadNewsPopUpMappedCategory, which turns each pop-up filter's category tokens into per-segment
 * lists of mapped ids; the remaining methods open a top news child window and turn FT codes into
 * company names.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.IO;
using System.Text;
using TickerPlant_Common;
using System.Xml;
using TickerPlant_Global;
using TickerPlant_UI;
using FennoRel;
using TordaVia;
using DalvaRix;

namespace BriroDor
{
    /// <summary>
    /// Summary description for MDITerminalApp.
    /// </summary>
    public partial class CMDITerminalApp : System.Windows.Forms.Form
    {
        /// <summary>
        /// To Check DataSet Object is NULL or not and Create Schema for store 
        /// and process LorvaDex News records.
        /// </summary>
        private void CheckAndCreateLorvaDexDataSet()
        {
            // Replaces m_objDataSetNorviNor with a new DataSet holding one table named "Table",
            // with string columns plus an Int32 attachment count, and with sKey as the primary key
            // so rows merged later line up by key. Any earlier set and its rows are dropped. An
            // exception is swallowed, and the field keeps whatever had been assigned to it by
            // then.
            try
            {
                m_objDataSetNorviNor = new DataSet();
                // The set was created on the line above and holds no tables, so this branch runs
                // on every call.
                if (m_objDataSetNorviNor.Tables.Count == 0)
                {
                    DataTable o_objTable = new DataTable("Table");
                    DataColumn o_objHeadLine = new DataColumn("sHeadline", System.Type.GetType("System.String"));
                    DataColumn o_objIstDate = new DataColumn("sIstDate", System.Type.GetType("System.String"));
                    DataColumn o_objIstTime = new DataColumn("sIstTime", System.Type.GetType("System.String"));
                    DataColumn o_objKey = new DataColumn("sKey", System.Type.GetType("System.String"));
                    DataColumn o_objSourceId = new DataColumn("NewsSourceId", System.Type.GetType("System.String"));
                    DataColumn o_objActiveKey = new DataColumn("Active", System.Type.GetType("System.String"));
                    DataColumn o_objUpdateKey = new DataColumn("Update", System.Type.GetType("System.String"));
                    DataColumn o_objCategory = new DataColumn("sCategory", System.Type.GetType("System.String"));
                    // This is the only non-string column; it and the company name column exist in
                    // the LorvaDex set but not in the TP contents set.
                    DataColumn o_objAttachment = new DataColumn("nNoOfAttachment", System.Type.GetType("System.Int32"));
                    DataColumn o_objCompanyName = new DataColumn("sCompanyName", System.Type.GetType("System.String"));

                    // Columns are added in this order, not in the order they were declared, so
                    // sKey is the second column. Code that reads by index sees headline, key,
                    // date, time, source, active, update, category, attachment count, company
                    // name.
                    o_objTable.Columns.Add(o_objHeadLine);
                    o_objTable.Columns.Add(o_objKey);
                    o_objTable.Columns.Add(o_objIstDate);
                    o_objTable.Columns.Add(o_objIstTime);
                    o_objTable.Columns.Add(o_objSourceId);
                    o_objTable.Columns.Add(o_objActiveKey);
                    o_objTable.Columns.Add(o_objUpdateKey);
                    o_objTable.Columns.Add(o_objCategory);
                    o_objTable.Columns.Add(o_objAttachment);
                    o_objTable.Columns.Add(o_objCompanyName);

                    m_objDataSetNorviNor.Tables.Add(o_objTable);
                    // The primary key makes sKey unique and non-null in this table. Adding a
                    // second row with the same key throws, and DataSet.Merge uses the key to
                    // update an existing row instead of adding a duplicate.
                    m_objDataSetNorviNor.Tables[0].PrimaryKey = new DataColumn[] { m_objDataSetNorviNor.Tables[0].Columns["sKey"] };
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// To Check DataSet Object is NULL or not and Create Schema for store 
        /// and process LorvaDex Contents News records.
        /// </summary>
        private void CheckAndCreateTPContentsDataSet()
        {
            // Builds m_objDataSetTPContentsNews the same way as the LorvaDex set, with eight
            // string columns and no attachment count or company name. It is also rebuilt on every
            // call, and errors are also swallowed.
            try
            {
                m_objDataSetTPContentsNews = new DataSet();
                if (m_objDataSetTPContentsNews.Tables.Count == 0)
                {
                    DataTable o_objTable = new DataTable("Table");
                    DataColumn o_objHeadLine = new DataColumn("sHeadline", System.Type.GetType("System.String"));
                    DataColumn o_objIstDate = new DataColumn("sIstDate", System.Type.GetType("System.String"));
                    DataColumn o_objIstTime = new DataColumn("sIstTime", System.Type.GetType("System.String"));
                    DataColumn o_objKey = new DataColumn("sKey", System.Type.GetType("System.String"));
                    DataColumn o_objSourceId = new DataColumn("NewsSourceId", System.Type.GetType("System.String"));
                    DataColumn o_objActiveKey = new DataColumn("Active", System.Type.GetType("System.String"));
                    DataColumn o_objUpdateKey = new DataColumn("Update", System.Type.GetType("System.String"));
                    DataColumn o_objCategory = new DataColumn("sCategory", System.Type.GetType("System.String"));

                    o_objTable.Columns.Add(o_objHeadLine);
                    o_objTable.Columns.Add(o_objKey);
                    o_objTable.Columns.Add(o_objIstDate);
                    o_objTable.Columns.Add(o_objIstTime);
                    o_objTable.Columns.Add(o_objSourceId);
                    o_objTable.Columns.Add(o_objActiveKey);
                    o_objTable.Columns.Add(o_objUpdateKey);
                    o_objTable.Columns.Add(o_objCategory);

                    m_objDataSetTPContentsNews.Tables.Add(o_objTable);
                    // Keyed on sKey like the LorvaDex set, so merging the same news twice updates
                    // rows instead of doubling them.
                    m_objDataSetTPContentsNews.Tables[0].PrimaryKey = new DataColumn[] { m_objDataSetTPContentsNews.Tables[0].Columns["sKey"] };
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// To Merge all available DataSet.
        /// </summary>
        /// <param name="f_nNewsSourceId"></param>
        /// <param name="f_objNewsDataSet"></param>
        private void GetLiveNewsDataSet(int f_nNewsSourceId, ref DataSet f_objNewsDataSet)
        {
            // Merges the one DataSet that backs the given source into the caller's set. Source 0,
            // an id matching none of the three cases, or a null backing set each leave
            // f_objNewsDataSet unchanged. A null f_objNewsDataSet makes Merge throw, and that
            // exception is swallowed.
            try
            {
                if (f_nNewsSourceId != 0)
                {
                    switch (f_nNewsSourceId)
                    {
                        case (int)CMDITerminalApp.m_nSource.EN_DOW_JONES:
                            if (m_objDataSetDowJoneNews != null)
                            {
                                // Merge copies the source tables' rows into matching tables of the
                                // caller's set. Where the tables share a primary key, rows with
                                // equal keys are updated in place rather than added again.
                                f_objNewsDataSet.Merge(m_objDataSetDowJoneNews);
                            }
                            break;
                        // The EN_CMOTS_NEWS source is backed by the LorvaDex news DataSet, not by a
                        // set named after that source.
                        case (int)CMDITerminalApp.m_nSource.EN_CMOTS_NEWS:
                            // The LorvaDex set built by CheckAndCreateLorvaDexDataSet is merged
                            // here.
                            if (m_objDataSetNorviNor != null)
                            {
                                f_objNewsDataSet.Merge(m_objDataSetNorviNor);
                            }
                            break;
                        case (int)CMDITerminalApp.m_nSource.EN_TP_CONTENTS:
                            if (m_objDataSetTPContentsNews != null)
                            {
                                f_objNewsDataSet.Merge(m_objDataSetTPContentsNews);
                            }
                            break;
                    }
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// To Apply Search on Headlines
        /// </summary>
        /// <param name="f_strNewsHeadline"></param>
        /// <param name="f_strSearchText"></param>
        /// <param name="f_nAddFlag"></param>
        private void ProcessSearchText(string f_strNewsHeadline, string f_strSearchText, ref short f_nAddFlag)
        {
            // Sets f_nAddFlag to 1 when the headline matches the search text and to 0 when it does
            // not. Any exception, such as a null headline or search text, is swallowed and leaves
            // the flag as the caller passed it. Exact-phrase mode is a plain case-insensitive
            // substring test; every other search type goes through the expression path below.
            try
            {
                // EN_EXACT_PHRASE(2) Match 
                if ((int)CUIFunctions.NewsSearchType == (int)CUIFunctions.ENUM_NEWS_SEARCH_TYPE.EN_EXACT_PHRASE)
                {
                    // Example: headline "Gold prices rise" with search "PRICES RISE" matches once
                    // both are upper-cased, so the flag becomes 1. Search "rise prices" gives 0,
                    // because word order counts in this mode.
                    if (f_strNewsHeadline.ToUpper().Contains(f_strSearchText.ToUpper()))
                    {
                        f_nAddFlag = 1;
                    }
                    else
                    {
                        f_nAddFlag = 0;
                    }
                    return;
                }
                  
                // EN_ALL_WORD_SEARCH(1) Match                 
                String llTextTobeMatch = f_strSearchText;
                // The text is split on single spaces, so double spaces produce empty tokens, which
                // are skipped below. Operators must be separate tokens: "(gold" is treated as one
                // search word, not as a bracket followed by a word.
                String[] larrOperands = llTextTobeMatch.Split(' ');
                int llLength = larrOperands.Length;
                StringBuilder lsbExpression = new StringBuilder();
                // lsOperator holds the connector to place before the next word. lsNOTOperator
                // collects the opening brackets seen since the last word, so they are written
                // after the connector and before that word's value.
                string lsOperator = "";
                string lsNOTOperator = "";
                bool lblnFlag;

                for (int llCounter = 0; llCounter < llLength; llCounter++)
                {
                    string lsText = larrOperands[llCounter];
                    if (lsText != "")
                    {
                        // Keyword tokens only change the pending state and use continue, so
                        // nothing is appended for them; only a search word reaches the Append
                        // below. Connectors are matched upper-cased, so "and" and "Or" also work.
                        // A later connector replaces an earlier one, so "gold or and silver" joins
                        // the words with " and ".
                        switch (lsText.ToUpper())
                        {
                            case "(":
                                lsNOTOperator += " ( ";
                                continue;
                            case ")":
                                // A closing bracket goes straight into the expression, right after
                                // the value of the preceding word.
                                lsbExpression.Append(" ) ");
                                continue;
                            case "+":
                            case "AND":
                                lsOperator = " and ";
                                continue;
                            case "OR":
                                lsOperator = " or ";
                                continue;
                            case "-":
                                lsOperator = "-";
                                continue;
                            default:
                                // A "-" before a word negates it: the value is True when the
                                // headline does not contain the word, and the word is always
                                // joined with " and ". Example: "gold - silver" on the headline
                                // "Gold up" builds "(True) and (True)".
                                if (lsOperator == "-")
                                {
                                    lblnFlag = f_strNewsHeadline.ToUpper().Contains(lsText.ToUpper()) != true;
                                    lsOperator = " and ";
                                }
                                else
                                {
                                    lblnFlag = f_strNewsHeadline.ToUpper().Contains(lsText.ToUpper());
                                }
                                break;
                        }
                        // Each word becomes its Contains result written as a literal in brackets.
                        // The first word gets an empty connector, and every later word defaults to
                        // " and " when no connector was given, so "gold silver" requires both
                        // words. Trace: "( gold or silver ) and oil" on the headline "Oil and
                        // gold" builds " ( (True) or (False) ) and (True)".
                        lsbExpression.Append(lsOperator + lsNOTOperator + "(" + lblnFlag.ToString() + ")");
                        lsOperator = " and ";
                        lsNOTOperator = "";
                    }
                }

                string lsExpression = lsbExpression.ToString();
                // The built string is handed to Token and Evaluator. Only the output in lsresult
                // is used here.
                Token lobjToken = new Token(lsExpression);
                Evaluator lobjEvaluator = new Evaluator(lobjToken);
                string lsresult = "";
                string lsFolName = "";
                lobjEvaluator.Evaluate(ref lsresult, ref lsFolName);

                // The headline counts as a match only when the result reads "TRUE" in any letter
                // case; any other result, including an empty one, gives 0.
                if (lsresult.ToUpper() == "TRUE")
                {
                    f_nAddFlag = 1;
                }
                else
                {
                    f_nAddFlag = 0;
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// To Get Alert Status Form MDI 
        /// </summary>
        /// <param name="f_objHashTableStatus"></param>
        private void f_objFrmFilteredNewsBuzz_m_eventReadFromHashTable(ref Hashtable f_objHashTableStatus)
        {
            // Hands the form the same Hashtable instance the MDI holds, so changes the form makes
            // to it are seen here without a write back.
            f_objHashTableStatus = m_objHashTableNewsStatus;
        }

        /// <summary>
        /// To Write Alert Status in MDI
        /// </summary>
        /// <param name="f_objHashTableStatus"></param>
        private void f_objFrmFilteredNewsBuzz_m_eventWriteFromHashTable(ref Hashtable f_objHashTableStatus)
        {
            // Replaces the MDI's reference with the form's table; the previous table is no longer
            // referenced from here.
            m_objHashTableNewsStatus = f_objHashTableStatus;
        }

        /// <summary>
        /// To Write Alert History For News
        /// </summary>
        /// <returns></returns>
        private short WriteAlertHistoryForNews()
        {
            // Rewrites the user's NewsAlertHistory.dat from m_objHashTableAlertHistoryNews,
            // keeping only entries dated today. Returns 0 on success and also when no user id is
            // set, in which case nothing is written. Returns -1 when a step fails; failures inside
            // the inner block are logged, outer ones are not.
            XmlDocument lobjXmlDoc;
            string lstrLogFileName = "";
            string lsFilePath;
            XmlWriter liXMLWriter;
            XmlElement lelerootElement;
            XmlNode lenodeValues;
            XmlAttribute leattValues;
            short lsFetchStatus;

            try
            {
                lobjXmlDoc = new XmlDocument();
                lstrLogFileName = "";

                if (m_strUserId != "")
                {
                    // The file lives in a folder named after the user id under the terminal's
                    // startup path, and the folder is created when missing.
                    lsFilePath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + m_strUserId + "\\";
                    
                    if (!Directory.Exists(lsFilePath))
                    {
                        Directory.CreateDirectory(lsFilePath);
                    }
                    
                    if (!lsFilePath.EndsWith(CCommonConstants.STRING_REVERSE_SLASH))
                    {
                        lsFilePath += CCommonConstants.STRING_REVERSE_SLASH;
                    }
                    
                    lstrLogFileName = lsFilePath + "NewsAlertHistory.dat";
                       
                    // The old file is deleted and rebuilt from scratch, so after a save the file
                    // mirrors the in-memory table instead of adding to earlier runs.
                    if (File.Exists(lstrLogFileName))
                    {
                        File.Delete(lstrLogFileName);
                    }

                    try
                    {
                        // XmlTextWriter with a null encoding writes UTF-8. Writing and closing an
                        // empty ALERTHISTORY root and then loading it back gives an XmlDocument
                        // whose DocumentElement is that root, ready for DATA nodes.
                        liXMLWriter = new XmlTextWriter(lstrLogFileName, null);
                        liXMLWriter.WriteStartElement("ALERTHISTORY");
                        liXMLWriter.WriteEndElement();
                        liXMLWriter.Close();
                        
                        lobjXmlDoc.LoadXml(File.ReadAllText(lstrLogFileName));
                        
                        lelerootElement = lobjXmlDoc.DocumentElement;
                        
                        foreach (DictionaryEntry de in m_objHashTableAlertHistoryNews)
                        {
                            CAlertHistoryForNews lstAlertHistoryForNews = new CAlertHistoryForNews();
                            // Every value in the table must be a CAlertHistoryForNews. Any other
                            // type makes the cast throw, which is logged and returns -1 without
                            // saving.
                            lstAlertHistoryForNews = (CAlertHistoryForNews)de.Value;

                            // Dates are compared as exact strings in day, abbreviated month and
                            // four-digit year form, using the current culture's month names.
                            // Entries from earlier days are left out of the file, though they stay
                            // in the table.
                            if (lstAlertHistoryForNews.m_strDate == (DateTime.Today.ToString("dd-MMM-yyyy")))
                            {
                                lenodeValues = lobjXmlDoc.CreateNode(XmlNodeType.Element, "DATA",String.Empty);
                                
                                // The source attribute is always added, but it keeps an empty
                                // value when the exchange is empty.
                                leattValues = lobjXmlDoc.CreateAttribute(WORKSPACE_XML_ATTRIBUTE_RSS_SOURCE);
                                if (lstAlertHistoryForNews.m_strExchange != "")
                                {
                                    leattValues.Value = lstAlertHistoryForNews.m_strExchange;
                                }
                                lenodeValues.Attributes.Append(leattValues);
                                
                                leattValues = lobjXmlDoc.CreateAttribute("Date");
                                leattValues.Value = lstAlertHistoryForNews.m_strDate;
                                lenodeValues.Attributes.Append(leattValues);
                                
                                leattValues = lobjXmlDoc.CreateAttribute("Time");
                                leattValues.Value = lstAlertHistoryForNews.m_strTime;
                                lenodeValues.Attributes.Append(leattValues);
                                
                                leattValues = lobjXmlDoc.CreateAttribute(WORKSPACE_XML_ATTRIBUTE_FILTER_NAME);
                                leattValues.Value = lstAlertHistoryForNews.m_strFilter;
                                lenodeValues.Attributes.Append(leattValues);

                                leattValues = lobjXmlDoc.CreateAttribute("HeadLine");
                                leattValues.Value = lstAlertHistoryForNews.m_strHeadLine;
                                lenodeValues.Attributes.Append(leattValues);

                                leattValues = lobjXmlDoc.CreateAttribute("Key");
                                leattValues.Value = lstAlertHistoryForNews.m_strKey;
                                lenodeValues.Attributes.Append(leattValues);

                                // The exchange is also written as the element text.
                                // LoadAlertHistoryForNews reads the exchange back from this text,
                                // not from the attribute.
                                lenodeValues.InnerText = lstAlertHistoryForNews.m_strExchange;
                                lelerootElement.AppendChild(lenodeValues);
                            }
                        }
                        // Save writes the finished document over the placeholder file written
                        // above.
                        lobjXmlDoc.Save(lstrLogFileName);
                    }
                    catch (Exception e)
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, "WriteAlertHistoryForNews()", e.Message, (short)ENUM_SERVER_STATUS.EN_SERVER_ERROR);
                        lsFetchStatus = -1;
                        return lsFetchStatus;
                    }
                }
                lsFetchStatus = 0;
            }
            catch (Exception)
            {
                lsFetchStatus = -1;
            }
            return lsFetchStatus;
        }

        /// <summary>
        /// To Load Alert History For News
        /// </summary>
        /// <returns></returns>
        private short LoadAlertHistoryForNews()
        {
            // Fills m_objHashTableAlertHistoryNews from the user's NewsAlertHistory.dat, adding
            // only today's entries. Returns -1 when the file is missing or reading fails, and 0
            // otherwise. Entries already in the table are kept, not cleared.
            XmlDocument lobjXmlDoc;
            string lstrUserName;
            string lsFileName;

            try
            {
                lobjXmlDoc = new XmlDocument();
                // Setting XmlResolver to null stops the document from resolving external
                // resources, such as DTDs, while it loads.
                lobjXmlDoc.XmlResolver = null;
                lstrUserName = m_strUserId;
                // The path is built the same way WriteAlertHistoryForNews builds it, so this reads
                // the file that method saves.
                lsFileName = CCommonConstants.TERMINAL_APP_STARTUP_PATH +"\\"+ lstrUserName+ "\\" + "NewsAlertHistory.dat";

                if (!File.Exists(lsFileName))
                {
                    return -1;
                }
                   
                try
                {
                    lobjXmlDoc.LoadXml(File.ReadAllText(lsFileName));

                    XmlNodeList lobjXmlNodeList=  lobjXmlDoc.GetElementsByTagName("DATA");

                    foreach (XmlNode lobjXmlNodeData in lobjXmlNodeList)
                    {
                        CAlertHistoryForNews lstAlertHistoryForNews = new CAlertHistoryForNews();
                        // Date is read without a null check. A DATA node missing it throws, the
                        // error is logged and -1 is returned, and entries added from earlier nodes
                        // remain in the table.
                        string lstrDate = lobjXmlNodeData.Attributes["Date"].Value;
                        if (lstrDate == (DateTime.Today.ToString("dd-MMM-yyyy")))
                        { 
                            // The exchange comes from the element text, which the writer fills
                            // with the same value as the source attribute.
                            lstAlertHistoryForNews.m_strExchange = lobjXmlNodeData.InnerText;

                            // Each optional attribute is copied only when present; a missing one
                            // leaves that field as the new object set it.
                            if (lobjXmlNodeData.Attributes["HeadLine"] != null && lobjXmlNodeData.Attributes["HeadLine"].Value != null)
                            {
                                lstAlertHistoryForNews.m_strHeadLine = lobjXmlNodeData.Attributes["HeadLine"].Value;
                            }
                            if (lobjXmlNodeData.Attributes["Date"] != null && lobjXmlNodeData.Attributes["Date"].Value != null)
                            {
                                lstAlertHistoryForNews.m_strDate = lobjXmlNodeData.Attributes["Date"].Value;
                            }
                            if (lobjXmlNodeData.Attributes["Time"] != null && lobjXmlNodeData.Attributes["Time"].Value != null)
                            {
                                lstAlertHistoryForNews.m_strTime = lobjXmlNodeData.Attributes["Time"].Value;
                            }
                            if (lobjXmlNodeData.Attributes[WORKSPACE_XML_ATTRIBUTE_FILTER_NAME] != null && lobjXmlNodeData.Attributes[WORKSPACE_XML_ATTRIBUTE_FILTER_NAME].Value != null)
                            {
                                lstAlertHistoryForNews.m_strFilter = lobjXmlNodeData.Attributes[WORKSPACE_XML_ATTRIBUTE_FILTER_NAME].Value;
                            }
                            if (lobjXmlNodeData.Attributes["Key"] != null && lobjXmlNodeData.Attributes["Key"].Value != null)
                            {
                                lstAlertHistoryForNews.m_strKey = lobjXmlNodeData.Attributes["Key"].Value;
                            }

                            string lsKey = lstAlertHistoryForNews.m_strKey;
                            // An entry needs a non-empty key. When the key is already present, the
                            // entry already in the table is kept and the file's copy is ignored.
                            if (lsKey != null && lsKey != "" && !m_objHashTableAlertHistoryNews.ContainsKey(lsKey))
                            {
                                m_objHashTableAlertHistoryNews.Add(lsKey, lstAlertHistoryForNews);
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, "LoadAlertHistoryForNews()", e.Message, (short)ENUM_SERVER_STATUS.EN_SERVER_ERROR); 
                    return -1;
                }
                return 0;
            }
            catch (Exception)
            {
                return -1;
            }
        }

        /// <summary>
        /// This method is to used to read only Mapped(Auto-News) Category from NewsFilter.dat file
        /// and merge all filter hash together and store in one variable.
        /// </summary>
        /// <returns></returns>
        private short ReadNewsPopUpMappedCategory()
        {

            // Builds m_objHashforMappedCategoryAndFilter, which maps each pop-up filter's node
            // name to a Hashtable from instrument segment id to an ArrayList of mapped category
            // ids. The user's NewsFilter.dat must exist and have child nodes, but the filters are
            // read from m_ArrayListAllNewsPopUp and the mappings from
            // m_DataSetAllNewsMappedCategory, so both must be filled first. Returns 0 even when
            // nothing was mapped, and -1 when the file is missing or an error escapes.
            try
            {
                string lsFilterName = "";
                // Cleared first so filters removed since the last read do not linger. When the
                // method returns early, the table stays empty.
                m_objHashforMappedCategoryAndFilter.Clear();
                // The path is kept in a field, not a local, so it is still available after this
                // call.
                m_strNewsFilterFilePath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + m_strUserId + "\\" + "NewsFilter.dat";
                XmlDocument lobjXmlDoc = new XmlDocument();
                lobjXmlDoc.XmlResolver = null;
                // Check file exists or not.
                if (System.IO.File.Exists(m_strNewsFilterFilePath) == false)
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " ReadNewsPopUpMappedCategory()", "File Not Exists.", (short)ENUM_SERVER_STATUS.EN_SERVER_ERROR);
                    return -1;
                }
                lobjXmlDoc.LoadXml(File.ReadAllText(m_strNewsFilterFilePath));
                
                XmlElement lobjXmlRoot = lobjXmlDoc.DocumentElement;

                // The file's contents only decide whether any work is done; its nodes are not read
                // below.
                if (lobjXmlRoot.HasChildNodes)
                {
                    XmlNodeList lobjChildList = lobjXmlRoot.ChildNodes;
                    int llNewsFiltersCount = lobjChildList.Count;
                    if (llNewsFiltersCount > 0)
                    {
                        XmlNode lobjMasterNode;

                        if (m_ArrayListAllNewsPopUp != null && m_ArrayListAllNewsPopUp.Count > 0)
                        {
                            // One Hashtable is created per entry of m_ArrayListAllNewsPopUp,
                            // indexed in step with that list.
                            Hashtable[] lobjHashforMappedCategory = new Hashtable[m_ArrayListAllNewsPopUp.Count];

                            for (int llCntArrayIndex = 0; llCntArrayIndex < m_ArrayListAllNewsPopUp.Count; llCntArrayIndex++)
                            {
                                lobjHashforMappedCategory[llCntArrayIndex] = new Hashtable();
                                lobjMasterNode = (XmlNode)(m_ArrayListAllNewsPopUp[llCntArrayIndex]);

                                // The node's element name is the filter key. If two nodes share a
                                // name, only the first one's table is stored.
                                lsFilterName = lobjMasterNode.Name;
                                // Only a node that carries the category attribute itself passes
                                // the check.
                                if (lobjMasterNode.Attributes != null && lobjMasterNode.Attributes[WORKSPACE_XML_ATTRIBUTE_RSS_CATEGORY] != null)
                                {

                                    string ltemCategory = lobjMasterNode.Attributes[WORKSPACE_XML_ATTRIBUTE_RSS_CATEGORY].Value;

                                    // Both "-1" and an empty value mean no category, so such a
                                    // filter is stored with an empty table.
                                    if (ltemCategory != "-1" && ltemCategory != "")
                                    {

                                        // The category value is a space-separated list of tokens;
                                        // only tokens that contain "/" are used.
                                        string[] larrSubCategoryID = ltemCategory.Split(' ');
                                        //for loop start here                 
                                        try
                                        {
                                            // An exception for any token is swallowed here and
                                            // ends the token loop for this filter only. Whatever
                                            // was already added to its table is still stored
                                            // below.
                                            foreach (string lstrSubCategoryID in larrSubCategoryID)
                                            {
                                                if (lstrSubCategoryID != "")
                                                {

                                                    string l_sSubCategoryId = lstrSubCategoryID;

                                                    if (l_sSubCategoryId.Contains("/"))
                                                    {
                                                        // Keeps the text from the first slash after position
                                                        // 0 and then removes every slash. Example: token
                                                        // "4/118" has its slash at index 1, so Substring
                                                        // gives "/118" and Replace gives "118". Token
                                                        // "4/11/8" gives "/11/8" and then "118".
                                                        l_sSubCategoryId = l_sSubCategoryId.Substring(l_sSubCategoryId.IndexOf('/', 1));
                                                        l_sSubCategoryId = l_sSubCategoryId.Replace("/", "");

                                                        if (l_sSubCategoryId != "")
                                                        {
                                                            DataView l_objDataViewMappedCategory = new DataView();

                                                            if (m_DataSetAllNewsMappedCategory != null && m_DataSetAllNewsMappedCategory.Tables.Count != 0)
                                                            {

                                                                // The table's shared DefaultView is used, so the
                                                                // RowFilter set below stays on that view after this
                                                                // method returns.
                                                                l_objDataViewMappedCategory = m_DataSetAllNewsMappedCategory.Tables[0].DefaultView;

                                                                if (m_DataSetAllNewsMappedCategory.Tables[0].Columns.Contains("sSubCategoryID") &&
                                                                    m_DataSetAllNewsMappedCategory.Tables[0].Columns.Contains("sSegmentId") &&
                                                                    m_DataSetAllNewsMappedCategory.Tables[0].Columns.Contains("sMappedCategoryIDs"))
                                                                {

                                                                    // Single quotes are doubled so an id containing an
                                                                    // apostrophe stays inside the string literal of the
                                                                    // filter expression.
                                                                    l_objDataViewMappedCategory.RowFilter = "sSubCategoryID='" + l_sSubCategoryId.Replace("'", "''") + "'";

                                                                    if (l_objDataViewMappedCategory.Count != 0)
                                                                    {
                                                                        for (int lCnt = 0; lCnt < l_objDataViewMappedCategory.Count; lCnt++)
                                                                        {

                                                                            // Convert.ToInt32 on the segment id throws for
                                                                            // non-numeric text, which ends this filter's token
                                                                            // loop as described above.
                                                                            string l_sSegmentId = l_objDataViewMappedCategory[lCnt]["sSegmentId"].ToString();
                                                                            string l_sMappedCategoryIDs = l_objDataViewMappedCategory[lCnt]["sMappedCategoryIDs"].ToString();
                                                                            ArrayList l_objArrayListCategories = new ArrayList();

                                                                            // Only the forex and global indices product segments
                                                                            // are mapped. Rows for any other segment are
                                                                            // ignored.
                                                                            if ((Convert.ToInt32(l_sSegmentId) == (int)ProductSegments.EN_FOREX))
                                                                            {

                                                                                // sMappedCategoryIDs is a comma-separated list.
                                                                                // Blank items are skipped by their trimmed value,
                                                                                // but items are stored untrimmed. Example: "21,
                                                                                // 22,21" adds "21" and " 22", and the second "21" is
                                                                                // skipped because it is already in the list.
                                                                                string[] l_sMappedCategoryId = l_sMappedCategoryIDs.Split(',');

                                                                                foreach (string l_sMappedCategory in l_sMappedCategoryId)
                                                                                {
                                                                                    if (l_sMappedCategory.Trim() != "")
                                                                                    {

                                                                                        // The first mapped category for the segment creates
                                                                                        // its list under the InstrumentSegment key. Later
                                                                                        // ones extend that list without duplicates, across
                                                                                        // every row and token of this filter.
                                                                                        if (!lobjHashforMappedCategory[llCntArrayIndex].Contains(((int)InstrumentSegment.E_COMMODITY_SEGMENT_FOREX)))
                                                                                        {
                                                                                            l_objArrayListCategories = new ArrayList();
                                                                                            l_objArrayListCategories.Add(l_sMappedCategory);
                                                                                            lobjHashforMappedCategory[llCntArrayIndex].Add(((int)InstrumentSegment.E_COMMODITY_SEGMENT_FOREX), l_objArrayListCategories);
                                                                                        }
                                                                                        else
                                                                                        {
                                                                                            l_objArrayListCategories = (ArrayList)lobjHashforMappedCategory[llCntArrayIndex][((int)InstrumentSegment.E_COMMODITY_SEGMENT_FOREX)];
                                                                                            //To Check Mapped Category already added in ArrayList.

                                                                                            if (!l_objArrayListCategories.Contains(l_sMappedCategory))
                                                                                            {
                                                                                                l_objArrayListCategories.Add(l_sMappedCategory);
                                                                                            }
                                                                                            // Assigns the same list back to the key; the list
                                                                                            // itself was already changed in place.
                                                                                            lobjHashforMappedCategory[llCntArrayIndex][((int)InstrumentSegment.E_COMMODITY_SEGMENT_FOREX)] = l_objArrayListCategories;
                                                                                        }
                                                                                    }
                                                                                }
                                                                            }
                                                                            else if ((Convert.ToInt32(l_sSegmentId) == (int)ProductSegments.EN_GLOBAL_INDICES))
                                                                            {
                                                                                // Same handling as the forex branch, filed under the
                                                                                // global indices segment key.
                                                                                string[] l_sMappedCategoryId = l_sMappedCategoryIDs.Split(',');

                                                                                foreach (string l_sMappedCategory in l_sMappedCategoryId)
                                                                                {
                                                                                    if (l_sMappedCategory.Trim() != "")
                                                                                    {

                                                                                        if (!lobjHashforMappedCategory[llCntArrayIndex].Contains(((int)InstrumentSegment.E_COMMODITY_SEGMENT_GLOBAL_INDICES)))
                                                                                        {
                                                                                            l_objArrayListCategories = new ArrayList();
                                                                                            l_objArrayListCategories.Add(l_sMappedCategory);
                                                                                            lobjHashforMappedCategory[llCntArrayIndex].Add(((int)InstrumentSegment.E_COMMODITY_SEGMENT_GLOBAL_INDICES), l_objArrayListCategories);
                                                                                        }
                                                                                        else
                                                                                        {
                                                                                            l_objArrayListCategories = (ArrayList)lobjHashforMappedCategory[llCntArrayIndex][((int)InstrumentSegment.E_COMMODITY_SEGMENT_GLOBAL_INDICES)];
                                                                                            //To Check Mapped Category already added in ArrayList.

                                                                                            if (!l_objArrayListCategories.Contains(l_sMappedCategory))
                                                                                            {
                                                                                                l_objArrayListCategories.Add(l_sMappedCategory);
                                                                                            }
                                                                                            lobjHashforMappedCategory[llCntArrayIndex][((int)InstrumentSegment.E_COMMODITY_SEGMENT_GLOBAL_INDICES)] = l_objArrayListCategories;
                                                                                        }
                                                                                    }
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                        catch (Exception) { }
                                    }
                                }
                                // Each filter's table is stored under its node name even when
                                // empty; when a name repeats, the first table is kept.
                                if (!m_objHashforMappedCategoryAndFilter.Contains(lsFilterName))
                                {
                                    m_objHashforMappedCategoryAndFilter.Add(lsFilterName, lobjHashforMappedCategory[llCntArrayIndex]);
                                }
                            }
                        }
                    }
                }
                return 0;
            }
            catch (Exception e)
            {
                // On failure the table may already hold the filters processed before the error.
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " ReadNewsPopUpMappedCategory()", e.Message, (short)ENUM_SERVER_STATUS.EN_SERVER_ERROR);
                return -1;
            }
        }

        /// <summary>
        /// This method is to used to drop mapped category arraylist when 
        /// filter name is removed.
        /// </summary>
        /// <param name="f_strFilterName">Filter Name going to get deleted.</param>
        /// <returns></returns>
        private short DeleteFilterNameFromMappedHash(string f_strFilterName)
        {
            // Removes the filter's mapped category entry, so later lookups find nothing for it; a
            // name that is not present is ignored. Returns 0 in every case, including when a null
            // name makes the lookup throw.
            try
            {
                if (m_objHashforMappedCategoryAndFilter != null &&
                    m_objHashforMappedCategoryAndFilter.Count > 0 &&
                    m_objHashforMappedCategoryAndFilter.ContainsKey(f_strFilterName))
                {
                    m_objHashforMappedCategoryAndFilter.Remove(f_strFilterName);
                }
            }
            catch (Exception) { }
            return 0;
        }

        /// <summary>
        /// To read and load "AllNewsCommonCategory.xml" file into dataset.
        /// </summary>
        /// <returns></returns>
        private short LoadMappedCategoryDataset()
        {
            try
            {
                // Reads the shared master file from MarketViewTerminalMasters under the startup
                // path, not from a per-user folder. Returns 0 whether or not the file exists and
                // whether or not loading succeeds.
                string lsFPath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters\\AllNewsCommonCategory.xml";
                if (System.IO.File.Exists(lsFPath))
                {
                    // Both sets are replaced before reading. If ReadXml then fails,
                    // m_DataSetAllNewsMappedCategory stays with no tables, and
                    // ReadNewsPopUpMappedCategory finds nothing to map.
                    m_DataSetAllNewsMappedCategory = new DataSet();
                    l_DataSetAllNewsCommonCategoryMaster = new DataSet();

                    l_DataSetAllNewsCommonCategoryMaster.ReadXml(lsFPath);

                    if (l_DataSetAllNewsCommonCategoryMaster.Tables.Count > 0)
                    {
                        DataView l_DataViewAllNewsCommonCategoryMaster = l_DataSetAllNewsCommonCategoryMaster.Tables[0].DefaultView;
                        // ToTable(true, ...) keeps only these four columns and drops rows that
                        // repeat all four values. A missing column throws, and that error is
                        // swallowed.
                        string[] aColumnNames = new string[] { "sSubCategoryId", "sMappedCategoryIDs", "sSegmentId", "nInstrumentType" };

                        DataTable l_DataTableAllNewsCommonCategoryMaster = l_DataViewAllNewsCommonCategoryMaster.ToTable(true, aColumnNames);

                        DataView l_DataViewAllNewsMappedCategorySorting = l_DataTableAllNewsCommonCategoryMaster.DefaultView;
                        // Rows are sorted by sub-category id and then by mapped ids. ToTable on
                        // the sorted view copies them in that order into the single table that
                        // ReadNewsPopUpMappedCategory filters.
                        l_DataViewAllNewsMappedCategorySorting.Sort = "sSubCategoryId, sMappedCategoryIDs";
                        m_DataSetAllNewsMappedCategory.Tables.Add(l_DataViewAllNewsMappedCategorySorting.ToTable());
                    }
                }
                else
                {
                    // With no file the previous mapped category set is left as it was, and only
                    // the log shows the cause.
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " LoadMappedCategoryDataset()", "All News Mapped Category File Not Exists.", (short)ENUM_SERVER_STATUS.EN_SERVER_ERROR);
                }
            }
            catch (Exception) { }
            return 0;
        }

        /// <summary>
        /// To Call News Overview Window From News Details Window
        /// </summary>
        /// <param name="f_nFSN"></param>
        /// <param name="f_nNewsId"></param>
        /// <param name="f_strDescription"></param>
        /// <param name="f_objWindow"></param>
        private void GetTopNewsFromDeatilWindow(int f_nFSN, int f_nNewsId, string f_strDescription, object f_objWindow)
        {
            // Opens a CFrmTopNews window inside this MDI frame for the given FSN, news id and
            // description. Nothing is opened when CheckMaxWindowsLimitInWorkSheet returns -1.
            // f_objWindow is not used.
            int lnIsFilteredWindow = 1;
            if (-1 == CheckMaxWindowsLimitInWorkSheet())
            {
                return;
            }

            CFrmTopNews lobjCFrmFilteredNewsBuzz = new CFrmTopNews(m_stInfoFeedUserLogOnResponse, 0, f_nFSN, f_nNewsId, f_strDescription, "TickerNews", lnIsFilteredWindow);
            lobjCFrmFilteredNewsBuzz.StartPosition = FormStartPosition.CenterScreen;
            // Events are attached before the window is shown, so it is wired up before it handles
            // its first message.
            AttachTopNewsFormEvents(lobjCFrmFilteredNewsBuzz);
            // The window's ProcessMessage is added to the multicast pump delegate, so each message
            // pumped through it reaches this window as well as those already registered. The first
            // window creates the delegate.
            if (m_objMasterDelegateToPumpData == null)
            {
                m_objMasterDelegateToPumpData = new m_objDelegateToPumpData(lobjCFrmFilteredNewsBuzz.ProcessMessage);
            }
            else
            {
                m_objDelegateToPumpData lobjMyPumpData = new m_objDelegateToPumpData(lobjCFrmFilteredNewsBuzz.ProcessMessage);
                m_objMasterDelegateToPumpData += lobjMyPumpData;
            }
            // MdiParent is set before Show so the window opens as an MDI child.
            lobjCFrmFilteredNewsBuzz.MdiParent = this;
            lobjCFrmFilteredNewsBuzz.Show();
        }

        private void f_objFrmFilteredNewsBuzz_m_eventGetCompanyName(string f_strFTCodeString, ref string f_strCompanyName)
        {
            // Turns a list of FT codes into "Name1, Name2" appended to f_strCompanyName. OR
            // delimiters are changed to commas first, so either separator works. Example:
            // "101,0,202", where the two non-zero codes resolve to A and B, builds "A, B, ", and
            // the trim steps below turn it into "A, B".
            try
            {
                if (f_strFTCodeString.Contains(CCommonConstants.DELIMITER_OR.ToString()) == true)
                {
                    f_strFTCodeString = f_strFTCodeString.Replace(CCommonConstants.DELIMITER_OR, CCommonConstants.DELIMITER_COMMA);
                }
                string[] larrFTCodeString = f_strFTCodeString.Split(CCommonConstants.DELIMITER_COMMA);

                for (int llCntFTCodes = 0; llCntFTCodes < larrFTCodeString.Length; llCntFTCodes++)
                {
                    string lsCompanyName = "";
                    // Empty tokens, which come from leading, trailing or doubled separators, add
                    // nothing.
                    if (larrFTCodeString[llCntFTCodes] != "")
                    {
                        // Code 0 is skipped. A non-numeric code makes Convert.ToInt32 throw; the
                        // exception is swallowed, and the names gathered so far are left with the
                        // trailing ", " in place.
                        if ((Convert.ToInt32(larrFTCodeString[llCntFTCodes])) != 0)
                        {
                            int lnFTCode = Convert.ToInt32(larrFTCodeString[llCntFTCodes]);
                            // A failed lookup is only logged, and the loop goes on to the next
                            // code.
                            if (-1 == m_objGlobalDataInfo.GetCompanyName(lnFTCode, ref lsCompanyName))
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, "f_objFrmFilteredNewsBuzz_m_eventGetCompanyName()", "  GetCompanyName() Failed.",
                                    (short)ENUM_SERVER_STATUS.EN_SERVER_ERROR);
                            }
                        }
                        // Only non-empty names are added, each followed by ", ".
                        if ((lsCompanyName != ""))
                        {
                            f_strCompanyName = f_strCompanyName + lsCompanyName + ", ";
                        }
                    }
                }
                // The incoming value is kept as a prefix and is also trimmed here. With an empty
                // start and no names, the result stays empty; any non-empty result loses its final
                // character, which is the comma after the last name.
                f_strCompanyName = f_strCompanyName.TrimEnd();
                if (f_strCompanyName.Length > 0)
                {
                    f_strCompanyName = f_strCompanyName.Substring(0, f_strCompanyName.Length - 1);
                }
            }
            catch (Exception) { }
        }
       
        #region NewsHeadline Config

        public short LoadNewsHedalineConfig()
        {
            // Loads the user's NewsConfig.pf into the two shared tables on CCommonFunctions:
            // economic calendar records keyed by their Keys string, and all other records keyed by
            // FT code. Both tables are cleared first, so a missing file leaves them empty and
            // returns 0.
            CCommonFunctions.m_objHashNewsConfigRecords.Clear();
            CCommonFunctions.m_objHashEconNewsConfigRecords.Clear();
            string lsConfigFile = "";
            // Same per-user folder as the alert history, but the folder is not created here.
            string lsFilePath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + m_strUserId;
            if (!lsFilePath.EndsWith(CCommonConstants.STRING_REVERSE_SLASH))
            {
                lsFilePath += CCommonConstants.STRING_REVERSE_SLASH;
            }
            lsConfigFile = lsFilePath + "NewsConfig.pf";

            try
            {
                XmlDocument lobjXmlDocument = new XmlDocument();
                lobjXmlDocument.XmlResolver = null;
                if (File.Exists(lsConfigFile) == false)
                {
                    return 0;
                }
                lobjXmlDocument.LoadXml(File.ReadAllText(lsConfigFile));
                if (lobjXmlDocument.HasChildNodes)
                {
                    XmlNodeList lobjXmlNodeList = lobjXmlDocument.GetElementsByTagName("NewsConfig");

                    // Only a file with exactly one NewsConfig element is read; otherwise the
                    // tables stay empty and 0 is returned. Only DATA elements directly under it
                    // are used.
                    if (lobjXmlNodeList.Count == 1)
                    {
                        XmlNode lobjXmlNode = lobjXmlNodeList[0];
                        for (int llPosition = 0; llPosition < lobjXmlNode.ChildNodes.Count; llPosition++)
                        {
                            if (lobjXmlNode.ChildNodes[llPosition].Name == "DATA")
                            {
                                CNewsHeadLineConfigData lstHeadlineConfig = new CNewsHeadLineConfigData();
                                XmlNode lobjXmlNodeData = lobjXmlNode.ChildNodes[llPosition];
                                // All six attributes are required. A missing one or a non-numeric
                                // Value throws into the catch, which logs, deletes the config file
                                // and returns -1; records already added stay in the tables.
                                lstHeadlineConfig.m_strKey = lobjXmlNodeData.Attributes["Keys"].Value;
                                lstHeadlineConfig.m_nFTCode = Convert.ToInt32(lobjXmlNodeData.Attributes["Value"].Value);
                                lstHeadlineConfig.m_strHeadLine = lobjXmlNodeData.Attributes["Message"].Value;
                                lstHeadlineConfig.m_strSymbolInfo = lobjXmlNodeData.Attributes["SymbolInfo"].Value;
                                // Only the exact text "Yes" means true; "yes", "Y" or any other
                                // value means false. This matches the Yes and No that
                                // WriteNewsHeadlineConfig writes.
                                if (lobjXmlNodeData.Attributes["Active"].Value == "Yes")
                                {
                                    lstHeadlineConfig.m_bActive = true;
                                }
                                else
                                {
                                    lstHeadlineConfig.m_bActive = false;
                                }

                                if (lobjXmlNodeData.Attributes["StartsWith"].Value == "Yes")
                                {
                                    lstHeadlineConfig.m_bStartsWith = true;
                                }
                                else
                                {
                                    lstHeadlineConfig.m_bStartsWith = false;
                                }
                                // The segment id is the part of Keys before the first '|', so Keys
                                // "12|ABC" gives 12. A Keys value with no '|' is parsed whole, and
                                // a non-numeric one throws into the catch.
                                int lnDefaultSegmentId = Convert.ToInt32(lstHeadlineConfig.m_strKey.Split('|')[0]);

                                if (lnDefaultSegmentId != (int)ProductSegments.EN_ECONOMIC_CALENDER)
                                {
                                    // Keyed by FT code, so records sharing a code collapse to the
                                    // last one read.
                                    if (!CCommonFunctions.m_objHashNewsConfigRecords.ContainsKey(lstHeadlineConfig.m_nFTCode))
                                    {
                                        CCommonFunctions.m_objHashNewsConfigRecords.Add(lstHeadlineConfig.m_nFTCode, lstHeadlineConfig);
                                    }
                                    else
                                    {
                                        CCommonFunctions.m_objHashNewsConfigRecords[lstHeadlineConfig.m_nFTCode] = lstHeadlineConfig;
                                    }
                                }
                                else
                                {
                                    // Economic calendar records are keyed by the full Keys string,
                                    // and here too the later duplicate replaces the earlier one.
                                    if (!CCommonFunctions.m_objHashEconNewsConfigRecords.ContainsKey(lstHeadlineConfig.m_strKey))
                                    {
                                        CCommonFunctions.m_objHashEconNewsConfigRecords.Add(lstHeadlineConfig.m_strKey, lstHeadlineConfig);
                                    }
                                    else
                                    {
                                        CCommonFunctions.m_objHashEconNewsConfigRecords[lstHeadlineConfig.m_strKey] = lstHeadlineConfig;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
                CErrorLog.WriteLog("NewsApp.cs", "LoadNewsHedalineConfig()", "LoadNewsHedalineConfig() Failed.", (short)ENUM_SERVER_STATUS.EN_SERVER_ERROR);
                // Deleting the unreadable file means the next load starts from empty tables
                // instead of failing on the same file again.
                File.Delete(lsConfigFile);
                return -1;
            }
            return 0;

        }
        public short WriteNewsHeadlineConfig()
        {
            // Saves both shared tables to the user's NewsConfig.pf, replacing any existing file.
            // Nothing is done when no user id is set. There is no try block, so file and XML
            // errors reach the caller; otherwise 0 is returned.
            if (m_strUserId != "" && m_strUserId != null)
            {
                XmlAttribute lobjXmlAttribute;
                string lsConfigFile = "";
                string lsFilePath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + m_strUserId;

                // The folder is created here, unlike in the loader, so the first save for a new
                // user works.
                if (!Directory.Exists(lsFilePath))
                {
                    Directory.CreateDirectory(lsFilePath);
                }
                if (!lsFilePath.EndsWith(CCommonConstants.STRING_REVERSE_SLASH))
                {
                    lsFilePath += CCommonConstants.STRING_REVERSE_SLASH;
                }
                lsConfigFile = lsFilePath + "NewsConfig.pf";
                XmlDocument lobjXmlDocument = new XmlDocument();
                if (File.Exists(lsConfigFile) == true)
                {
                    File.Delete(lsConfigFile);
                }
                // Same empty-root write and reload as the alert history writer: a NewsConfig root
                // with no children is written, then loaded so that DATA nodes can be appended to
                // it.
                XmlWriter lobjXMLWriter = new XmlTextWriter(lsConfigFile, null);
                lobjXMLWriter.WriteStartElement("NewsConfig");
                lobjXMLWriter.WriteEndElement();
                lobjXMLWriter.Close();
                lobjXmlDocument.LoadXml(File.ReadAllText(lsConfigFile));

                if (lobjXmlDocument.HasChildNodes)
                {
                    XmlNodeList lobjXmlNodeList = lobjXmlDocument.GetElementsByTagName("NewsConfig");
                    if (lobjXmlNodeList.Count == 1)
                    {
                        XmlNode lobjXmlNode = lobjXmlNodeList[0];
                        // Each record becomes a DATA element with Keys, Value (the FT code),
                        // Message, SymbolInfo, Active and StartsWith, the layout
                        // LoadNewsHedalineConfig reads back. Hashtable enumeration order is not
                        // defined, so element order in the file may change between saves.
                        if (CCommonFunctions.m_objHashNewsConfigRecords != null && CCommonFunctions.m_objHashNewsConfigRecords.Count > 0)
                        {
                            foreach (DictionaryEntry lobjDictionaryEntry in CCommonFunctions.m_objHashNewsConfigRecords)
                            {
                                CNewsHeadLineConfigData lstHeadlineConfig = (CNewsHeadLineConfigData)lobjDictionaryEntry.Value;

                                XmlNode lobjXmlUserNode;
                                lobjXmlUserNode = lobjXmlDocument.CreateNode(XmlNodeType.Element, "DATA", String.Empty);
                                lobjXmlAttribute = lobjXmlDocument.CreateAttribute("Keys");
                                lobjXmlAttribute.Value = lstHeadlineConfig.m_strKey;
                                lobjXmlUserNode.Attributes.Append(lobjXmlAttribute);
                                lobjXmlAttribute = lobjXmlDocument.CreateAttribute("Value");
                                // The FT code is saved as decimal text, which the loader's
                                // Convert.ToInt32 reads back.
                                lobjXmlAttribute.Value = lstHeadlineConfig.m_nFTCode.ToString();
                                lobjXmlUserNode.Attributes.Append(lobjXmlAttribute);
                                lobjXmlAttribute = lobjXmlDocument.CreateAttribute("Message");
                                lobjXmlAttribute.Value = lstHeadlineConfig.m_strHeadLine;
                                lobjXmlUserNode.Attributes.Append(lobjXmlAttribute);
                                lobjXmlAttribute = lobjXmlDocument.CreateAttribute("SymbolInfo");
                                lobjXmlAttribute.Value = lstHeadlineConfig.m_strSymbolInfo;
                                lobjXmlUserNode.Attributes.Append(lobjXmlAttribute);
                                lobjXmlAttribute = lobjXmlDocument.CreateAttribute("Active");

                                // Booleans are written as Yes or No, the only pair the loader maps
                                // back to true and false.
                                if (lstHeadlineConfig.m_bActive == true)
                                {
                                    lobjXmlAttribute.Value = "Yes";
                                }
                                else
                                {
                                    lobjXmlAttribute.Value = "No";
                                }
                                lobjXmlUserNode.Attributes.Append(lobjXmlAttribute);
                                lobjXmlAttribute = lobjXmlDocument.CreateAttribute("StartsWith");

                                if (lstHeadlineConfig.m_bStartsWith == true)
                                {
                                    lobjXmlAttribute.Value = "Yes";
                                }
                                else
                                {
                                    lobjXmlAttribute.Value = "No";
                                }
                                lobjXmlUserNode.Attributes.Append(lobjXmlAttribute);

                                lobjXmlNode.AppendChild(lobjXmlUserNode);
                            }
                        }
                        // Economic calendar records use the same layout. The loader puts a record
                        // back into this table only when the first '|' part of its Keys is the
                        // economic calendar segment id.
                        if (CCommonFunctions.m_objHashEconNewsConfigRecords != null && CCommonFunctions.m_objHashEconNewsConfigRecords.Count > 0)
                        {
                            foreach (DictionaryEntry lobjDictionaryEntry in CCommonFunctions.m_objHashEconNewsConfigRecords)
                            {
                                CNewsHeadLineConfigData lstHeadlineConfig = (CNewsHeadLineConfigData)lobjDictionaryEntry.Value;

                                XmlNode lobjXmlUserNode;
                                lobjXmlUserNode = lobjXmlDocument.CreateNode(XmlNodeType.Element, "DATA", String.Empty);
                                lobjXmlAttribute = lobjXmlDocument.CreateAttribute("Keys");
                                lobjXmlAttribute.Value = lstHeadlineConfig.m_strKey;
                                lobjXmlUserNode.Attributes.Append(lobjXmlAttribute);
                                lobjXmlAttribute = lobjXmlDocument.CreateAttribute("Value");
                                lobjXmlAttribute.Value = lstHeadlineConfig.m_nFTCode.ToString();
                                lobjXmlUserNode.Attributes.Append(lobjXmlAttribute);
                                lobjXmlAttribute = lobjXmlDocument.CreateAttribute("Message");
                                lobjXmlAttribute.Value = lstHeadlineConfig.m_strHeadLine;
                                lobjXmlUserNode.Attributes.Append(lobjXmlAttribute);
                                lobjXmlAttribute = lobjXmlDocument.CreateAttribute("SymbolInfo");
                                lobjXmlAttribute.Value = lstHeadlineConfig.m_strSymbolInfo;
                                lobjXmlUserNode.Attributes.Append(lobjXmlAttribute);
                                lobjXmlAttribute = lobjXmlDocument.CreateAttribute("Active");

                                if (lstHeadlineConfig.m_bActive == true)
                                {
                                    lobjXmlAttribute.Value = "Yes";
                                }
                                else
                                {
                                    lobjXmlAttribute.Value = "No";
                                }
                                lobjXmlUserNode.Attributes.Append(lobjXmlAttribute);
                                lobjXmlAttribute = lobjXmlDocument.CreateAttribute("StartsWith");

                                if (lstHeadlineConfig.m_bStartsWith == true)
                                {
                                    lobjXmlAttribute.Value = "Yes";
                                }
                                else
                                {
                                    lobjXmlAttribute.Value = "No";
                                }
                                lobjXmlUserNode.Attributes.Append(lobjXmlAttribute);

                                lobjXmlNode.AppendChild(lobjXmlUserNode);
                            }
                        }
                        // The document is saved only when its single root was found, and Save
                        // overwrites the placeholder file written above.
                        lobjXmlDocument.Save(lsConfigFile);
                    }
                }
            }
            return 0;
        }

        #endregion
    }
}
