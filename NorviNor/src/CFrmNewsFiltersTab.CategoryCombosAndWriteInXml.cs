/*
 * Fills the AgriWatch sub-category and BSE news category combo boxes from XML lookup files, and
 * writes a news filter profile built from the form's controls into the filter XML file. Each combo
 * filler puts an ALL row first so the user can pick no restriction. WriteInXml later reads those
 * combos' SelectedValue to store the chosen category. WriteInXml loads the filter file, finds or
 * creates the section for the current m_strNewsSource, and adds a new filter element or replaces
 * an existing one. It then attaches the shared date, popup, search, font and color settings, saves
 * the file and raises the form's filter events. All three methods catch exceptions and log them
 * through CErrorLog rather than passing them to the caller.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.IO;
using System.Xml;
using FennoRel;
using TickerPlant_Common;
namespace NorviNor
{
    public partial class CFrmNewsFiltersTab : System.Windows.Forms.Form
	{
        #region "Private Methods"

        /// <summary>
        /// Binds m_ComboAgriSubCategory to the sub-categories of one AgriWatch category, read from
        /// m_strAgriNewsSubCategoryFilePath, with an ALL entry first. It returns 0 in every case,
        /// including failures, which are only logged, so a caller cannot tell from the result
        /// whether the combo changed.
        /// </summary>
        private short FillComboAgriwatchSubCategory(string f_strCategoryId)
        {
            try
            {
                DataSet dsTemp = new DataSet();
                DataTable dt = null;
                // For a real category the list comes from the file. For "ALL" no file is read,
                // because every sub-category is meant, so a one-row table holding only ALL is
                // built instead.
                if (f_strCategoryId != "ALL")
                {
                    // When the file is missing or holds no table, dt stays null and the combo
                    // keeps whatever data source it had before.
                    if (File.Exists(m_strAgriNewsSubCategoryFilePath))
                    {
                        dsTemp.ReadXml(m_strAgriNewsSubCategoryFilePath);
                        if (dsTemp.Tables.Count > 0)
                        {
                            dt = dsTemp.Tables[0];
                            DataView dv = dt.DefaultView;
                            // The filter keeps only rows whose sCategory equals the given id; for
                            // example, id 5 keeps the rows with sCategory '5'. ToTable then copies
                            // those rows into a new table, so the ALL row below goes into that
                            // copy and not into the table read from the file.
                            dv.RowFilter = "sCategory='" + f_strCategoryId + "'";
                            dt = dv.ToTable();
                            // The ALL row is inserted at index 0 so it is the first item in the
                            // list.
                            DataRow drAll = dt.NewRow();
                            drAll["sSubCategory"] = "ALL";
                            drAll["sCategory"] = "ALL";
                            dt.Rows.InsertAt(drAll, 0);
                        }
                    }
                }
                else
                {
                    dt = new DataTable();
                    // Columns added without a type are string columns, so the -1 put in sCategory
                    // below is stored as the text "-1". The column names match the file's table,
                    // so the same DisplayMember and ValueMember work for either branch.
                    dt.Columns.Add("sSubCategory");
                    dt.Columns.Add("sCategory");
                    DataRow drAll = dt.NewRow();
                    drAll["sSubCategory"] = "ALL";
                    drAll["sCategory"] = -1;
                    dt.Rows.InsertAt(drAll, 0);
                }

                if (dt != null)
                {
                    // ValueMember is sSubCategory rather than sCategory, so SelectedValue gives
                    // the sub-category name, "ALL" for the first row. WriteInXml stores that name
                    // as the SubCategory attribute.
                    m_ComboAgriSubCategory.DataSource = dt;
                    m_ComboAgriSubCategory.DisplayMember = "sSubCategory";
                    m_ComboAgriSubCategory.ValueMember = "sSubCategory";
                }

            }
            catch (Exception objError)
            {
                // Errors such as an unreadable file are logged at level 3 and swallowed, and the
                // method still returns 0.
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_NEWS_FILTER_TAB, "FillComboAgriWatchSubCategory()", objError.Message, 3);
            }
            return 0;
        }

        /// <summary>
        /// Binds m_ComboBSENEWSCategory to the BSE news categories read from
        /// m_strBSENewsCategoryFilePath, preceded by an ALL row whose id is -1. If the file is
        /// missing or contains no table, the combo is left as it was. The return value is 0 in
        /// every case.
        /// </summary>
        private short FillComboBSENewsCategory()
        {
            try
            {
                DataSet dsTemp = new DataSet();
                if (File.Exists(m_strBSENewsCategoryFilePath))
                {
                    dsTemp.ReadXml(m_strBSENewsCategoryFilePath);
                    if (dsTemp.Tables.Count > 0)
                    {
                        // The ALL row uses -1 as its id, so WriteInXml stores Category="-1" when
                        // no particular category is chosen. The file's table needs nCategoryId and
                        // sCateGoryName columns; otherwise setting these fields throws, and the
                        // error is only logged.
                        DataRow drAll = dsTemp.Tables[0].NewRow();
                        drAll["nCategoryId"] = -1;
                        drAll["sCateGoryName"] = "ALL";
                        dsTemp.Tables[0].Rows.InsertAt(drAll, 0);
                        // AcceptChanges marks the inserted row as unchanged, so the bound table
                        // carries no pending row edits.
                        dsTemp.AcceptChanges();
                        // The combo shows sCateGoryName while SelectedValue returns nCategoryId,
                        // which is the value WriteInXml later writes.
                        m_ComboBSENEWSCategory.DataSource = dsTemp.Tables[0];
                        m_ComboBSENEWSCategory.DisplayMember = "sCateGoryName";
                        m_ComboBSENEWSCategory.ValueMember = "nCategoryId";
                    }
                }
            }
            catch (Exception objError)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_NEWS_FILTER_TAB, "FillComboBSENewsCategory()", objError.Message, 3);
            }
            return 0;
        }
        
        //write in xml filter
        private short WriteInXml(short f_nFilterModifyFlag)
        {
            // A flag of 0 adds a filter named by m_TxtBoxFilterName; any other value replaces the
            // existing filter named m_strFilterName. Returns 0 after a save, and also 0 when the
            // filter file does not exist, in which case nothing is written. Returns -1 when the
            // name already exists in add mode or when any step throws.
            try
            {
                string l_strName = "";
                // A fresh document replaces the one from any earlier call, so m_objXmldoc holds
                // only the file as read now plus this edit.
                m_objXmldoc = new XmlDocument();
                if (!File.Exists(m_strNewsFilterFilePath))
                {
                    return 0;
                }
                // The whole file is read as text and parsed. A malformed file throws, which ends
                // in the -1 path before anything is saved.
                m_objXmldoc.LoadXml(File.ReadAllText(m_strNewsFilterFilePath));

                // Each source section is looked up among, and later attached directly under, this
                // root element.
                XmlElement l_xml_DocElement = m_objXmldoc.DocumentElement;
                
                XmlNode l_xml_MainNewsFilterNode = null;
                XmlNode l_xml_FilterNewsFilterNode = null;
                XmlAttribute l_xml_Attribute;
                // Each source has its own section element under the document root: ALL becomes
                // AllNews, DowJones becomes DJNews, TickerNews becomes NorviNor, Moneylife becomes
                // TPContentsNews, PTI becomes PTINews, AgriWatch becomes AgriWatchNews, BSE
                // becomes BSENews and CMOTS becomes CMOTSNews. For a source not in this list, the
                // filter node stays null and the attribute code after the switch throws, which is
                // logged and returns -1.
                switch (m_strNewsSource)
                {
                    // Every case follows the same pattern: find the source section or create a
                    // detached one, then check or remove the filter by name, then build a fresh
                    // filter element and fill in the source's own attributes.
                    case "ALL":

                        string l_strRootNodeName = "AllNews";
                        XmlNodeList l_xml_NodeList = l_xml_DocElement.GetElementsByTagName(l_strRootNodeName);
                        // GetElementsByTagName counts matches at any depth, while SelectSingleNode
                        // below looks only at direct children of the root. A section created here
                        // is not part of the document until the AppendChild after the switch.
                        if (l_xml_NodeList.Count == 0)
                        {
                            l_xml_MainNewsFilterNode = m_objXmldoc.CreateNode(XmlNodeType.Element, l_strRootNodeName, "");
                        }
                        else
                        {
                            l_xml_MainNewsFilterNode = l_xml_DocElement.SelectSingleNode(l_strRootNodeName);
                        }

                        // In add mode the filter name serves both as an XPath step and as an
                        // element name. A name that is not a valid XML name therefore makes the
                        // lookup or CreateNode throw, and the method returns -1.
                        if (f_nFilterModifyFlag == 0)
                        {
                            l_strName = m_TxtBoxFilterName.Text;

                            l_xml_FilterNewsFilterNode = l_xml_MainNewsFilterNode.SelectSingleNode(l_strName);

                            if (l_xml_FilterNewsFilterNode != null)
                            {
                                // A duplicate name stops the method before the document or file is
                                // changed, returning -1 after the message.
                                CTopMostMessageBox.Show("This Filter already exists");
                                return -1;
                            }
                        }
                        else
                        {
                            l_strName = m_strFilterName;

                            l_xml_FilterNewsFilterNode = l_xml_MainNewsFilterNode.SelectSingleNode(l_strName);
                            // In modify mode the old element is removed and a new one with the
                            // same name is built below. Any attribute not written again is dropped
                            // rather than carried over from the old filter.
                            l_xml_MainNewsFilterNode.RemoveChild(l_xml_FilterNewsFilterNode);
                        }

                        l_xml_FilterNewsFilterNode = m_objXmldoc.CreateNode(XmlNodeType.Element, l_strName, "");
                        l_xml_Attribute = m_objXmldoc.CreateAttribute("Category");
                        // The category text is stored exactly as typed in the text box, with no
                        // splitting or checking.
                        l_xml_Attribute.Value = Convert.ToString(m_TxtBoxAllNewsCategories.Text);
                        l_xml_FilterNewsFilterNode.Attributes.Append(l_xml_Attribute);

                        break;

                    case "DowJones":

                        string l_strDowJonesRootNodeName = "DJNews";
                        XmlNodeList l_xml_DowjonesNodeList = l_xml_DocElement.GetElementsByTagName(l_strDowJonesRootNodeName);
                        if (l_xml_DowjonesNodeList.Count == 0)
                        {
                            l_xml_MainNewsFilterNode = m_objXmldoc.CreateNode(XmlNodeType.Element, l_strDowJonesRootNodeName, "");
                        }
                        else
                        {
                            l_xml_MainNewsFilterNode = l_xml_DocElement.SelectSingleNode(l_strDowJonesRootNodeName);
                        }

                        if (f_nFilterModifyFlag == 0)
                        {
                            l_strName = m_TxtBoxFilterName.Text;

                            l_xml_FilterNewsFilterNode = l_xml_MainNewsFilterNode.SelectSingleNode(l_strName);

                            if (l_xml_FilterNewsFilterNode != null)
                            {
                                CTopMostMessageBox.Show("This Filter already exists");
                                return -1;
                            }
                        }
                        else
                        {
                            l_strName = m_strFilterName;

                            l_xml_FilterNewsFilterNode = l_xml_MainNewsFilterNode.SelectSingleNode(l_strName);
                            l_xml_MainNewsFilterNode.RemoveChild(l_xml_FilterNewsFilterNode);
                        }

                        l_xml_FilterNewsFilterNode = m_objXmldoc.CreateNode(XmlNodeType.Element, l_strName, "");
                        l_xml_Attribute = m_objXmldoc.CreateAttribute("NewsType");
                        // NewsType takes the selected item's text, while the other Dow Jones
                        // attributes take SelectedValue. If a combo has no selection, the ToString
                        // call throws, which is logged and returns -1 with nothing saved.
                        l_xml_Attribute.Value = m_ComboDJNewsType.SelectedItem.ToString();
                        l_xml_FilterNewsFilterNode.Attributes.Append(l_xml_Attribute);
                        
                        l_xml_Attribute = m_objXmldoc.CreateAttribute("IndustryCode");
                        l_xml_Attribute.Value = m_ComboDJIndustryCode.SelectedValue.ToString();
                        l_xml_FilterNewsFilterNode.Attributes.Append(l_xml_Attribute);

                        l_xml_Attribute = m_objXmldoc.CreateAttribute("NewsSubjectCategory");
                        l_xml_Attribute.Value = m_ComboDJNewsSubjectCategory.SelectedValue.ToString();
                        l_xml_FilterNewsFilterNode.Attributes.Append(l_xml_Attribute);

                        l_xml_Attribute = m_objXmldoc.CreateAttribute("StatisticCode");
                        l_xml_Attribute.Value = m_ComboDJStatisticCode.SelectedValue.ToString();
                        l_xml_FilterNewsFilterNode.Attributes.Append(l_xml_Attribute);

                        l_xml_Attribute = m_objXmldoc.CreateAttribute("RegionCode");
                        l_xml_Attribute.Value = m_ComboDJRegion.SelectedValue.ToString();
                        l_xml_FilterNewsFilterNode.Attributes.Append(l_xml_Attribute);
                        
                        l_xml_Attribute = m_objXmldoc.CreateAttribute("NewsSubjectCode");
                        l_xml_Attribute.Value = m_ComboDJNewsSubjectCode.SelectedValue.ToString();
                        l_xml_FilterNewsFilterNode.Attributes.Append(l_xml_Attribute);

                        l_xml_Attribute = m_objXmldoc.CreateAttribute("CompanyCode");
                        l_xml_Attribute.Value = m_ComboDJNewsCompanyCode.SelectedValue.ToString();
                        l_xml_FilterNewsFilterNode.Attributes.Append(l_xml_Attribute);
                        break;

                    case "TickerNews":

                        string l_strTickerNewsRootNodeName = "NorviNor";
                        XmlNodeList l_xml_TickerNodeList = l_xml_DocElement.GetElementsByTagName(l_strTickerNewsRootNodeName);
                        if (l_xml_TickerNodeList.Count == 0)
                        {
                            l_xml_MainNewsFilterNode = m_objXmldoc.CreateNode(XmlNodeType.Element, l_strTickerNewsRootNodeName, "");
                        }
                        else
                        {
                            l_xml_MainNewsFilterNode = l_xml_DocElement.SelectSingleNode(l_strTickerNewsRootNodeName);
                        }

                        if (f_nFilterModifyFlag == 0)
                        {
                            l_strName = m_TxtBoxFilterName.Text;

                            l_xml_FilterNewsFilterNode = l_xml_MainNewsFilterNode.SelectSingleNode(l_strName);

                            if (l_xml_FilterNewsFilterNode != null)
                            {
                                CTopMostMessageBox.Show("This Filter already exists");
                                return -1;
                            }
                        }
                        else
                        {
                            l_strName = m_strFilterName;

                            l_xml_FilterNewsFilterNode = l_xml_MainNewsFilterNode.SelectSingleNode(l_strName);
                            l_xml_MainNewsFilterNode.RemoveChild(l_xml_FilterNewsFilterNode);
                        }

                        l_xml_FilterNewsFilterNode = m_objXmldoc.CreateNode(XmlNodeType.Element, l_strName, "");

                        l_xml_Attribute = m_objXmldoc.CreateAttribute("NewsType");
                        // Convert.ToString turns a null SelectedValue into an empty string, so
                        // NewsType alone can be stored empty. The other Ticker combos below throw
                        // when nothing is selected.
                        l_xml_Attribute.Value = Convert.ToString(m_ComboBoxNewsType.SelectedValue);
                        l_xml_FilterNewsFilterNode.Attributes.Append(l_xml_Attribute);

                        l_xml_Attribute = m_objXmldoc.CreateAttribute("Company");
                        l_xml_Attribute.Value = m_ComboTickerCompany.SelectedValue.ToString();
                        l_xml_FilterNewsFilterNode.Attributes.Append(l_xml_Attribute);

                        l_xml_Attribute = m_objXmldoc.CreateAttribute("Category");
                        l_xml_Attribute.Value = Convert.ToString(m_TxtBoxCategoryDetails.Text);
                        l_xml_FilterNewsFilterNode.Attributes.Append(l_xml_Attribute);

                        l_xml_Attribute = m_objXmldoc.CreateAttribute("SectorCode");
                        l_xml_Attribute.Value = m_ComboTickerSectorCode.SelectedValue.ToString();
                        l_xml_FilterNewsFilterNode.Attributes.Append(l_xml_Attribute);

                        l_xml_Attribute = m_objXmldoc.CreateAttribute("HouseCode");
                        l_xml_Attribute.Value = m_ComboTickerHouseCode.SelectedValue.ToString();
                        l_xml_FilterNewsFilterNode.Attributes.Append(l_xml_Attribute);

                        l_xml_Attribute = m_objXmldoc.CreateAttribute("SchemeCode");
                        // SchemeCode is filled from the fixed story number box. A blank or
                        // whitespace-only box stores "-1"; otherwise the untrimmed text is stored,
                        // so " 42" stays " 42".
                        if (m_TextBoxFixedStoryNumber.Text.Trim() != "")
                        {
                            l_xml_Attribute.Value = m_TextBoxFixedStoryNumber.Text;
                        }
                        else
                        {
                            l_xml_Attribute.Value = "-1";
                        }                        
                        l_xml_FilterNewsFilterNode.Attributes.Append(l_xml_Attribute);

                        l_xml_Attribute = m_objXmldoc.CreateAttribute("StateCode");
                        l_xml_Attribute.Value = m_ComboTickerStateCode.SelectedValue.ToString();
                        l_xml_FilterNewsFilterNode.Attributes.Append(l_xml_Attribute);

                        break;

                    case "Moneylife":

                        string l_strMoneylifeRootNodeName = "TPContentsNews";
                        XmlNodeList l_xml_MoneylifeNodeList = l_xml_DocElement.GetElementsByTagName(l_strMoneylifeRootNodeName);
                        if (l_xml_MoneylifeNodeList.Count == 0)
                        {
                            l_xml_MainNewsFilterNode = m_objXmldoc.CreateNode(XmlNodeType.Element, l_strMoneylifeRootNodeName, "");
                        }
                        else
                        {
                            l_xml_MainNewsFilterNode = l_xml_DocElement.SelectSingleNode(l_strMoneylifeRootNodeName);
                        }

                        if (f_nFilterModifyFlag == 0)
                        {
                            l_strName = m_TxtBoxFilterName.Text;

                            l_xml_FilterNewsFilterNode = l_xml_MainNewsFilterNode.SelectSingleNode(l_strName);

                            if (l_xml_FilterNewsFilterNode != null)
                            {
                                CTopMostMessageBox.Show("This Filter already exists");
                                return -1;
                            }
                        }
                        else
                        {
                            l_strName = m_strFilterName;

                            l_xml_FilterNewsFilterNode = l_xml_MainNewsFilterNode.SelectSingleNode(l_strName);
                            l_xml_MainNewsFilterNode.RemoveChild(l_xml_FilterNewsFilterNode);
                        }

                        l_xml_FilterNewsFilterNode = m_objXmldoc.CreateNode(XmlNodeType.Element, l_strName, "");
                        l_xml_Attribute = m_objXmldoc.CreateAttribute("Category");
                        // Moneylife filters keep the raw text of their own category box as the
                        // single source-specific attribute.
                        l_xml_Attribute.Value = Convert.ToString(m_TxtBoxMoneyLifeCategories.Text);
                        l_xml_FilterNewsFilterNode.Attributes.Append(l_xml_Attribute);

                        break;

                    case "PTI":

                        string l_strPTIRootNodeName = "PTINews";
                        XmlNodeList l_xml_PTINodeList = l_xml_DocElement.GetElementsByTagName(l_strPTIRootNodeName);
                        if (l_xml_PTINodeList.Count == 0)
                        {
                            l_xml_MainNewsFilterNode = m_objXmldoc.CreateNode(XmlNodeType.Element, l_strPTIRootNodeName, "");
                        }
                        else
                        {
                            l_xml_MainNewsFilterNode = l_xml_DocElement.SelectSingleNode(l_strPTIRootNodeName);
                        }

                        if (f_nFilterModifyFlag == 0)
                        {
                            l_strName = m_TxtBoxFilterName.Text;

                            l_xml_FilterNewsFilterNode = l_xml_MainNewsFilterNode.SelectSingleNode(l_strName);

                            if (l_xml_FilterNewsFilterNode != null)
                            {
                                CTopMostMessageBox.Show("This Filter already exists");
                                return -1;
                            }
                        }
                        else
                        {
                            l_strName = m_strFilterName;

                            l_xml_FilterNewsFilterNode = l_xml_MainNewsFilterNode.SelectSingleNode(l_strName);
                            l_xml_MainNewsFilterNode.RemoveChild(l_xml_FilterNewsFilterNode);
                        }

                        l_xml_FilterNewsFilterNode = m_objXmldoc.CreateNode(XmlNodeType.Element, l_strName, "");

                        l_xml_Attribute = m_objXmldoc.CreateAttribute("Category");
                        // PTI stores one Category value taken from the combo's SelectedValue,
                        // which throws if nothing is selected.
                        l_xml_Attribute.Value = m_ComboPTICategory.SelectedValue.ToString();
                        l_xml_FilterNewsFilterNode.Attributes.Append(l_xml_Attribute);

                        break;

                    case "AgriWatch":

                        string l_strAgriWatchRootNodeName = "AgriWatchNews";
                        XmlNodeList l_xml_AgriWatchNodeList = l_xml_DocElement.GetElementsByTagName(l_strAgriWatchRootNodeName);
                        if (l_xml_AgriWatchNodeList.Count == 0)
                        {
                            l_xml_MainNewsFilterNode = m_objXmldoc.CreateNode(XmlNodeType.Element, l_strAgriWatchRootNodeName, "");
                        }
                        else
                        {
                            l_xml_MainNewsFilterNode = l_xml_DocElement.SelectSingleNode(l_strAgriWatchRootNodeName);
                        }

                        if (f_nFilterModifyFlag == 0)
                        {
                            l_strName = m_TxtBoxFilterName.Text;

                            l_xml_FilterNewsFilterNode = l_xml_MainNewsFilterNode.SelectSingleNode(l_strName);

                            if (l_xml_FilterNewsFilterNode != null)
                            {
                                CTopMostMessageBox.Show("This Filter already exists");
                                return -1;
                            }
                        }
                        else
                        {
                            l_strName = m_strFilterName;

                            l_xml_FilterNewsFilterNode = l_xml_MainNewsFilterNode.SelectSingleNode(l_strName);
                            l_xml_MainNewsFilterNode.RemoveChild(l_xml_FilterNewsFilterNode);
                        }

                        l_xml_FilterNewsFilterNode = m_objXmldoc.CreateNode(XmlNodeType.Element, l_strName, "");

                        l_xml_Attribute = m_objXmldoc.CreateAttribute("Category");
                        // Category and SubCategory come from two separate combos. SubCategory is
                        // the name bound by FillComboAgriwatchSubCategory, which is "ALL" when the
                        // filter is not restricted.
                        l_xml_Attribute.Value = m_ComboAgriCategory.SelectedValue.ToString();
                        l_xml_FilterNewsFilterNode.Attributes.Append(l_xml_Attribute);

                        l_xml_Attribute = m_objXmldoc.CreateAttribute("SubCategory");
                        l_xml_Attribute.Value = m_ComboAgriSubCategory.SelectedValue.ToString();
                        l_xml_FilterNewsFilterNode.Attributes.Append(l_xml_Attribute);
                        break;

                    case "BSE":

                        string l_strBseNewsRootNodeName = "BSENews";
                        XmlNodeList l_xml_BseNewsNodeList = l_xml_DocElement.GetElementsByTagName(l_strBseNewsRootNodeName);
                        if (l_xml_BseNewsNodeList.Count == 0)
                        {
                            l_xml_MainNewsFilterNode = m_objXmldoc.CreateNode(XmlNodeType.Element, l_strBseNewsRootNodeName, "");
                        }
                        else
                        {
                            l_xml_MainNewsFilterNode = l_xml_DocElement.SelectSingleNode(l_strBseNewsRootNodeName);
                        }

                        if (f_nFilterModifyFlag == 0)
                        {
                            l_strName = m_TxtBoxFilterName.Text;

                            l_xml_FilterNewsFilterNode = l_xml_MainNewsFilterNode.SelectSingleNode(l_strName);

                            if (l_xml_FilterNewsFilterNode != null)
                            {
                                CTopMostMessageBox.Show("This Filter already exists");
                                return -1;
                            }
                        }
                        else
                        {
                            l_strName = m_strFilterName;

                            l_xml_FilterNewsFilterNode = l_xml_MainNewsFilterNode.SelectSingleNode(l_strName);
                            l_xml_MainNewsFilterNode.RemoveChild(l_xml_FilterNewsFilterNode);
                        }

                        l_xml_FilterNewsFilterNode = m_objXmldoc.CreateNode(XmlNodeType.Element, l_strName, "");
                        l_xml_Attribute = m_objXmldoc.CreateAttribute("Category");
                        // With the ALL row from FillComboBSENewsCategory selected, this writes
                        // "-1".
                        l_xml_Attribute.Value = m_ComboBSENEWSCategory.SelectedValue.ToString();
                        l_xml_FilterNewsFilterNode.Attributes.Append(l_xml_Attribute);
                        break;
                        case "CMOTS":

                        string l_strCMOTSRootNodeName = "CMOTSNews";
                        XmlNodeList l_xml_DowjonesNodeList_CMOTS = l_xml_DocElement.GetElementsByTagName(l_strCMOTSRootNodeName);
                        if (l_xml_DowjonesNodeList_CMOTS.Count == 0)
                        {
                            l_xml_MainNewsFilterNode = m_objXmldoc.CreateNode(XmlNodeType.Element, l_strCMOTSRootNodeName, "");
                        }
                        else
                        {
                            l_xml_MainNewsFilterNode = l_xml_DocElement.SelectSingleNode(l_strCMOTSRootNodeName);
                        }

                        if (f_nFilterModifyFlag == 0)
                        {
                            l_strName = m_TxtBoxFilterName.Text;

                            l_xml_FilterNewsFilterNode = l_xml_MainNewsFilterNode.SelectSingleNode(l_strName);

                            if (l_xml_FilterNewsFilterNode != null)
                            {
                                CTopMostMessageBox.Show("This Filter already exists");
                                return -1;
                            }
                          
                            // Unlike the other cases, CMOTS creates the new element inside each
                            // branch, but the result is the same: an empty element named after the
                            // filter.
                            l_xml_FilterNewsFilterNode = m_objXmldoc.CreateNode(XmlNodeType.Element, l_strName, "");
                        }
                        else
                        {
                            l_strName = m_strFilterName;

                            l_xml_FilterNewsFilterNode = l_xml_MainNewsFilterNode.SelectSingleNode(l_strName);
                            l_xml_MainNewsFilterNode.RemoveChild(l_xml_FilterNewsFilterNode);

                            l_xml_FilterNewsFilterNode = m_objXmldoc.CreateNode(XmlNodeType.Element, l_strName, "");
                        }

                                                            
                        l_xml_Attribute = m_objXmldoc.CreateAttribute("Category");
                        // CMOTS filters take their Category from m_TxtBoxAllNewsCategories, the
                        // same text box the ALL case reads.
                        l_xml_Attribute.Value = Convert.ToString(m_TxtBoxAllNewsCategories.Text);
                        l_xml_FilterNewsFilterNode.Attributes.Append(l_xml_Attribute);

                        break;

                }
                //set date options
                if (m_RdBtnSelectPeriod.Checked)
                {
                    // The settings from here on apply to whichever filter element the switch
                    // produced. SelectPeriod holds either the chosen period's item text or a
                    // pipe-joined date range.
                    l_xml_Attribute = m_objXmldoc.CreateAttribute("SelectPeriod");
                    l_xml_Attribute.Value = m_ComboSelectPeriod.SelectedItem.ToString();
                    l_xml_FilterNewsFilterNode.Attributes.Append(l_xml_Attribute);
                }
                else
                {
                    l_xml_Attribute = m_objXmldoc.CreateAttribute("SelectPeriod");
                    // For example, a from box holding A and a to box holding B give
                    // "FromToDateNews|A|B". The date texts are copied as typed, with no parsing or
                    // checking.
                    string l_strSelectPeriod = "FromToDateNews";
                    l_strSelectPeriod += '|';
                    l_strSelectPeriod += m_TxtBoxFromDate.Text;
                    l_strSelectPeriod += '|';
                    l_strSelectPeriod += m_TxtBoxToDate.Text;

                    l_xml_Attribute.Value = l_strSelectPeriod;
                    l_xml_FilterNewsFilterNode.Attributes.Append(l_xml_Attribute);
                }

                l_xml_Attribute = m_objXmldoc.CreateAttribute("PopUp");
                // bool.ToString writes "True" or "False".
                l_xml_Attribute.Value = m_ChkBoxShowPopUp.Checked.ToString();
                l_xml_FilterNewsFilterNode.Attributes.Append(l_xml_Attribute);

                // Search is written only when the box is not empty, so an absent attribute means
                // no search text. Whitespace-only text is still written.
                if (m_TxtBoxSearch.Text != "")
                {
                    l_xml_Attribute = m_objXmldoc.CreateAttribute("Search");
                    l_xml_Attribute.Value = m_TxtBoxSearch.Text;
                    l_xml_FilterNewsFilterNode.Attributes.Append(l_xml_Attribute);
                }

                //font settings save
                XmlNode l_xml_FilterSettings_Fonts = m_objXmldoc.CreateNode(XmlNodeType.Element, "FontSettings", "");

                // Font and color settings go on a FontSettings child element of the filter, not on
                // the filter element itself.
                l_xml_Attribute = m_objXmldoc.CreateAttribute("FontName");
                l_xml_Attribute.Value = m_ComboFontName.SelectedItem.ToString();
                l_xml_FilterSettings_Fonts.Attributes.Append(l_xml_Attribute);

                l_xml_Attribute = m_objXmldoc.CreateAttribute("FontSize");
                // FontSize is the up-down control's text, so it is stored as displayed rather than
                // as a parsed number.
                l_xml_Attribute.Value = m_DomainUpDownFontSize.Text;
                l_xml_FilterSettings_Fonts.Attributes.Append(l_xml_Attribute);

                l_xml_Attribute = m_objXmldoc.CreateAttribute("Bold");
                l_xml_Attribute.Value = m_ChkBoxFontBold.Checked.ToString();
                l_xml_FilterSettings_Fonts.Attributes.Append(l_xml_Attribute);

                //color settings save
                l_xml_Attribute = m_objXmldoc.CreateAttribute("HeadlineEvenRow");
                // Colors are saved as the signed 32-bit ARGB value in decimal. Opaque white gives
                // -1 and opaque black gives -16777216, so a reader must parse them as signed
                // integers.
                l_xml_Attribute.Value = m_BtnNewsHeadlineEvenColor.BackColor.ToArgb().ToString();
                l_xml_FilterSettings_Fonts.Attributes.Append(l_xml_Attribute);

                l_xml_Attribute = m_objXmldoc.CreateAttribute("HeadlineOddRow");
                l_xml_Attribute.Value = m_BtnNewsHeadlineOddColor.BackColor.ToArgb().ToString();
                l_xml_FilterSettings_Fonts.Attributes.Append(l_xml_Attribute);

                l_xml_Attribute = m_objXmldoc.CreateAttribute("BackgroundEvenRow");
                l_xml_Attribute.Value = m_BtnNewsBackgroundEvenColor.BackColor.ToArgb().ToString();
                l_xml_FilterSettings_Fonts.Attributes.Append(l_xml_Attribute);

                l_xml_Attribute = m_objXmldoc.CreateAttribute("BackgroundOddRow");
                l_xml_Attribute.Value = m_BtnNewsBackgroundOddColor.BackColor.ToArgb().ToString();
                l_xml_FilterSettings_Fonts.Attributes.Append(l_xml_Attribute);

                //Append color attributes for flash news under font settings node
                l_xml_Attribute = m_objXmldoc.CreateAttribute("FlashNewsForeColor");
                // The flash and special news colors use the same ARGB encoding and share the same
                // FontSettings element.
                l_xml_Attribute.Value = m_BtnFlashNewsFontColor.BackColor.ToArgb().ToString();
                l_xml_FilterSettings_Fonts.Attributes.Append(l_xml_Attribute);

                l_xml_Attribute = m_objXmldoc.CreateAttribute("FlashNewsBackColor");
                l_xml_Attribute.Value = m_BtnFlashNewsBackColor.BackColor.ToArgb().ToString();
                l_xml_FilterSettings_Fonts.Attributes.Append(l_xml_Attribute);

                l_xml_Attribute = m_objXmldoc.CreateAttribute("SpecialNewsForeColor");
                l_xml_Attribute.Value = m_BtnSpecialNewsFontColor.BackColor.ToArgb().ToString();
                l_xml_FilterSettings_Fonts.Attributes.Append(l_xml_Attribute);

                l_xml_Attribute = m_objXmldoc.CreateAttribute("SpecialNewsBackColor");
                l_xml_Attribute.Value = m_BtnSpecialNewsBackColor.BackColor.ToArgb().ToString();
                l_xml_FilterSettings_Fonts.Attributes.Append(l_xml_Attribute);

                // FontSettings is attached after all its attributes are set, making it the filter
                // element's only child.
                l_xml_FilterNewsFilterNode.AppendChild(l_xml_FilterSettings_Fonts);

                // The filter element is added as the last child of its section, so a modified
                // filter moves to the end of that section.
                l_xml_MainNewsFilterNode.AppendChild(l_xml_FilterNewsFilterNode);
                // For a newly created section this attaches it to the root. For an existing
                // section, AppendChild first removes it from its current place, so the section
                // moves to the end of the root.
                l_xml_DocElement.AppendChild(l_xml_MainNewsFilterNode);
                // Save overwrites the file with the whole document. Since this is the only write,
                // any exception before it leaves the file on disk as it was.
                m_objXmldoc.Save(m_strNewsFilterFilePath);

                // The message is chosen from the field m_nFilterModifyFlag, not from the
                // f_nFilterModifyFlag parameter used above.
                if (m_nFilterModifyFlag == 1)
                {
                    CTopMostMessageBox.Show("Filter Profile Modified Successfully", this.Text);				
                }
                else
                {
                    CTopMostMessageBox.Show("Filter Profile Saved Successfully", this.Text);
                }

                // delete filter from mapped hash
                if (m_eventDeleteFilterFromMappedHash != null && f_nFilterModifyFlag == 1)
                {                    
                    // Only in modify mode, and only when a handler is attached, the filter's name
                    // is passed to the delete handler. This runs after the save succeeds.
                    m_eventDeleteFilterFromMappedHash(l_strName);
                }             
                // add popup filter
                if (m_eventAddPopupFilter != null)
                {
                    // The popup filter handler runs in both add and modify mode, after the file
                    // has been saved and the message shown.
                    m_eventAddPopupFilter();
                }

                return 0;
            }
            catch (Exception objError)
            {
                // Any exception from loading, building or saving ends here. It is logged at level
                // 3 and reported to the caller as -1.
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_NEWS_FILTER_TAB, " WriteInXml()", objError.Message, 3);
                return -1;
            }
        }
        #endregion

	}
}
