/*
 * Handles the quick-search box and saves a quick search as a named filter profile in a per-user
 * XML file. It also handles form-closing cleanup, hiding and sizing the news grids' columns, the
 * editable heading box and switching the reading pane between right, bottom and off. Pressing
 * Enter in the search box stores QuickSearchText, which the save handler later writes out. The
 * form size recorded when the context menu opens is what the pane handlers use to place the
 * splitter. m_objColumnInfo is loaded once in SetAttributes and then kept current by the
 * column-order and column-width handlers.
 */
using System;
using System.ComponentModel;
using System.Xml;
using System.Xml.XPath;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;

using TickerPlant_Common;
using TickerPlant_Global;
using TickerPlant_UI;
using FennoRel;
using TickerPlant_DowJonesNews;
using ZALVORIX;
using TickerPlant_NorviNor;
using TickerPlant_CMOTSNews;
using TickerPlant_TPContentsNews;
using TickerPlant_BSE;

namespace NorviNor
{
    public partial class CFrmFilteredNewsBuzz : TickerPlant_UI.frmUIBaseAsync
    {
        #region Quick Search Related
        /// <summary>
        /// Only Enter ('\r') runs a search. The current FilterName is copied into
        /// m_strAppliedFilter before FilterName is replaced by "NA", so the earlier filter name is
        /// not lost. QuickSearchText is taken from the box at this moment, and the save handler
        /// uses this value, not whatever is typed later. If IsEnterDateCheked returns -1, the
        /// method leaves before OnApplyFilter. By then the reading pane is already cleared and
        /// FilterName, QuickSearchText and m_bBtnNextClick are already changed.
        /// </summary>
        private void m_TxtBoxQuickSearch_KeyPress(object sender, KeyPressEventArgs e)
        {
            //to apply the specified filter on enter button is pressed
            try
            {
                if (e.KeyChar == '\r')
                {
                    m_strAppliedFilter = FilterName;
                    m_bBtnNextClick = false;
                    this.ClearReadingPane();
                    FilterName = "NA";
                    QuickSearchText = m_TxtBoxQuickSearch.Text;

                    if (IsEnterDateCheked() == -1)
                    {
                        return;
                    }

                    this.OnApplyFilter();
                }
                else if (e.KeyChar == ' ' && ((TextBox)sender).Text.EndsWith(" "))
                {
                    e.Handled = true;
                }
            }
            catch (Exception a_Exception)
            {
                // Errors are logged and not rethrown, so a failure inside OnApplyFilter leaves the
                // fields set above as they are.
                CErrorLog.WriteLog(CFrmFilteredNewsBuzz.TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ, "m_TxtBoxQuickSearch_KeyPress()", a_Exception.Message, (short)(CTickerPlantErrors.ERROR_0003));
            }
        }

