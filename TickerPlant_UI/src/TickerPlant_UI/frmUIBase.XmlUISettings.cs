/*
 * Saves and loads per-window settings in XML files: grid column profiles, event tracker flags and
 * parity calculator constants. Each write method works on the column settings file. It removes the
 * form's old element, saves the file (or first creates a file holding only an empty root element),
 * reloads the text, appends a freshly built element for the form and saves again. The read methods
 * find the first element whose tag is the given name and split each matching child's text on '|'
 * (on '-' for parity constants). A missing file or node gives fixed defaults, and most failures
 * are caught so the methods return 0.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using System.IO;
using System.Xml;
using TickerPlant_Common;
using FennoRel;
using Microsoft.Win32;
using TickerPlant_CMOTSNews;

namespace TickerPlant_UI
{
    public partial class frmUIBase : Form
    {
        // TERMINAL_UIBASE_COLUMNINFO: declared once, in TickerPlant_UI/frmUIBase.SixGridViewExcelAndXml.cs (this piece repeated it)
        // TERMINAL_UIBASE_CONSTANTS: declared once, in TickerPlant_UI/frmUIBase.SixGridViewExcelAndXml.cs (this piece repeated it)
        public const string TERMINAL_UIBASE_EVENT_TRACKER = "EventTracker";
        /// <summary>
        /// Child tag for the second of the three records that
        /// ReadProfileBasedMarketEyeConfigSettings reads; its fields go into the config passed as
        /// the FAO argument. WriteEventTrackerXmlUISettings never writes this tag.
        /// </summary>
        public const string TERMINAL_UIBASE_EVENT_TRACKER_FAO = "EventTrackerFAO";
        /// <summary>
        /// Child tag for the third record read by ReadProfileBasedMarketEyeConfigSettings, whose
        /// fields fill the EQIDX config.
        /// </summary>
        public const string TERMINAL_UIBASE_EVENT_TRACKER_EQIDX = "EventTrackerEQIDX";
        // TERMINAL_UIBASE_XML_SETTINGS_XML: declared once, in TickerPlant_UI/frmUIBase.SixGridViewExcelAndXml.cs (this piece repeated it)
        /// <summary>
        /// This is the index of the last field of an event tracker record, and it sets the minimum
        /// field count of nineteen.
        /// </summary>
        public const int TERMINAL_UIBASE_LIFETIME_LOW_POS = 18;
        protected bool m_bUpSideGap;                    // For Mkt Eyes UpSide Gap
        protected bool m_bDownSideGap;                  // For Mkt Eyes DownSide Gap
        protected bool m_bDayHigh;                      // For Mkt Eyes Day High
        protected bool m_bDayLow;                       // For Mkt Eyes Day Low
        protected bool m_bWeek52High;                   // For Mkt Eyes 52 Week High
        protected bool m_bWeek52Low;                    // For Mkt Eyes 52 Week Low
        protected Int32 m_nUpSideGapValue;              // For Mkt Eyes UpSide Gap Value
        protected Int32 m_nDownSideGapValue;            // For Mkt Eyes DownSide Gap Value
        protected Int32 m_nWidth { get { return Width; } }   // the window's own (its designer's) width, which its constructor keeps

        /// <summary>
        /// Builds a column profile from the form's element in the set-as-default columns file. It
        /// returns 0 on success. It returns -1 with a null profile when the file or the element is
        /// missing, and -1 when parsing fails. Only the id, width, sort and alignment come from
        /// each stored record; the name and display name are looked up again through GetColumnInfo
        /// for the form and column id.
        /// </summary>
        public Int16 ReadXmlDefaultColumnsProfile(String f_strFormName, String f_strNodeName, ref CUIColumnInfo f_objColumnInfo)
        {
            // The profile is filled in this local object and handed to the caller only after every
            // record has parsed, so a failure part-way never exposes a half-filled profile.
            CUIColumnInfo l_objColumnInfo = new CUIColumnInfo();
            // Resets the caller's reference first. After a caught parse error, or when the element
            // has no children, the caller gets this empty profile and never keeps its old one.
            f_objColumnInfo = new CUIColumnInfo();
            // No file is treated as "no default saved": the caller gets null and -1, not an empty
            // profile.
            if (!File.Exists(m_strSetAsDefaultColumnsFilePath))
            {
                f_objColumnInfo = null;
                return -1;
            }
            XmlDocument doc = new XmlDocument();
            // This load is outside any try block, so an unreadable or malformed file throws to the
            // caller instead of returning -1.
            doc.LoadXml(File.ReadAllText(m_strSetAsDefaultColumnsFilePath));
            Int32 nIndex = 0;
            if (doc.HasChildNodes)
            {
                // GetElementsByTagName searches the whole document, so an element with this name
                // at any depth matches, and only the first match is used.
                XmlNodeList rootNode = doc.GetElementsByTagName(f_strNodeName);
                if (rootNode.Count > 0)
                {
                    try
                    {
                        XmlNode node = rootNode[0];

                        if (node.HasChildNodes)
                        {
                            foreach (XmlNode childNode in node.ChildNodes)
                            {
                                // Children with any other tag are skipped, and nIndex advances
                                // only for column records. Column order in the profile is
                                // therefore the order of the records in the file.
                                if (childNode.Name == TERMINAL_UIBASE_COLUMNINFO)
                                {
                                    ArrayList arrListColumnInfo = new ArrayList();
                                    String strColumnInfo = childNode.InnerText;
                                    // Expected layout is id|name|display
                                    // name|~|width|sort|alignment, for example
                                    // "5|Name|Header|~|80|1|MiddleRight", which gives id 5, width
                                    // 80, sort 1 and right alignment. Fields 1 to 3 are not read
                                    // back.
                                    String[] strColumnArray = strColumnInfo.Split('|');
                                    // GetColumnInfo is expected to return the column's name bytes
                                    // at item 0 and display-name bytes at item 1. Both are cast
                                    // directly to byte arrays, so another item type throws and is
                                    // caught below as a -1 return.
                                    arrListColumnInfo = GetColumnInfo(f_strFormName, Convert.ToInt32(strColumnArray[0]));
                                    l_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = Convert.ToInt32(strColumnArray[0]);
                                    l_objColumnInfo.m_objColumnAttr[nIndex].m_btName = (byte[])arrListColumnInfo[0];
                                    l_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = (byte[])arrListColumnInfo[1];
                                    // A record with fewer than six fields throws IndexOutOfRange
                                    // here or on the next line, which the outer catch turns into
                                    // -1.
                                    l_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = Convert.ToInt32(strColumnArray[4]);
                                    l_objColumnInfo.m_objColumnAttr[nIndex].m_nColumnSort = Convert.ToInt16(strColumnArray[5]);
                                    // Only this block is guarded so that a record without the
                                    // seventh field still loads. Its alignment then keeps whatever
                                    // the new attribute object started with, as it does for any
                                    // text other than the three Middle names.
                                    try
                                    {
                                        if ("MiddleRight" == strColumnArray[6])
                                            l_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                                        else if ("MiddleLeft" == strColumnArray[6])
                                            l_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleLeft;
                                        else if ("MiddleCenter" == strColumnArray[6])
                                            l_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleCenter;      
                                    }
                                    catch (Exception)
                                    {
                                    }
                                    // If the file holds more records than m_objColumnAttr has
                                    // slots, the next record's index fails and the whole read
                                    // returns -1.
                                    nIndex++;
                                }
                            }
                            // Sets the count to the number of records read, e.g. 3 for three
                            // column records, which WriteXmlUISettings later uses as its loop
                            // bound.
                            l_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns = nIndex;
                            f_objColumnInfo = l_objColumnInfo;
                        }
                    }
                    catch (System.Exception)
                    {
                        // The caller's reference still holds the empty profile created at the
                        // start of the method, not null.
                        return -1;
                    }
                }    
                else
                {
                    // Missing element is reported like a missing file: null profile and -1.
                    f_objColumnInfo = null;
                    return -1;  //For first time when no node found in xml
                }
            }
            // Also reached when the document has no child nodes, leaving the caller with the empty
            // profile created at the start.
            return 0;
        }

        /// <summary>
        /// Replaces the form's element in the column settings file with one child record per
        /// selected column, in the same '|' layout that ReadXmlDefaultColumnsProfile parses. Any
        /// exception is swallowed and 0 is returned in every case, so the caller cannot tell
        /// whether the save succeeded.
        /// </summary>
        public Int16 WriteXmlUISettings(String f_strFormName, CUIColumnInfo f_objColumnInfo)
        {
            try
            {
                XmlDocument doc = new XmlDocument();

                // Two documents are used: the first removes the old element and saves, and the
                // second is reloaded from disk and gets the new element. The removal must
                // therefore be saved before the reload.
                if (File.Exists(m_strColumSettingFilePath))
                {
                    XmlDocument docFoundation = new XmlDocument();
                    docFoundation.LoadXml(File.ReadAllText(m_strColumSettingFilePath));
                    if (docFoundation.HasChildNodes)
                    {
                        // Only the first element with the form's name is removed, so each save
                        // leaves exactly one fewer old copy than it found.
                        XmlNodeList rootNode = docFoundation.GetElementsByTagName(f_strFormName);
                        if (rootNode.Count > 0)
                        {
                            // Delete child node
                            rootNode[0].ParentNode.RemoveChild(rootNode[0]);
                        }
                    }
                    // Saving here means that a failure while building the new element later leaves
                    // the file without any element for this form.
                    docFoundation.Save(m_strColumSettingFilePath);
                }
                else
                {
                    // A new file gets only an empty root element, which the reload below needs as
                    // its DocumentElement to append to.
                    XmlTextWriter writer = new XmlTextWriter(m_strColumSettingFilePath, null);
                    writer.WriteStartElement(TERMINAL_UIBASE_XML_SETTINGS_XML);
                    writer.WriteEndElement();
                    writer.Close();
                }
                // Reloads whichever file resulted from the branch above, so both cases continue
                // from the same on-disk state.
                doc.LoadXml(File.ReadAllText(m_strColumSettingFilePath));
                XmlNode xmlUINode = doc.CreateNode(XmlNodeType.Element, f_strFormName, "");

                // The count set by FillColumnProfile or ReadXmlDefaultColumnsProfile bounds the
                // loop, so unused slots of m_objColumnAttr are never written. A count larger than
                // the array throws before anything is saved.
                Int32 nColumns = f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns;
                Int32 nIndexForColumnId = 0;
                for (nIndexForColumnId = 0; nIndexForColumnId < nColumns; nIndexForColumnId++)
                {
                    XmlNode xmlNodeColumnOrder = doc.CreateNode(XmlNodeType.Element, TERMINAL_UIBASE_COLUMNINFO, "");
                    // Trailing NUL bytes are removed from the fixed-size name buffers before they
                    // go into the text. The "~" field is a filler that keeps width at index 4 for
                    // the reader. The alignment is written as its enum name, e.g. "MiddleRight",
                    // though the reader maps only the three Middle names.
                    xmlNodeColumnOrder.InnerText = f_objColumnInfo.m_objColumnAttr[nIndexForColumnId].m_nColoumnId.ToString()
                                                    + '|' + CCommonFunctions.RemoveTrailingNullChar(f_objColumnInfo.m_objColumnAttr[nIndexForColumnId].m_btName)
                                                    + '|' + CCommonFunctions.RemoveTrailingNullChar(f_objColumnInfo.m_objColumnAttr[nIndexForColumnId].m_btDisplayName)
                                                    + '|' + "~" + '|'
                                                    + f_objColumnInfo.m_objColumnAttr[nIndexForColumnId].m_nWidth.ToString() + '|' + f_objColumnInfo.m_objColumnAttr[nIndexForColumnId].m_nColumnSort.ToString()
                                                    + '|' + ((DataGridViewContentAlignment)f_objColumnInfo.m_objColumnAttr[nIndexForColumnId].m_Alignment).ToString();
                    xmlUINode.AppendChild(xmlNodeColumnOrder);
                }
                // The form's element is appended as the last child of the root, so the element
                // order in the file changes with every save.
                doc.DocumentElement.AppendChild(xmlUINode);
                doc.Save(m_strColumSettingFilePath);
            }
            catch (System.Exception)
            {
            }
            // Always 0, whether or not the save completed.
            return 0;
        }

        /// <summary>
        /// Writes the nineteen EventTracker fields, joined by '|', in the order the readers below
        /// take them: the six flags, the gap values at 6 and 7, the crossover, month and week
        /// fields from 8 to 14, and the near and lifetime flags from 15 to 18.
        /// </summary>
        public Int16 WriteEventTrackerXmlUISettings(String f_strFormName, CEventTrackerConfig f_objEventTrackerConfig)
        {
            // Uses the same remove, save, reload and append sequence as WriteXmlUISettings, on the
            // same column settings file, so column profiles and event tracker records for
            // different forms share that file.
            try
            {
                XmlDocument doc = new XmlDocument();

                // If the form already has an element holding column records, those records are
                // removed too, because the whole element is dropped.
                if (File.Exists(m_strColumSettingFilePath))
                {
                    XmlDocument docFoundation = new XmlDocument();
                    docFoundation.LoadXml(File.ReadAllText(m_strColumSettingFilePath));
                    if (docFoundation.HasChildNodes)
                    {
                        XmlNodeList rootNode = docFoundation.GetElementsByTagName(f_strFormName);
                        if (rootNode.Count > 0)
                        {
                            // Delete child node
                            rootNode[0].ParentNode.RemoveChild(rootNode[0]);
                        }
                    }
                    docFoundation.Save(m_strColumSettingFilePath);
                }
                else
                {
                    XmlTextWriter writer = new XmlTextWriter(m_strColumSettingFilePath, null);
                    writer.WriteStartElement(TERMINAL_UIBASE_XML_SETTINGS_XML);
                    writer.WriteEndElement();
                    writer.Close();
                }
                // The reload depends on the removal or file creation above already being on disk.
                doc.LoadXml(File.ReadAllText(m_strColumSettingFilePath)); 
                XmlNode xmlUINode = doc.CreateNode(XmlNodeType.Element, f_strFormName, "");
                XmlNode xmlEventTrackerNode = doc.CreateNode(XmlNodeType.Element, TERMINAL_UIBASE_EVENT_TRACKER, "");
                // Booleans are written as "True" or "False", which Convert.ToBoolean reads back.
                // For example, only UpSideGap set with gap values 3 and 2 gives
                // "True|False|False|False|False|False|3|2|False|...|False", with nineteen fields
                // in all.
                xmlEventTrackerNode.InnerText = f_objEventTrackerConfig.m_bUpSideGap.ToString()
                                                + '|' + f_objEventTrackerConfig.m_bDownSideGap.ToString() + '|' + f_objEventTrackerConfig.m_bDayHigh.ToString()
                                                + '|'+ f_objEventTrackerConfig.m_bDayLow.ToString() + '|' + f_objEventTrackerConfig.m_bWeek52High.ToString()
                                                + '|'+ f_objEventTrackerConfig.m_bWeek52Low.ToString()
                                                + '|' + f_objEventTrackerConfig.m_nUpSideGapValue.ToString() + '|' + f_objEventTrackerConfig.m_nDownSideGapValue.ToString()
                                                + '|' + f_objEventTrackerConfig.m_bVolumeCrossOver.ToString() + '|' + f_objEventTrackerConfig.m_bOICrossOver.ToString()
                                                + '|' + f_objEventTrackerConfig.m_bMonthHigh.ToString() + '|' + f_objEventTrackerConfig.m_bMonthLow.ToString()
                                                + '|' + f_objEventTrackerConfig.m_bWeekHigh.ToString() + '|' + f_objEventTrackerConfig.m_bWeekLow.ToString()
                                                + '|' + f_objEventTrackerConfig.m_bWeekVolumeCrossOver.ToString()
                                                + '|' + f_objEventTrackerConfig.m_bNear52WeekHigh.ToString() + '|' + f_objEventTrackerConfig.m_bNear52WeekLow.ToString()
                                                + '|' + f_objEventTrackerConfig.m_bLifetimeHigh.ToString() + '|' + f_objEventTrackerConfig.m_bLifetimeLow.ToString();
                xmlUINode.AppendChild(xmlEventTrackerNode);
                // The new element holds a single EventTracker record, so the FAO and EQIDX tags
                // that ReadProfileBasedMarketEyeConfigSettings looks for are not produced here.
                doc.DocumentElement.AppendChild(xmlUINode);
                doc.Save(m_strColumSettingFilePath);
            }
            catch (System.Exception)
            {
            }
            // Always 0; failures inside the try are swallowed.
            return 0;
        }

        /// <summary>
        /// Hands the work to ReturnDefaultProfile and returns 0 whether that call completes or
        /// throws.
        /// </summary>
        protected Int16 ReadWebUISettings(String f_strName, ref CUIColumnInfo f_objColumnInfo)
        {
            try
            {
                // The profile is passed by reference, so whatever ReturnDefaultProfile assigns
                // reaches this method's caller directly.
                ReturnDefaultProfile(ref f_objColumnInfo, f_strName);
                return 0;
            }
            catch (System.Exception)
            {

            }
            // Reached only when ReturnDefaultProfile threw; the caller's profile then holds
            // whatever that call had set before failing.
            return 0;
        }

        /// <summary>
        /// Fills one event tracker config from the form's EventTracker record. From each record it
        /// reads fields 0 to 7 and 15 to 18; fields 8 to 14 are skipped, so the crossover, month
        /// and week members keep the caller's values. It always returns 0.
        /// </summary>
        protected Int16 ReadEventTrackerConfigSettings(String f_strName, ref CEventTrackerConfig f_objEventTrackerConfig)
        {
            try
            {
                // The defaults clear every flag this method reads and set both gap values to 2.
                // The crossover, month and week members are not touched.
                if (!File.Exists(m_strColumSettingFilePath))
                {
                    f_objEventTrackerConfig.m_bDayHigh = false;
                    f_objEventTrackerConfig.m_bDayLow = false;
                    f_objEventTrackerConfig.m_bUpSideGap = false;
                    f_objEventTrackerConfig.m_bDownSideGap = false;
                    f_objEventTrackerConfig.m_bWeek52High = false;
                    f_objEventTrackerConfig.m_bWeek52Low = false;
                    f_objEventTrackerConfig.m_nUpSideGapValue = 2;
                    f_objEventTrackerConfig.m_nDownSideGapValue = 2;
                    f_objEventTrackerConfig.m_bNear52WeekHigh = false;
                    f_objEventTrackerConfig.m_bNear52WeekLow = false;
                    f_objEventTrackerConfig.m_bLifetimeHigh = false;
                    f_objEventTrackerConfig.m_bLifetimeLow = false;
                    return 0;                    
                }
                XmlDocument doc = new XmlDocument();

                // Unlike the column-profile reader, this load is inside the try, so a malformed
                // file leaves the config exactly as the caller passed it.
                doc.LoadXml(File.ReadAllText(m_strColumSettingFilePath));
                if (doc.HasChildNodes)
                {
                    XmlNodeList rootNode = doc.GetElementsByTagName(f_strName);
                    XmlNode node;
                    if (rootNode.Count > 0)
                    {
                        node = rootNode[0];

                        // An element with no children leaves the config unchanged instead of
                        // applying defaults.
                        if (node.HasChildNodes)
                        {
                            Int32 nIndex = 0;
                            foreach (XmlNode childNode in node.ChildNodes)
                            {
                                // Every EventTracker child is applied in turn, so with duplicates
                                // the last one wins.
                                if (childNode.Name == TERMINAL_UIBASE_EVENT_TRACKER)
                                {
                                    String strEventTracker = childNode.InnerText;
                                    // Fields are assigned in order, so a bad value such as "yes"
                                    // in field 3 throws after fields 0 to 2 have already been set,
                                    // and the catch keeps that partial result.
                                    String[] strArray = strEventTracker.Split('|');
                                    f_objEventTrackerConfig.m_bUpSideGap = Convert.ToBoolean(strArray[0]);
                                    f_objEventTrackerConfig.m_bDownSideGap = Convert.ToBoolean(strArray[1]);
                                    f_objEventTrackerConfig.m_bDayHigh = Convert.ToBoolean(strArray[2]);
                                    f_objEventTrackerConfig.m_bDayLow = Convert.ToBoolean(strArray[3]);
                                    f_objEventTrackerConfig.m_bWeek52High = Convert.ToBoolean(strArray[4]);
                                    f_objEventTrackerConfig.m_bWeek52Low = Convert.ToBoolean(strArray[5]);
                                    f_objEventTrackerConfig.m_nUpSideGapValue = Convert.ToInt32(strArray[6]);
                                    f_objEventTrackerConfig.m_nDownSideGapValue = Convert.ToInt32(strArray[7]);
                                    // Jumps from index 7 to 15, so a record must still hold at
                                    // least nineteen fields even though the middle ones are
                                    // ignored.
                                    f_objEventTrackerConfig.m_bNear52WeekHigh = Convert.ToBoolean(strArray[15]);
                                    f_objEventTrackerConfig.m_bNear52WeekLow = Convert.ToBoolean(strArray[16]);
                                    f_objEventTrackerConfig.m_bLifetimeHigh = Convert.ToBoolean(strArray[17]);
                                    // Index 18 is the highest read, so a record with eighteen or
                                    // fewer fields throws IndexOutOfRange here, after every
                                    // earlier field has been applied.
                                    f_objEventTrackerConfig.m_bLifetimeLow = Convert.ToBoolean(strArray[TERMINAL_UIBASE_LIFETIME_LOW_POS]);
                                    nIndex++;
                                }

                            }
                        }
                    }
                    else
                    {
                        // The same defaults as for a missing file, applied when the form has no
                        // element yet.
                        f_objEventTrackerConfig.m_bDayHigh = false;
                        f_objEventTrackerConfig.m_bDayLow = false;
                        f_objEventTrackerConfig.m_bUpSideGap = false;
                        f_objEventTrackerConfig.m_bDownSideGap = false;
                        f_objEventTrackerConfig.m_bWeek52High = false;
                        f_objEventTrackerConfig.m_bWeek52Low = false;
                        f_objEventTrackerConfig.m_nUpSideGapValue = 2;
                        f_objEventTrackerConfig.m_nDownSideGapValue = 2;
                        f_objEventTrackerConfig.m_bNear52WeekHigh = false;
                        f_objEventTrackerConfig.m_bNear52WeekLow = false;
                        f_objEventTrackerConfig.m_bLifetimeHigh = false;
                        f_objEventTrackerConfig.m_bLifetimeLow = false;
                    }
                }
            }
            catch (System.Exception)
            {

            }
            // Always 0, including after a caught parse error.
            return 0;
        }

        /// <summary>
        /// Fills three configs from one form element: the EventTracker record goes to the EQ
        /// config, EventTrackerFAO to the FAO config and EventTrackerEQIDX to the EQIDX config. A
        /// record that is absent leaves its config as passed. An exception in any record stops the
        /// loop, so records after it are not read.
        /// </summary>
        protected Int16 ReadProfileBasedMarketEyeConfigSettings(String f_strName
                                        , ref CEventTrackerConfig f_objEventTrackerConfigEQ
                                        , ref CEventTrackerConfig f_objEventTrackerConfigFAO
                                        , ref CEventTrackerConfig f_objEventTrackerConfigEQIDX)
        {
            try
            {
                // Default flags are all false and both gap values 2. The EQ defaults leave
                // m_bOICrossOver untouched, and the EQIDX defaults set none of the crossover,
                // month or week members.
                if (!File.Exists(m_strColumSettingFilePath))
                {
                    f_objEventTrackerConfigEQ.m_bUpSideGap = false;
                    f_objEventTrackerConfigEQ.m_bDownSideGap = false;
                    f_objEventTrackerConfigEQ.m_bDayHigh = false;
                    f_objEventTrackerConfigEQ.m_bDayLow = false;
                    f_objEventTrackerConfigEQ.m_bWeek52High = false;
                    f_objEventTrackerConfigEQ.m_bWeek52Low = false;
                    f_objEventTrackerConfigEQ.m_bVolumeCrossOver = false;
                    f_objEventTrackerConfigEQ.m_nUpSideGapValue = 2;
                    f_objEventTrackerConfigEQ.m_nDownSideGapValue = 2;
                    f_objEventTrackerConfigEQ.m_bMonthHigh = false;
                    f_objEventTrackerConfigEQ.m_bMonthLow = false;
                    f_objEventTrackerConfigEQ.m_bWeekHigh = false;
                    f_objEventTrackerConfigEQ.m_bWeekLow = false;
                    f_objEventTrackerConfigEQ.m_bWeekVolumeCrossOver = false;
                    f_objEventTrackerConfigEQ.m_bNear52WeekHigh = false;
                    f_objEventTrackerConfigEQ.m_bNear52WeekLow = false;
                    f_objEventTrackerConfigEQ.m_bLifetimeHigh = false;
                    f_objEventTrackerConfigEQ.m_bLifetimeLow = false;

                    f_objEventTrackerConfigFAO.m_bUpSideGap = false;
                    f_objEventTrackerConfigFAO.m_bDownSideGap = false;
                    f_objEventTrackerConfigFAO.m_bDayHigh = false;
                    f_objEventTrackerConfigFAO.m_bDayLow = false;
                    f_objEventTrackerConfigFAO.m_bVolumeCrossOver = false;
                    f_objEventTrackerConfigFAO.m_bOICrossOver = false;
                    f_objEventTrackerConfigFAO.m_nUpSideGapValue = 2;
                    f_objEventTrackerConfigFAO.m_nDownSideGapValue = 2;
                    f_objEventTrackerConfigFAO.m_bWeek52High = false;
                    f_objEventTrackerConfigFAO.m_bWeek52Low = false;
                    f_objEventTrackerConfigFAO.m_bLifetimeHigh = false;
                    f_objEventTrackerConfigFAO.m_bLifetimeLow = false;
                    f_objEventTrackerConfigFAO.m_bMonthHigh = false;
                    f_objEventTrackerConfigFAO.m_bMonthLow = false;
                    f_objEventTrackerConfigFAO.m_bWeekHigh = false;
                    f_objEventTrackerConfigFAO.m_bWeekLow = false;
                    f_objEventTrackerConfigFAO.m_bNear52WeekHigh = false;
                    f_objEventTrackerConfigFAO.m_bNear52WeekLow = false;
                    f_objEventTrackerConfigFAO.m_bWeekVolumeCrossOver = false;

                    f_objEventTrackerConfigEQIDX.m_bUpSideGap = false;
                    f_objEventTrackerConfigEQIDX.m_bDownSideGap = false;
                    f_objEventTrackerConfigEQIDX.m_bDayHigh = false;
                    f_objEventTrackerConfigEQIDX.m_bDayLow = false;
                    f_objEventTrackerConfigEQIDX.m_bWeek52High = false;
                    f_objEventTrackerConfigEQIDX.m_bWeek52Low = false;
                    f_objEventTrackerConfigEQIDX.m_nUpSideGapValue = 2;
                    f_objEventTrackerConfigEQIDX.m_nDownSideGapValue = 2;
                    f_objEventTrackerConfigEQIDX.m_bNear52WeekHigh = false;
                    f_objEventTrackerConfigEQIDX.m_bNear52WeekLow = false;
                    f_objEventTrackerConfigEQIDX.m_bLifetimeHigh = false;
                    f_objEventTrackerConfigEQIDX.m_bLifetimeLow = false;
                    return 0;
                }
                XmlDocument doc = new XmlDocument();

                // A malformed file throws inside the try, so all three configs stay as the caller
                // passed them.
                doc.LoadXml(File.ReadAllText(m_strColumSettingFilePath));
                if (doc.HasChildNodes)
                {
                    XmlNodeList rootNode = doc.GetElementsByTagName(f_strName);
                    XmlNode node;
                    if (rootNode.Count > 0)
                    {
                        node = rootNode[0];

                        if (node.HasChildNodes)
                        {
                            Int32 nIndex = 0;
                            // The three if blocks are independent, and each child is checked
                            // against all three tags; the order of the records in the element does
                            // not matter.
                            foreach (XmlNode childNode in node.ChildNodes)
                            {
                                if (childNode.Name == TERMINAL_UIBASE_EVENT_TRACKER)
                                {
                                    String strEventTracker = childNode.InnerText;
                                    String[] strArray = strEventTracker.Split('|');
                                    f_objEventTrackerConfigEQ.m_bUpSideGap = Convert.ToBoolean(strArray[0]);
                                    f_objEventTrackerConfigEQ.m_bDownSideGap = Convert.ToBoolean(strArray[1]);
                                    f_objEventTrackerConfigEQ.m_bDayHigh = Convert.ToBoolean(strArray[2]);
                                    f_objEventTrackerConfigEQ.m_bDayLow = Convert.ToBoolean(strArray[3]);
                                    f_objEventTrackerConfigEQ.m_bWeek52High = Convert.ToBoolean(strArray[4]);
                                    f_objEventTrackerConfigEQ.m_bWeek52Low = Convert.ToBoolean(strArray[5]);
                                    f_objEventTrackerConfigEQ.m_nUpSideGapValue = Convert.ToInt32(strArray[6]);
                                    f_objEventTrackerConfigEQ.m_nDownSideGapValue = Convert.ToInt32(strArray[7]);
                                    f_objEventTrackerConfigEQ.m_bVolumeCrossOver = Convert.ToBoolean(strArray[8]);
                                    // Field 9 is stored but not read for EQ: its OI crossover is
                                    // always forced off, whatever the record says.
                                    f_objEventTrackerConfigEQ.m_bOICrossOver = false;
                                    f_objEventTrackerConfigEQ.m_bMonthHigh = Convert.ToBoolean(strArray[10]);
                                    f_objEventTrackerConfigEQ.m_bMonthLow = Convert.ToBoolean(strArray[11]);
                                    f_objEventTrackerConfigEQ.m_bWeekHigh = Convert.ToBoolean(strArray[12]);
                                    f_objEventTrackerConfigEQ.m_bWeekLow = Convert.ToBoolean(strArray[13]);
                                    f_objEventTrackerConfigEQ.m_bWeekVolumeCrossOver = Convert.ToBoolean(strArray[14]);
                                    f_objEventTrackerConfigEQ.m_bNear52WeekHigh = Convert.ToBoolean(strArray[15]);
                                    f_objEventTrackerConfigEQ.m_bNear52WeekLow = Convert.ToBoolean(strArray[16]);
                                    f_objEventTrackerConfigEQ.m_bLifetimeHigh = Convert.ToBoolean(strArray[17]);
                                    f_objEventTrackerConfigEQ.m_bLifetimeLow = Convert.ToBoolean(strArray[TERMINAL_UIBASE_LIFETIME_LOW_POS]);
                                    nIndex++;
                                }
                                // The FAO record is the only one read in full, indices 0 to 18
                                // including the OI crossover at 9.
                                if (childNode.Name == TERMINAL_UIBASE_EVENT_TRACKER_FAO)
                                {
                                    String strEventTrackerFAO = childNode.InnerText;
                                    String[] strArray = strEventTrackerFAO.Split('|');
                                    f_objEventTrackerConfigFAO.m_bUpSideGap = Convert.ToBoolean(strArray[0]);
                                    f_objEventTrackerConfigFAO.m_bDownSideGap = Convert.ToBoolean(strArray[1]);
                                    f_objEventTrackerConfigFAO.m_bDayHigh = Convert.ToBoolean(strArray[2]);
                                    f_objEventTrackerConfigFAO.m_bDayLow = Convert.ToBoolean(strArray[3]);
                                    f_objEventTrackerConfigFAO.m_bWeek52High = Convert.ToBoolean(strArray[4]);
                                    f_objEventTrackerConfigFAO.m_bWeek52Low = Convert.ToBoolean(strArray[5]);
                                    f_objEventTrackerConfigFAO.m_nUpSideGapValue = Convert.ToInt32(strArray[6]);
                                    f_objEventTrackerConfigFAO.m_nDownSideGapValue = Convert.ToInt32(strArray[7]);
                                    f_objEventTrackerConfigFAO.m_bVolumeCrossOver = Convert.ToBoolean(strArray[8]);
                                    f_objEventTrackerConfigFAO.m_bOICrossOver = Convert.ToBoolean(strArray[9]);
                                    f_objEventTrackerConfigFAO.m_bMonthHigh = Convert.ToBoolean(strArray[10]);
                                    f_objEventTrackerConfigFAO.m_bMonthLow = Convert.ToBoolean(strArray[11]);
                                    f_objEventTrackerConfigFAO.m_bWeekHigh = Convert.ToBoolean(strArray[12]);
                                    f_objEventTrackerConfigFAO.m_bWeekLow = Convert.ToBoolean(strArray[13]);
                                    f_objEventTrackerConfigFAO.m_bWeekVolumeCrossOver = Convert.ToBoolean(strArray[14]);
                                    f_objEventTrackerConfigFAO.m_bNear52WeekHigh = Convert.ToBoolean(strArray[15]);
                                    f_objEventTrackerConfigFAO.m_bNear52WeekLow = Convert.ToBoolean(strArray[16]);
                                    f_objEventTrackerConfigFAO.m_bLifetimeHigh = Convert.ToBoolean(strArray[17]);
                                    f_objEventTrackerConfigFAO.m_bLifetimeLow = Convert.ToBoolean(strArray[TERMINAL_UIBASE_LIFETIME_LOW_POS]);
                                    nIndex++;
                                }
                                // Like ReadEventTrackerConfigSettings, EQIDX reads only fields 0
                                // to 7 and 15 to 18, so its month and week members keep the
                                // caller's values.
                                if (childNode.Name == TERMINAL_UIBASE_EVENT_TRACKER_EQIDX)
                                {
                                    String strEventTrackerEQIDX = childNode.InnerText;
                                    String[] strArray = strEventTrackerEQIDX.Split('|');
                                    f_objEventTrackerConfigEQIDX.m_bUpSideGap = Convert.ToBoolean(strArray[0]);
                                    f_objEventTrackerConfigEQIDX.m_bDownSideGap = Convert.ToBoolean(strArray[1]);
                                    f_objEventTrackerConfigEQIDX.m_bDayHigh = Convert.ToBoolean(strArray[2]);
                                    f_objEventTrackerConfigEQIDX.m_bDayLow = Convert.ToBoolean(strArray[3]);
                                    f_objEventTrackerConfigEQIDX.m_bWeek52High = Convert.ToBoolean(strArray[4]);
                                    f_objEventTrackerConfigEQIDX.m_bWeek52Low = Convert.ToBoolean(strArray[5]);
                                    f_objEventTrackerConfigEQIDX.m_nUpSideGapValue = Convert.ToInt32(strArray[6]);
                                    f_objEventTrackerConfigEQIDX.m_nDownSideGapValue = Convert.ToInt32(strArray[7]);
                                    f_objEventTrackerConfigEQIDX.m_bNear52WeekHigh = Convert.ToBoolean(strArray[15]);
                                    f_objEventTrackerConfigEQIDX.m_bNear52WeekLow = Convert.ToBoolean(strArray[16]);
                                    f_objEventTrackerConfigEQIDX.m_bLifetimeHigh = Convert.ToBoolean(strArray[17]);
                                    f_objEventTrackerConfigEQIDX.m_bLifetimeLow = Convert.ToBoolean(strArray[TERMINAL_UIBASE_LIFETIME_LOW_POS]);
                                    // Both crossover flags are cleared for EQIDX after the read,
                                    // regardless of fields 8 and 9.
                                    f_objEventTrackerConfigEQIDX.m_bVolumeCrossOver = false;
                                    f_objEventTrackerConfigEQIDX.m_bOICrossOver = false;
                                    nIndex++;
                                }
                            }
                        }
                    }
                    else
                    {
                        // The form has no element: all three configs get the same defaults as for
                        // a missing file.
                        f_objEventTrackerConfigEQ.m_bUpSideGap = false;
                        f_objEventTrackerConfigEQ.m_bDownSideGap = false;
                        f_objEventTrackerConfigEQ.m_bDayHigh = false;
                        f_objEventTrackerConfigEQ.m_bDayLow = false;
                        f_objEventTrackerConfigEQ.m_bWeek52High = false;
                        f_objEventTrackerConfigEQ.m_bWeek52Low = false;
                        f_objEventTrackerConfigEQ.m_bVolumeCrossOver = false;
                        f_objEventTrackerConfigEQ.m_nUpSideGapValue = 2;
                        f_objEventTrackerConfigEQ.m_nDownSideGapValue = 2;
                        f_objEventTrackerConfigEQ.m_bMonthHigh = false;
                        f_objEventTrackerConfigEQ.m_bMonthLow = false;
                        f_objEventTrackerConfigEQ.m_bWeekHigh = false;
                        f_objEventTrackerConfigEQ.m_bWeekLow = false;
                        f_objEventTrackerConfigEQ.m_bWeekVolumeCrossOver = false;
                        f_objEventTrackerConfigEQ.m_bNear52WeekHigh = false;
                        f_objEventTrackerConfigEQ.m_bNear52WeekLow = false;
                        f_objEventTrackerConfigEQ.m_bLifetimeHigh = false;
                        f_objEventTrackerConfigEQ.m_bLifetimeLow = false;

                        f_objEventTrackerConfigFAO.m_bUpSideGap = false;
                        f_objEventTrackerConfigFAO.m_bDownSideGap = false;
                        f_objEventTrackerConfigFAO.m_bDayHigh = false;
                        f_objEventTrackerConfigFAO.m_bDayLow = false;
                        f_objEventTrackerConfigFAO.m_bVolumeCrossOver = false;
                        f_objEventTrackerConfigFAO.m_bOICrossOver = false;
                        f_objEventTrackerConfigFAO.m_nUpSideGapValue = 2;
                        f_objEventTrackerConfigFAO.m_nDownSideGapValue = 2;
                        f_objEventTrackerConfigFAO.m_bWeek52High = false;
                        f_objEventTrackerConfigFAO.m_bWeek52Low = false;
                        f_objEventTrackerConfigFAO.m_bLifetimeHigh = false;
                        f_objEventTrackerConfigFAO.m_bLifetimeLow = false;
                        f_objEventTrackerConfigFAO.m_bMonthHigh = false;
                        f_objEventTrackerConfigFAO.m_bMonthLow = false;
                        f_objEventTrackerConfigFAO.m_bWeekHigh = false;
                        f_objEventTrackerConfigFAO.m_bWeekLow = false;
                        f_objEventTrackerConfigFAO.m_bNear52WeekHigh = false;
                        f_objEventTrackerConfigFAO.m_bNear52WeekLow = false;
                        f_objEventTrackerConfigFAO.m_bWeekVolumeCrossOver = false;

                        f_objEventTrackerConfigEQIDX.m_bUpSideGap = false;
                        f_objEventTrackerConfigEQIDX.m_bDownSideGap = false;
                        f_objEventTrackerConfigEQIDX.m_bDayHigh = false;
                        f_objEventTrackerConfigEQIDX.m_bDayLow = false;
                        f_objEventTrackerConfigEQIDX.m_bWeek52High = false;
                        f_objEventTrackerConfigEQIDX.m_bWeek52Low = false;
                        f_objEventTrackerConfigEQIDX.m_nUpSideGapValue = 2;
                        f_objEventTrackerConfigEQIDX.m_nDownSideGapValue = 2;
                        f_objEventTrackerConfigEQIDX.m_bNear52WeekHigh = false;
                        f_objEventTrackerConfigEQIDX.m_bNear52WeekLow = false;
                        f_objEventTrackerConfigEQIDX.m_bLifetimeHigh = false;
                        f_objEventTrackerConfigEQIDX.m_bLifetimeLow = false;
                    }
                }
            }
            catch (System.Exception)
            {

            }
            // Always 0; a failure in one record keeps every value assigned before it.
            return 0;
        }

        /// <summary>
        /// Builds the parity constants key: '-'-separated groups joined by '|', where the first
        /// group comes from the first non-empty constants record and each later record appends one
        /// more group. The markers "GoldDefault" and "SilverDefault", and two recognised short
        /// forms, are replaced by built-in groups. It always returns 0.
        /// </summary>
        public Int16 ReadXmlParityConstants(String f_strFormName, ref String f_strConstantsKey)
        {
            String strConstant = "";
            try
            {
                // Without the file, the key is the two built-in groups,
                // "1-30900-0.1-995-2-P|0.1-1545-0.1-6-P". Convert.ToString uses the current
                // culture, so in a culture with a comma decimal separator ".1" becomes "0,1".
                if (!File.Exists(m_strParityCalculatorConstantsFilePath))
                {
                    f_strConstantsKey = Convert.ToString(1) + '-' + Convert.ToString(30900) + '-' + Convert.ToString(.1) + '-' + Convert.ToString(995) + '-' + Convert.ToString(2) + '-' + Convert.ToString("P") + '|' + Convert.ToString(.1) + '-' + Convert.ToString(1545) + '-' + Convert.ToString(.1) + '-' + Convert.ToString(6) + '-' + Convert.ToString("P");
                    return 0;
                }
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(File.ReadAllText(m_strParityCalculatorConstantsFilePath));

                if (doc.HasChildNodes)
                {
                    // If the element is missing or has no children, f_strConstantsKey keeps the
                    // caller's value. An element whose children are all other tags sets it to an
                    // empty string.
                    XmlNodeList rootNode = doc.GetElementsByTagName(f_strFormName);
                    XmlNode node;
                    if (rootNode.Count > 0)
                    {
                        node = rootNode[0];

                        if (node.HasChildNodes)
                        {
                            foreach (XmlNode childNode in node.ChildNodes)
                            {
                                // Each constants child contributes one group; children with other
                                // tags are ignored.
                                if (childNode.Name == TERMINAL_UIBASE_CONSTANTS)
                                {
                                    // Empty text is skipped only while no first group exists yet.
                                    // Once one exists, an empty record reaches the else branch,
                                    // where the split finds no field 1 and the resulting exception
                                    // yields the full default key.
                                    if (strConstant == "")
                                    {
                                        if (childNode.InnerText == "GoldDefault")
                                        {
                                            strConstant = Convert.ToString(1) + '-' + Convert.ToString(30900) + '-' + Convert.ToString(.1) + '-' + Convert.ToString(995) + '-' + Convert.ToString(2) + '-' + Convert.ToString("P");
                                        }
                                        else if (childNode.InnerText != "")
                                        {
                                            // The four checks together match exactly
                                            // "1-10300-0.1-995". For example, "1-10300-0.1-995" is
                                            // replaced by the built-in first group.
                                            // "1-10300-0.1-995-2-P" fails the length test and is
                                            // kept as written.
                                            if (Convert.ToDouble(childNode.InnerText.Split('-')[1].ToString()) == 10300)
                                            {
                                                if (Convert.ToDouble(childNode.InnerText.Split('-')[0].ToString()) == 1)
                                                {
                                                    if (Convert.ToDouble(childNode.InnerText.Split('-')[2].ToString()) == .1)
                                                    {
                                                        if (Convert.ToInt32(childNode.InnerText.Split('-')[3].ToString()) == 995)
                                                        {
                                                            // Short form matched: the continue skips the plain
                                                            // copy on the next statement, so the built-in group
                                                            // stays in place.
                                                            if (childNode.InnerText.Split('-').Length == 4)
                                                            {
                                                                strConstant = Convert.ToString(1) + '-' + Convert.ToString(30900) + '-' + Convert.ToString(.1) + '-' + Convert.ToString(995) + '-' + Convert.ToString(2) + '-' + Convert.ToString("P");
                                                                continue;
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                            // Any other non-empty text becomes the first group
                                            // verbatim. Text with no '-' never gets here, because
                                            // the Split indexing above throws and leads to the
                                            // full default key.
                                            strConstant = childNode.InnerText;
                                        }
                                    }
                                    else if (childNode.InnerText == "SilverDefault")
                                    {
                                        // "SilverDefault" appends the second built-in group,
                                        // "0.1-1545-0.1-6-P".
                                        strConstant += '|' + Convert.ToString(.1) + '-' + Convert.ToString(1545) + '-' + Convert.ToString(.1) + '-' + Convert.ToString(6) + '-' + Convert.ToString("P");
                                    }
                                    else
                                    {
                                        if (Convert.ToDouble(childNode.InnerText.Split('-')[1].ToString()) == 510)
                                        {
                                            if (Convert.ToDouble(childNode.InnerText.Split('-')[0].ToString()) == .1)
                                            {
                                                if (Convert.ToDouble(childNode.InnerText.Split('-')[2].ToString()) == .1)
                                                {
                                                    if (childNode.InnerText.Split('-').Length == 3)
                                                    {
                                                        strConstant += '|' + Convert.ToString(.1) + '-' + Convert.ToString(1545) + '-' + Convert.ToString(.1) + '-' + Convert.ToString(6) + '-' + Convert.ToString("P");
                                                        continue;
                                                    }

                                                }
                                            }
                                        }
                                        // Any other later record is appended as is, so three such
                                        // records give a key with three '|'-separated groups.
                                        strConstant += '|' + childNode.InnerText;
                                    }
                                }
                            }
                            // Assigned only after every child has been processed, so the caller
                            // never sees a partly built key.
                            f_strConstantsKey = strConstant;
                        }
                    }
                }
                return 0;
            }
            catch (System.Exception)
            {
                // Any failure while parsing replaces the whole result with the two built-in
                // groups, even if earlier records were valid.
                strConstant = Convert.ToString(1) + '-' + Convert.ToString(30900) + '-' + Convert.ToString(.1) + '-' + Convert.ToString(995) + '-' + Convert.ToString(2) + '-' + Convert.ToString("P");
                strConstant += '|' + Convert.ToString(.1) + '-' + Convert.ToString(1545) + '-' + Convert.ToString(.1) + '-' + Convert.ToString(6) + '-' + Convert.ToString("P");
                f_strConstantsKey = strConstant;
                return 0;
            }
        }
    }
}