        /// <summary>
        /// Saves the current QuickSearchText as a filter. It checks the characters, builds an
        /// element name, creates the file with a root element if needed, and loads it. It then
        /// finds or creates the element for the current news source, rejects a name that already
        /// exists, adds a filter element with default attributes and a FontSettings child, and
        /// writes the whole document back.
        /// </summary>
        private void m_menuItemSaveQuickSearch_Click(object sender, EventArgs e)
        {
            //To save the Quick Search Filter.
            try
            {
                string m_strMsgBoxCaption = "News";
                char cChar;
                int cCheck;

                // Every character must be A–Z, a–z, 0–9 or a space. The text becomes part of an
                // XML element name further down. At the first other character, the text, source
                // and day count go to m_eventNewsFilterTab, if anything subscribes, and nothing is
                // written to the file.
                foreach (char cTmpChar in QuickSearchText)
                {
                    cChar = cTmpChar;
                    cCheck = (int)cChar;
                    if (!(cCheck >= CUIConstants.VAL_ASCII_A && cCheck <= CUIConstants.VAL_ASCII_Z) && !(cCheck >= CUIConstants.VAL_ASCII_a && cCheck <= CUIConstants.VAL_ASCII_z) && !(cCheck >= CUIConstants.VAL_ASCII_0 && cCheck <= CUIConstants.VAL_ASCII_9) && !(cCheck == CUIConstants.VAL_ASCII_Space))
                    {
                        if (m_eventNewsFilterTab != null)
                        {
                            m_eventNewsFilterTab(NewsSource, QuickSearchText, NumberOfDays);
                        }

                        return;
                    }
                }
                // The name is "Qs" plus the trimmed, upper-cased text with all spaces removed, so
                // it always starts with a letter. For example, " tata motors " becomes
                // "QsTATAMOTORS". Texts that differ only in case or spacing, such as "tata motors"
                // and "TataMotors", map to the same name, so the second one is reported as already
                // existing.
                string m_strFilterName = "Qs" + QuickSearchText.Trim().ToUpper();
                m_strFilterName = m_strFilterName.Replace(" ", "");

                // This runs after the character loop. An empty or all-space text passes that loop,
                // because it has no characters or only spaces, and is stopped here with a message.
                if (QuickSearchText.Trim() == "")
                {
                    m_TxtBoxQuickSearch.Text = "";
                    CTopMostMessageBox.Show("Search Text cannot be left blank", m_strMsgBoxCaption);
                    return;
                }
                // When the file is missing, the FileStream creates it empty and the StreamWriter
                // then writes a single empty root element named after m_strUserId. For a user id
                // "abc" that is "<abc></abc>". All categories are later attached under this root.
                if (!File.Exists(m_strNewsFilterFilePath))
                {
                    FileStream objFilterXmlFile = new FileStream(m_strNewsFilterFilePath, FileMode.Create, FileAccess.Write, FileShare.Write);
                    objFilterXmlFile.Close();

                    StreamWriter AddTextFilter = new StreamWriter(m_strNewsFilterFilePath);
                    AddTextFilter.Write("<" + m_strUserId + "></" + m_strUserId + ">");

                    AddTextFilter.Close();
                }
                if (File.Exists(m_strNewsFilterFilePath))
                {
                    XmlDocument objXmlDoc = new XmlDocument();
                    // With a null resolver, no external DTDs or entities are fetched while the
                    // file text is parsed.
                    objXmlDoc.XmlResolver = null;
                    objXmlDoc.LoadXml(File.ReadAllText(m_strNewsFilterFilePath));
                    XmlElement objXmlElem = objXmlDoc.DocumentElement;
                    XmlNode objXmlNode = null;

                    XmlNode objCategory = null;
                    XmlAttribute objXmlAttr;

                    string strNewsSourceNode = "";

                    // Each source value is mapped to its category element: "ALL" to AllNews,
                    // DowJones to DJNews, TickerNews to NorviNor, Moneylife to TPContentsNews, PTI
                    // to PTINews, AgriWatch to AgriWatchNews and BSE to BSENews. For any other
                    // value objXmlNode stays null. The first attribute append after the switch
                    // then throws, the error is logged, and nothing is saved.
                    switch (NewsSource)
                    {
                        case "ALL":
                            {
                                string strAllNewsNode = "AllNews";
                                // GetElementsByTagName searches every descendant of the root, but
                                // SelectSingleNode with a bare name looks only at the root's
                                // direct children. A new category node made here is not yet in the
                                // tree; it is attached when the filter is appended at the end.
                                XmlNodeList objAllNewsNodeLst = objXmlElem.GetElementsByTagName(strAllNewsNode);
                                if (objAllNewsNodeLst.Count == 0)
                                {
                                    objCategory = objXmlDoc.CreateNode(XmlNodeType.Element, strAllNewsNode, "");
                                }
                                else
                                {
                                    objCategory = objXmlElem.SelectSingleNode(strAllNewsNode);
                                }
                                // Duplicate check: the filter name is used as an XPath for a
                                // direct child of the category. If a match exists, the method
                                // returns before anything is changed or saved.
                                objXmlNode = objCategory.SelectSingleNode(m_strFilterName);

                                if (objXmlNode != null)
                                {
                                    CTopMostMessageBox.Show("This Filter already exists", m_strMsgBoxCaption);
                                    return;
                                }

                                // An "ALL" filter gets no source-specific attributes, only the
                                // common ones and FontSettings added after the switch.
                                objXmlNode = objXmlDoc.CreateNode(XmlNodeType.Element, m_strFilterName, "");
                                break;
                            }
                        case "DowJones":
                            {
                                strNewsSourceNode = "DJNews";
                                XmlNodeList objDJNewsNodeLst = objXmlElem.GetElementsByTagName(strNewsSourceNode);

                                if (objDJNewsNodeLst.Count == 0)
                                {
                                    objCategory = objXmlDoc.CreateNode(XmlNodeType.Element, strNewsSourceNode, "");
                                }
                                else
                                {
                                    objCategory = objXmlElem.SelectSingleNode(strNewsSourceNode);
                                }
                                objXmlNode = objCategory.SelectSingleNode(m_strFilterName);

                                if (objXmlNode != null)
                                {
                                    CTopMostMessageBox.Show("This Filter already exists", m_strMsgBoxCaption);
                                    return;
                                }

                                objXmlNode = objXmlDoc.CreateNode(XmlNodeType.Element, m_strFilterName, "");

                                // A DowJones filter starts with NewsType "ALL" and five code
                                // attributes set to "-1".
                                objXmlAttr = objXmlDoc.CreateAttribute("NewsType");
                                objXmlAttr.Value = "ALL";
                                objXmlNode.Attributes.Append(objXmlAttr);
                                objXmlAttr = objXmlDoc.CreateAttribute("IndustryCode");
                                objXmlAttr.Value = "-1";
                                objXmlNode.Attributes.Append(objXmlAttr);
                                objXmlAttr = objXmlDoc.CreateAttribute("NewsSubjectCategory");
                                objXmlAttr.Value = "-1";
                                objXmlNode.Attributes.Append(objXmlAttr);
                                objXmlAttr = objXmlDoc.CreateAttribute("StatisticCode");
                                objXmlAttr.Value = "-1";
                                objXmlNode.Attributes.Append(objXmlAttr);
                                objXmlAttr = objXmlDoc.CreateAttribute("RegionCode");
                                objXmlAttr.Value = "-1";
                                objXmlNode.Attributes.Append(objXmlAttr);
                                objXmlAttr = objXmlDoc.CreateAttribute("NewsSubjectCode");
                                objXmlAttr.Value = "-1";
                                objXmlNode.Attributes.Append(objXmlAttr);
                                break;
                            }
                        case "TickerNews":
                            {
                                strNewsSourceNode = "NorviNor";
                                XmlNodeList objTPNewsNodeLst = objXmlElem.GetElementsByTagName(strNewsSourceNode);

                                if (objTPNewsNodeLst.Count == 0)
                                {
                                    objCategory = objXmlDoc.CreateNode(XmlNodeType.Element, strNewsSourceNode, "");
                                }
                                else
                                {
                                    objCategory = objXmlElem.SelectSingleNode(strNewsSourceNode);
                                }
                                objXmlNode = objCategory.SelectSingleNode(m_strFilterName);

                                if (objXmlNode != null)
                                {
                                    CTopMostMessageBox.Show("This Filter already exists", m_strMsgBoxCaption);
                                    return;
                                }

                                // A TickerNews filter gets eight attributes, NewsType through
                                // StateCode, all set to "-1".
                                objXmlNode = objXmlDoc.CreateNode(XmlNodeType.Element, m_strFilterName, "");
                                if (objXmlNode != null)
                                {
                                    objXmlAttr = objXmlDoc.CreateAttribute("NewsType");
                                    objXmlAttr.Value = "-1";
                                    objXmlNode.Attributes.Append(objXmlAttr);
                                    objXmlAttr = objXmlDoc.CreateAttribute("Company");
                                    objXmlAttr.Value = "-1";
                                    objXmlNode.Attributes.Append(objXmlAttr);
                                    objXmlAttr = objXmlDoc.CreateAttribute("Category");
                                    objXmlAttr.Value = "-1";
                                    objXmlNode.Attributes.Append(objXmlAttr);
                                    objXmlAttr = objXmlDoc.CreateAttribute("SubCategory");
                                    objXmlAttr.Value = "-1";
                                    objXmlNode.Attributes.Append(objXmlAttr);
                                    objXmlAttr = objXmlDoc.CreateAttribute("SectorCode");
                                    objXmlAttr.Value = "-1";
                                    objXmlNode.Attributes.Append(objXmlAttr);
                                    objXmlAttr = objXmlDoc.CreateAttribute("HouseCode");
                                    objXmlAttr.Value = "-1";
                                    objXmlNode.Attributes.Append(objXmlAttr);
                                    objXmlAttr = objXmlDoc.CreateAttribute("SchemeCode");
                                    objXmlAttr.Value = "-1";
                                    objXmlNode.Attributes.Append(objXmlAttr);
                                    objXmlAttr = objXmlDoc.CreateAttribute("StateCode");
                                    objXmlAttr.Value = "-1";
                                    objXmlNode.Attributes.Append(objXmlAttr);
                                }
                                break;
                            }
                        case "Moneylife":
                            {
                                strNewsSourceNode = "TPContentsNews";
                                XmlNodeList objTPNewsNodeLst = objXmlElem.GetElementsByTagName(strNewsSourceNode);
                                if (objTPNewsNodeLst.Count == 0)
                                {
                                    objCategory = objXmlDoc.CreateNode(XmlNodeType.Element, strNewsSourceNode, "");
                                }
                                else
                                {
                                    objCategory = objXmlElem.SelectSingleNode(strNewsSourceNode);
                                }
                                objXmlNode = objCategory.SelectSingleNode(m_strFilterName);

                                if (objXmlNode != null)
                                {
                                    CTopMostMessageBox.Show("This Filter already exists", m_strMsgBoxCaption);
                                    return;
                                }

                                // A Moneylife filter gets a single Category attribute set to "-1".
                                objXmlNode = objXmlDoc.CreateNode(XmlNodeType.Element, m_strFilterName, "");
                                if (objXmlNode != null)
                                {
                                    objXmlAttr = objXmlDoc.CreateAttribute("Category");
                                    objXmlAttr.Value = "-1";
                                    objXmlNode.Attributes.Append(objXmlAttr);
                                }
                                break;
                            }
                        case "PTI":
                            {
                                strNewsSourceNode = "PTINews";
                                XmlNodeList objTPNewsNodeLst = objXmlElem.GetElementsByTagName(strNewsSourceNode);
                                if (objTPNewsNodeLst.Count == 0)
                                {
                                    objCategory = objXmlDoc.CreateNode(XmlNodeType.Element, strNewsSourceNode, "");
                                }
                                else
                                {
                                    objCategory = objXmlElem.SelectSingleNode(strNewsSourceNode);
                                }
                                objXmlNode = objCategory.SelectSingleNode(m_strFilterName);

                                if (objXmlNode != null)
                                {
                                    CTopMostMessageBox.Show("This Filter already exists", m_strMsgBoxCaption);
                                    return;
                                }

                                // A PTI filter gets a Category attribute of "-1", written without
                                // the null check used in the two cases above.
                                objXmlNode = objXmlDoc.CreateNode(XmlNodeType.Element, m_strFilterName, "");
                                objXmlAttr = objXmlDoc.CreateAttribute("Category");
                                objXmlAttr.Value = "-1";
                                objXmlNode.Attributes.Append(objXmlAttr);
                                break;
                            }
                        case "AgriWatch":
                            {
                                strNewsSourceNode = "AgriWatchNews";
                                XmlNodeList objTPNewsNodeLst = objXmlElem.GetElementsByTagName(strNewsSourceNode);
                                if (objTPNewsNodeLst.Count == 0)
                                {
                                    objCategory = objXmlDoc.CreateNode(XmlNodeType.Element, strNewsSourceNode, "");
                                }
                                else
                                {
                                    objCategory = objXmlElem.SelectSingleNode(strNewsSourceNode);
                                }
                                objXmlNode = objCategory.SelectSingleNode(m_strFilterName);

                                if (objXmlNode != null)
                                {
                                    CTopMostMessageBox.Show("This Filter already exists", m_strMsgBoxCaption);
                                    return;
                                }

                                // An AgriWatch filter gets Category and SubCategory, both "ALL".
                                objXmlNode = objXmlDoc.CreateNode(XmlNodeType.Element, m_strFilterName, "");
                                objXmlAttr = objXmlDoc.CreateAttribute("Category");
                                objXmlAttr.Value = "ALL";
                                objXmlNode.Attributes.Append(objXmlAttr);
                                objXmlAttr = objXmlDoc.CreateAttribute("SubCategory");
                                objXmlAttr.Value = "ALL";
                                objXmlNode.Attributes.Append(objXmlAttr);
                                break;
                            }
                        case "BSE":
                            {
                                strNewsSourceNode = "BSENews";
                                XmlNodeList objTPNewsNodeLst = objXmlElem.GetElementsByTagName(strNewsSourceNode);
                                if (objTPNewsNodeLst.Count == 0)
                                {
                                    objCategory = objXmlDoc.CreateNode(XmlNodeType.Element, strNewsSourceNode, "");
                                }
                                else
                                {
                                    objCategory = objXmlElem.SelectSingleNode(strNewsSourceNode);
                                }
                                objXmlNode = objCategory.SelectSingleNode(m_strFilterName);

                                if (objXmlNode != null)
                                {
                                    CTopMostMessageBox.Show("This Filter already exists", m_strMsgBoxCaption);
                                    return;
                                }

                                // A BSE filter gets only Category "ALL".
                                objXmlNode = objXmlDoc.CreateNode(XmlNodeType.Element, m_strFilterName, "");
                                objXmlAttr = objXmlDoc.CreateAttribute("Category");
                                objXmlAttr.Value = "ALL";
                                objXmlNode.Attributes.Append(objXmlAttr);
                                break;
                            }
                    }
                    // These three attributes are added for every source. Search keeps
                    // QuickSearchText exactly as typed, with its case and spaces, unlike the
                    // upper-cased, space-free element name. PopUp always starts as "False".
                    objXmlAttr = objXmlDoc.CreateAttribute("SelectPeriod");
                    objXmlAttr.Value = NumberOfDays;
                    objXmlNode.Attributes.Append(objXmlAttr);

                    objXmlAttr = objXmlDoc.CreateAttribute("PopUp");
                    objXmlAttr.Value = "False";
                    objXmlNode.Attributes.Append(objXmlAttr);

                    objXmlAttr = objXmlDoc.CreateAttribute("Search");
                    objXmlAttr.Value = QuickSearchText;
                    objXmlNode.Attributes.Append(objXmlAttr);

                    // Display settings are stored in a FontSettings child of the filter element.
                    // Colours are written as signed ARGB integers, so opaque white (0xFFFFFFFF) is
                    // stored as "-1" and opaque black as "-16777216".
                    XmlNode objSettings = objXmlDoc.CreateNode(XmlNodeType.Element, "FontSettings", "");

                    objXmlAttr = objXmlDoc.CreateAttribute("FontName");
                    objXmlAttr.Value = FontSetting.Name;
                    objSettings.Attributes.Append(objXmlAttr);

                    // Convert.ToString on the float size uses the current culture, so 9.75 may be
                    // written as "9.75" or "9,75".
                    objXmlAttr = objXmlDoc.CreateAttribute("FontSize");
                    objXmlAttr.Value = Convert.ToString(FontSetting.Size);
                    objSettings.Attributes.Append(objXmlAttr);

                    // Bold is written as "True" or "False".
                    objXmlAttr = objXmlDoc.CreateAttribute("Bold");
                    objXmlAttr.Value = Convert.ToString(FontSetting.Bold);
                    objSettings.Attributes.Append(objXmlAttr);

                    objXmlAttr = objXmlDoc.CreateAttribute("HeadlineEvenRow");
                    objXmlAttr.Value = Convert.ToString(EvenRowForeColor.ToArgb());
                    objSettings.Attributes.Append(objXmlAttr);

                    objXmlAttr = objXmlDoc.CreateAttribute("HeadlineOddRow");
                    objXmlAttr.Value = Convert.ToString(OddRowForeColor.ToArgb());
                    objSettings.Attributes.Append(objXmlAttr);

                    objXmlAttr = objXmlDoc.CreateAttribute("BackgroundEvenRow");
                    objXmlAttr.Value = Convert.ToString(EvenRowBackColor.ToArgb());
                    objSettings.Attributes.Append(objXmlAttr);

                    objXmlAttr = objXmlDoc.CreateAttribute("BackgroundOddRow");
                    objXmlAttr.Value = Convert.ToString(OddRowBackColor.ToArgb());
                    objSettings.Attributes.Append(objXmlAttr);

                    objXmlAttr = objXmlDoc.CreateAttribute("FlashNewsForeColor");
                    objXmlAttr.Value = Convert.ToString(FlashNewsForeColor.ToArgb());
                    objSettings.Attributes.Append(objXmlAttr);

                    objXmlAttr = objXmlDoc.CreateAttribute("FlashNewsBackColor");
                    objXmlAttr.Value = Convert.ToString(FlashNewsBackColor.ToArgb());
                    objSettings.Attributes.Append(objXmlAttr);

                    objXmlAttr = objXmlDoc.CreateAttribute("SpecialNewsForeColor");
                    objXmlAttr.Value = Convert.ToString(SpecialNewsForeColor.ToArgb());
                    objSettings.Attributes.Append(objXmlAttr);

                    objXmlAttr = objXmlDoc.CreateAttribute("SpecialNewsBackColor");
                    objXmlAttr.Value = Convert.ToString(SpecialNewsBackColor.ToArgb());
                    objSettings.Attributes.Append(objXmlAttr);

                    // Nesting order is settings, then filter, then category. AppendChild on a
                    // category that is already under the root moves it to be the root's last
                    // child, so existing categories move to the end each time a filter is saved
                    // into them.
                    objXmlNode.AppendChild(objSettings);

                    objCategory.AppendChild(objXmlNode);
                    objXmlElem.AppendChild(objCategory);

                    // The whole document is rewritten to the same path. The success message
                    // appears only if Save does not throw.
                    objXmlDoc.Save(m_strNewsFilterFilePath);
                    CTopMostMessageBox.Show("Filter Profile Saved Successfully", m_strMsgBoxCaption);
                }

            }
            catch (Exception aException)
            {
                CErrorLog.WriteLog(CFrmFilteredNewsBuzz.TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ, " m_menuItemSaveQuickSearch_Click()", aException.Message, (short)(CTickerPlantErrors.ERROR_0003));
            }
        }
        #endregion

        #region CFrmFilteredNewsBuzz_FormClosing
        /// <summary>
        /// Runs when the form closes. It deletes the temporary MHT file, sends the per-source
        /// broadcast release requests and then calls the window-menu and workspace-save
        /// subscribers. Everything sits in one try block, so if a step throws (for example, the
        /// temp file is locked), the steps after it do not run.
        /// </summary>
        public void CFrmFilteredNewsBuzz_FormClosing(Object sender, FormClosingEventArgs e)
        {
            //---------------------------------------------
            // Description  : This function posts messages for the cancelling variable afreshly
			//				  after the relevant FormClosing event is fired
            //---------------------------------------------
            try
            {
                if (File.Exists(m_strTempMhtFilePath))
                {
                    File.Delete(m_strTempMhtFilePath);
                }
                // Each segment id notifies only its own matching callback with a value of 1; a window
                // on ALL subscribed every source (m_ComboNewsSource's change), so it releases each.
                if (SendTPNewsDelBCastRequestEvnt != null && (m_nSegmentId == 11 || NewsSource == "ALL"))
                {
                    SendTPNewsDelBCastRequestEvnt(11, 1);
                }

                if (SendTPContentsNewsDelBCastRequestEvnt != null && (m_nSegmentId == 44 || NewsSource == "ALL"))
                {
                    SendTPContentsNewsDelBCastRequestEvnt(44, 1);
                }

                if (SendDJNewsDelBCastRequestEvnt != null && (m_nSegmentId == 6 || NewsSource == "ALL"))
                {
                    SendDJNewsDelBCastRequestEvnt(6, 1);
                }

                if (SendCMOTSNewsDelBCastRequestEvnt != null && (m_nSegmentId == 62 || NewsSource == "ALL"))
                {
                    SendCMOTSNewsDelBCastRequestEvnt(62, 1);
                }
                // The window subscriber receives false. The workspace subscriber then receives
                // this form itself, after the release requests have been sent.
                if (m_eventProcessMenutItemWindow != null)
                {
                    m_eventProcessMenutItemWindow(false);
                }
                if (m_eventProcessMenuItemSaveWorkSpace != null)
                {
                    m_eventProcessMenuItemSaveWorkSpace(this);
                }
            }
            catch (Exception a_Exception)
            {
                CErrorLog.WriteLog(CFrmFilteredNewsBuzz.TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ, "CFrmFilteredNewsBuzz_FormClosing()", a_Exception.Message, (short)(CTickerPlantErrors.ERROR_0003));
            }
        }
        #endregion CFrmFilteredNewsBuzz_FormClosing

        #region set attributes function
        /// <summary>
        /// Sets the form's Tag text and applies the saved column profile to both grids. Column info
        /// is read through ReadWebUISettings, using the form's Name, only when m_objColumnInfo is
        /// still null. Later calls reuse the object that the column-order and column-width handlers
        /// keep updating.
        /// </summary>
        public void SetAttributes()
        {
            try
            {
                //title of the window set
                this.Tag = "News Source : " + NewsSource + ". " + m_strFormTitle + this.FilterName;

                // The Tag joins its parts without a space between m_strFormTitle and FilterName.
                // With source "BSE", title "T " and filter "F", it reads "News Source : BSE. T F".
                if (m_objColumnInfo == null)
                {
                    m_objColumnInfo = new CUIColumnInfo();
                    ReadWebUISettings(this.Name, ref m_objColumnInfo);
                }

                UpdateColumnProfileInGridView(m_objColumnInfo);
                UpdateColumnProfileInGridViewForStaticGridView(m_objColumnInfo);

                // Hiding sKey, sNewsType and nNoOfAttachment comes after both profiles are
                // applied, so these internal columns end up hidden in both grids even if the
                // profile made them visible. The Contains checks skip grids that do not have them.
                if (m_DataGridViewNews.Columns.Contains("sKey"))
                {
                    m_DataGridViewNews.Columns["sKey"].Visible = false;
                }
                if (m_DataGridViewNews.Columns.Contains("sNewsType"))
                {
                    m_DataGridViewNews.Columns["sNewsType"].Visible = false;
                }
                if (m_DataGridViewStaticNews.Columns.Contains("sKey"))
                {
                    m_DataGridViewStaticNews.Columns["sKey"].Visible = false;
                }
                if (m_DataGridViewStaticNews.Columns.Contains("sNewsType"))
                {
                    m_DataGridViewStaticNews.Columns["sNewsType"].Visible = false;
                }
                if (m_DataGridViewStaticNews.Columns.Contains("nNoOfAttachment"))
                {
                    m_DataGridViewStaticNews.Columns["nNoOfAttachment"].Visible = false;
                }
                if (m_DataGridViewNews.Columns.Contains("nNoOfAttachment"))
                {
                    m_DataGridViewNews.Columns["nNoOfAttachment"].Visible = false;
                }

                //apply settings for workspace load....
                if (IsLoadFromWorkSpace)
                {
                    // When loading from a workspace, the font is set before the panel height is
                    // copied from the text box, because a single-line text box's height follows
                    // its font. Both grids get the same extra bottom padding, m_nExtraSpacing.
                    this.m_TxtBoxHeading.BackColor = LblBackColor;
                    this.m_TxtBoxHeading.ForeColor = LblForeColor;
                    this.m_TxtBoxHeading.Font = LblFont;
                    this.m_PanelHeading.Height = this.m_TxtBoxHeading.Height;
                    this.m_DataGridViewNews.DefaultCellStyle.Padding = new Padding(0, 0, 0, m_nExtraSpacing);
                    this.m_DataGridViewStaticNews.DefaultCellStyle.Padding = new Padding(0, 0, 0, m_nExtraSpacing);

                }
            }
            catch (Exception aException)
            {
                CErrorLog.WriteLog("CFrmFilteredNewsBuzz", "SetAttributes()", aException.Message, (short)(CTickerPlantErrors.ERROR_0001));
            }
        }
        #endregion set attributes function

        #region m_DataGridViewNews_ColumnDisplayIndexChanged
        /// <summary>
        /// A new CUIColumnInfo is filled from m_DataGridViewNews and replaces m_objColumnInfo as a
        /// whole. Only the live grid's order is captured; the static grid is not read.
        /// </summary>
        private void m_DataGridViewNews_ColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
        {
            //On change of column position it will get the latest postion of the columns and stores it in m_objColumnInfo reference object
            try
            {
                CUIColumnInfo objColumnInfo = new CUIColumnInfo();
                FillColumnProfile(m_DataGridViewNews, ref objColumnInfo);  // get latest column info
                m_objColumnInfo = objColumnInfo;
            }
            catch (Exception aException)
            {
                CErrorLog.WriteLog("CFrmFilteredNewsBuzz", "m_DataGridViewNews_ColumnDisplayIndexChanged()", aException.Message, (short)(CTickerPlantErrors.ERROR_0001));
            }
        }
        #endregion m_DataGridViewNews_ColumnDisplayIndexChanged

        #region m_DataGridViewNews_ColumnWidthChanged
        private void m_DataGridViewNews_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            //get the newly resized width of the column and updates in m_objColumnInfo reference object
            try
            {
                // The width is stored by the column's Index, not its DisplayIndex. It is copied to
                // the static grid's column with the same index only if that column exists and
                // already has a width above 0. If m_objColumnInfo is null or too short, the
                // exception is logged and the static grid is not updated.
                m_objColumnInfo.m_objColumnAttr[e.Column.Index].m_nWidth = e.Column.Width;
                if (m_DataGridViewStaticNews.Columns.Count > 0 && m_DataGridViewStaticNews.Columns.Count > e.Column.Index
                    && m_DataGridViewStaticNews.Columns[e.Column.Index].Width > 0)
                {
                    m_DataGridViewStaticNews.Columns[e.Column.Index].Width = e.Column.Width;
                }
            }
            catch (Exception aException)
            {
                CErrorLog.WriteLog("CFrmFilteredNewsBuzz", "m_DataGridViewNews_ColumnWidthChanged()", aException.Message, (short)(CTickerPlantErrors.ERROR_0001));
            }
        }
        #endregion m_DataGridViewNews_ColumnWidthChanged

        #region m_DataGridViewNews_MouseDown
        /// <summary>
        /// The multi-source menu is closed first, outside the try. A left click clears the static
        /// grid's selected row, so only one grid shows a selection. A right click on a data row
        /// selects its first cell, which selects the whole row under full-row selection, before the
        /// context menu appears. Header or empty-area hits give RowIndex -1 and change nothing.
        /// </summary>
        private void m_DataGridViewNews_MouseDown(object sender, MouseEventArgs e)
        {
            //handles the right click mouse event....open a context menut strip
            m_ContextMenuMultipleSource.AutoClose = true;
            m_ContextMenuMultipleSource.Close();
            try
            {
                this.m_DataGridViewNews.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                if ((e.Button == MouseButtons.Left) && (m_DataGridViewStaticNews.SelectedRows.Count > 0))
                {
                    m_DataGridViewStaticNews.Rows[m_DataGridViewStaticNews.SelectedRows[0].Index].Selected = false;
                }
                if (e.Button == MouseButtons.Right)
                {
                    DataGridView.HitTestInfo objHit = m_DataGridViewNews.HitTest(e.X, e.Y);
                    if (objHit.RowIndex >= 0)
                    {
                        if (m_DataGridViewStaticNews.SelectedRows.Count > 0)
                        {
                            m_DataGridViewStaticNews.Rows[m_DataGridViewStaticNews.SelectedRows[0].Index].Selected = false;
                        }
                        m_DataGridViewNews[0, objHit.RowIndex].Selected = true;
                    }
                }

            }
            catch (Exception aException)
            {
                CErrorLog.WriteLog("CFrmFilteredNewsBuzz", "m_DataGridViewNews_MouseDown()", aException.Message, (short)(CTickerPlantErrors.ERROR_0001));
            }
        }
        #endregion MOuse down event

        #region m_ContextMenuStrip_Opening
        private void m_ContextMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            try
            {
                // The size recorded here is what the right and bottom pane handlers use for the
                // splitter, so it reflects the form size when the menu was last opened.
                m_objWindowTitleSize = this.Size;

                // For the "FrmFilterNewsBuzzProfile" index, the searching-type, save-quick-search
                // and filter-setting items are hidden. Otherwise all three are shown again, so the
                // state is reset on every opening.
                if (m_strIndexName == "FrmFilterNewsBuzzProfile")
                {
                    this.m_MenuItemSearchingType.Visible = false;
                    this.m_menuItemSaveQuickSearch.Visible = false;
                    this.m_MenuItemFilterSetting.Visible = false;
                }
                else
                {
                    this.m_MenuItemSearchingType.Visible = true;
                    this.m_MenuItemFilterSetting.Visible = true;
                    this.m_menuItemSaveQuickSearch.Visible = true;
                }
            }
            catch (Exception a_Exception)
            {
                CErrorLog.WriteLog(CFrmFilteredNewsBuzz.TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ, "m_ContextMenuStrip_Opening()", a_Exception.Message, (short)(CTickerPlantErrors.ERROR_0003));
            }
        }
        #endregion m_ContextMenuStrip_Opening

        #region Textbox Events
        //textbox event change of label text
        private void m_TxtBoxHeading_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // m_strHeading follows every change, including the placeholder text and the
                // clearing done in the KeyDown handler.
                this.m_strHeading = this.m_TxtBoxHeading.Text;
            }
            catch (Exception aException)
            {
                CErrorLog.WriteLog("CFrmFilteredNewsBuzz", "m_TxtBoxHeading_TextChanged()", aException.Message, (short)(CTickerPlantErrors.ERROR_0001));
            }
        }

        //textbox key pressed
        private void m_TxtBoxHeading_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Return moves focus to the news panel, which takes focus off the box so the
                // LostFocus handler can restore the label colours. Any other key pressed while the
                // text is exactly the placeholder, with no trimming, empties the box first, so the
                // typed character replaces it.
                if (e.KeyData == Keys.Return)
                {
                    m_PanelNews.Focus();
                }
                else if (m_TxtBoxHeading.Text == "ENTER HEADING HERE".ToUpper())
                {
                    m_TxtBoxHeading.Text = "";
                }
            }
            catch (Exception aException)
            {
                CErrorLog.WriteLog("CFrmFilteredNewsBuzz", "m_TxtBoxHeading_KeyDown()", aException.Message, (short)(CTickerPlantErrors.ERROR_0001));
            }
        }

        //textbox mouse down event
        private void m_TxtBoxHeading_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                // Here the placeholder check trims the text. Clicking a placeholder selects all of
                // it, and the box switches to menu system colours while it is being edited.
                if (m_TxtBoxHeading.Text.Trim() == "ENTER HEADING HERE".ToUpper())
                {
                    m_TxtBoxHeading.SelectAll();
                }
                this.m_TxtBoxHeading.BackColor = System.Drawing.SystemColors.Menu;
                this.m_TxtBoxHeading.ForeColor = System.Drawing.SystemColors.MenuText;
            }
            catch (Exception aException)
            {
                CErrorLog.WriteLog("CFrmFilteredNewsBuzz", "m_TxtBoxHeading_MouseDown()", aException.Message, (short)(CTickerPlantErrors.ERROR_0001));
            }
        }

        //textbox loses focus
        private void m_TxtBoxHeading_LostFocus(object sender, EventArgs e)
        {
            try
            {
                // Leaving the box restores the colours held in m_objLblBackColor and
                // m_objLblForeColor, undoing the editing colours set on mouse down.
                this.m_TxtBoxHeading.BackColor = this.m_objLblBackColor;
                this.m_TxtBoxHeading.ForeColor = this.m_objLblForeColor;
            }
            catch (Exception aException)
            {
                CErrorLog.WriteLog("CFrmFilteredNewsBuzz", "m_TxtBoxHeading_LostFocus()", aException.Message, (short)(CTickerPlantErrors.ERROR_0001));
            }
        }
        #endregion Textbox Events

        #region Object Copy Cut Events
        private void m_ToolStripMenuItemCopyObject_Click(object sender, EventArgs e)
        {
            //copy button clicked
            try
            {
                // The form passes itself as the object to copy.
                this.fireEventCopyObject(this);
            }
            catch (Exception aException)
            {
                CErrorLog.WriteLog("CFrmFilteredNewsBuzz", "m_MenuItemCopyObject_Click()", aException.Message, (short)(CTickerPlantErrors.ERROR_0001));
            }
        }

        private void m_ToolStripMenuItemCutObject_Click(object sender, EventArgs e)
        {
            //cut button clicked
            try
            {
                // The form passes itself as the object to cut.
                this.fireEventCutObject(this);
            }
            catch (Exception aException)
            {
                CErrorLog.WriteLog("CFrmFilteredNewsBuzz", "m_ToolStripMenuItemCutObject_Click()", aException.Message, (short)(CTickerPlantErrors.ERROR_0001));
            }
        }
        #endregion Object Copy Cut Events

        #region m_MenuItemHighlightFlashNews_CheckedChanged
        private void m_MenuItemHighlightFlashNews_CheckedChanged(object sender, EventArgs e)
        {
            //assigns the boolean variable based on the menu item checked property
            try
            {
                // m_bIsHighlightFlashNews simply mirrors the menu item's Checked state every time
                // it changes.
                if (m_MenuItemHighlightFlashNews.Checked == true)
                {
                    m_bIsHighlightFlashNews = true;
                }
                else
                {
                    m_bIsHighlightFlashNews = false;
                }
            }
            catch (Exception aException)
            {
                CErrorLog.WriteLog("CFrmFilteredNewsBuzz", "m_MenuItemHighlightFlashNews_CheckedChanged()", aException.Message, (short)(CTickerPlantErrors.ERROR_0001));
            }
        }
        #endregion m_MenuItemHighlightFlashNews_CheckedChanged

        #region m_ToolStripMenuItemRightPane_Click
        private void m_ToolStripMenuItemRightPane_Click(object sender, EventArgs e)
        {
            //visible the right pane and update the divider position of the split container
            try
            {
                // The three pane items behave like a radio group: each handler checks its own item
                // and clears the other two. Orientation is set before SplitterDistance because the
                // distance is measured along the new axis. With a recorded width of 1000, the list
                // gets 600 pixels; 0.6 × 1001 = 600.6 rounds to 601. Clearing Panel2Collapsed
                // brings the pane back after Off.
                this.m_ToolStripMenuItemRightPane.Checked = true;
                this.m_ToolStripMenuItemBottomPane.Checked = false;
                this.m_ToolStripMenuItemOffPane.Checked = false;
                this.m_objReadingPane = ReadingPane.RIGHT;
                this.m_SplitContainerNews.Orientation = System.Windows.Forms.Orientation.Vertical; ;
                this.m_SplitContainerNews.SplitterDistance = Convert.ToInt32((0.60) * m_objWindowTitleSize.Width);
                m_SplitContainerNews.Panel2Collapsed = false;
                this.m_DataGridViewNews_SelectionChanged(null, null);
            }
            catch (Exception aException)
            {
                CErrorLog.WriteLog("CFrmFilteredNewsBuzz", "m_ToolStripMenuItemRightPane_Click()", aException.Message, (short)(CTickerPlantErrors.ERROR_0001));
            }
        }
        #endregion m_ToolStripMenuItemRightPane_Click

        #region m_ToolStripMenuItemBottomPane_Click
        private void m_ToolStripMenuItemBottomPane_Click(object sender, EventArgs e)
        {
            //visible the bottom pane and update the divider position of the split container
            try
            {
                // Horizontal orientation stacks the panels, so the distance is 60% of the recorded
                // height. For example, a height of 500 gives 300 pixels for the list.
                this.m_ToolStripMenuItemBottomPane.Checked = true;
                this.m_ToolStripMenuItemRightPane.Checked = false;
                this.m_ToolStripMenuItemOffPane.Checked = false;
                this.m_objReadingPane = ReadingPane.BOTTOM;
                this.m_SplitContainerNews.Orientation = System.Windows.Forms.Orientation.Horizontal;
                this.m_SplitContainerNews.SplitterDistance = Convert.ToInt32((0.60) * m_objWindowTitleSize.Height);
                m_SplitContainerNews.Panel2Collapsed = false;
                this.m_DataGridViewNews_SelectionChanged(null, null);
            }
            catch (Exception aException)
            {
                CErrorLog.WriteLog("CFrmFilteredNewsBuzz", "m_ToolStripMenuItemBottomPane_Click()", aException.Message, (short)(CTickerPlantErrors.ERROR_0001));
            }
        }
        #endregion m_ToolStripMenuItemBottomPane_Click

        #region m_ToolStripMenuItemOffPane_Click
        private void m_ToolStripMenuItemOffPane_Click(object sender, EventArgs e)
        {
            //hide the reading pane by collapsing the second panel of the split container
            try
            {
                // Off only collapses the second panel and leaves orientation and splitter distance
                // as they were. Choosing Right or Bottom later recalculates both.
                this.m_ToolStripMenuItemOffPane.Checked = true;
                this.m_ToolStripMenuItemRightPane.Checked = false;
                this.m_ToolStripMenuItemBottomPane.Checked = false;
                this.m_objReadingPane = ReadingPane.OFF;
                m_SplitContainerNews.Panel2Collapsed = true;
            }
            catch (Exception aException)
            {
                CErrorLog.WriteLog("CFrmFilteredNewsBuzz", "m_ToolStripMenuItemOffPane_Click()", aException.Message, (short)(CTickerPlantErrors.ERROR_0001));
            }

        }
        #endregion m_ToolStripMenuItemOffPane_Click

        #region m_SplitContainerNews_SplitterMoved
        private void m_SplitContainerNews_SplitterMoved(object sender, SplitterEventArgs e)
        {
            //stores the splitter distance unless loading from workspace
            if (!IsLoadFromWorkSpace)
            {
                // m_nSplitterDistance holds the last distance set while not loading from a
                // workspace.
                this.m_nSplitterDistance = m_SplitContainerNews.SplitterDistance;
            }
        }
        #endregion m_SplitContainerNews_SplitterMoved

        #region m_DataGridViewNews_SelectionChanged
        private void m_DataGridViewNews_SelectionChanged(object sender, EventArgs e)
        {
        }
        #endregion m_DataGridViewNews_SelectionChanged
    }
}
