/*
 * Loads one saved news filter from the filter XML file into this form's controls so the user can
 * view it. On every call the whole file is read and parsed. The current news source then picks a
 * section element under the root, and the requested filter name is looked up as a child element of
 * that section. Each named source case shows the name in a read-only box. It then copies the
 * period, pop-up flag, search text, source-specific codes and a FontSettings child of font and
 * ARGB colour values into the controls. The result is -1 when the section is absent or any step
 * throws (the exception is logged), and 0 otherwise; controls changed before a failure keep their
 * new values.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using TickerPlant_Common;
using TickerPlant_UI;
using FennoRel;

using System.Xml;
using System.Xml.XPath;

namespace NorviNor
{
    public partial class CFrmNewsFiltersTab : Form 
    {
        /// <summary>
        /// Takes the element name of one filter and fills the shared filter-editing controls from
        /// it. m_strNewsSource chooses the XML section and m_nFilterViewFlag chooses how the name
        /// is displayed. The short result is 0 both for a fully loaded filter and for a filter
        /// whose node was not found. A 0 therefore does not prove that any control other than the
        /// name box changed.
        /// </summary>
        private short ReadFilterXml(string f_strFilterName)
        {
            // Every step of the lookup sits inside this try. A missing file, malformed XML, an
            // absent required attribute, a name XPath rejects or an unparsable number all end in
            // the catch, which logs the message and returns -1 to the caller instead of
            // propagating.
            try
            {
                // A new document is built and the file is read again on every call, so the next
                // time a filter is opened it sees any edits saved to the file in the meantime.
                // Nothing from the parse is kept between calls.
                XmlDocument xmldoc = new XmlDocument();
                // ReadAllText throws when the file at m_strNewsFilterFilePath is absent or
                // unreadable, and LoadXml throws on text that is not well-formed XML. Both
                // exceptions reach the catch and give -1 before any control has changed.
                xmldoc.LoadXml(System.IO.File.ReadAllText(m_strNewsFilterFilePath));
                // Each section lookup starts from the document element, so a source section is
                // expected as a direct child of the root. For example: root, then DJNews, then the
                // filter element, then its FontSettings child.
                XmlElement objRoot = xmldoc.DocumentElement;

                // Each source name maps to its own section tag: ALL to AllNews, DowJones to
                // DJNews, PTI to PTINews, TickerNews to NorviNor, Moneylife to TPContentsNews,
                // AgriWatch to AgriWatchNews, BSE to BSENews, and CMOTS to CMOTSNews. The
                // comparison is case-sensitive, and any other value falls through to the default
                // case and returns 0.
                switch (m_strNewsSource)
                {
                    // The general ALL source restores the fields common to every source. Its only
                    // extra field is a free category string, written into a text box rather than
                    // chosen in a combo.
                    case "ALL":

                        // Declared here but reused by every later case. All sections of a switch
                        // share one declaration space, so the other cases only assign to this
                        // variable; removing this case would leave them with nothing to assign to.
                        string Filterkey = "AllNews";
                        // GetElementsByTagName searches every descendant, not only the root's
                        // children. So a non-zero count only proves that an AllNews element exists
                        // somewhere in the file, and it serves purely as an existence test.
                        XmlNodeList AllNewsNodeList = objRoot.GetElementsByTagName(Filterkey);

                        // With the flag at 1, predefined filters are shown with a leading # in
                        // place of their _predef suffix. With any other flag value the raw element
                        // name is shown unchanged.
                        if (m_nFilterViewFlag == 1)
                        {
                            // For example, "Gold_predef" ends with the suffix, so the box shows
                            // "#Gold". Replace strips every occurrence, not only the trailing one,
                            // so "a_predef_predef" would show as "#a".
                            if (f_strFilterName.EndsWith("_predef"))
                                m_TxtBoxFilterName.Text = @"#" + f_strFilterName.Replace("_predef", "");
                            else
                                m_TxtBoxFilterName.Text = f_strFilterName;
                        }
                        else
                            m_TxtBoxFilterName.Text = f_strFilterName;

                        // The name is written and locked before the section test. Even on the -1
                        // path the box already holds the requested name and can no longer be
                        // edited.
                        m_TxtBoxFilterName.ReadOnly = true;
                        m_TxtBoxFilterName.BackColor = Color.White;

                        // An empty list means the file has no AllNews section at all. The user
                        // gets a fixed notice that names neither section nor filter, and -1 is
                        // returned with no other control touched.
                        if (AllNewsNodeList.Count == 0)
                        {
                            CTopMostMessageBox.Show("Filter doesn't exists");
                            return -1;
                        }
                        else
                        {
                            // Unlike the descendant search, this XPath matches only an AllNews
                            // element that is a direct child of the root. The section must sit
                            // there for the filter lookup to have a node to search from.
                            XmlNode FilterNode = objRoot.SelectSingleNode(Filterkey);
                            // The filter name is evaluated as an XPath child-element step, so it
                            // must be a valid XML name. Spaces or other characters XPath rejects
                            // raise an exception that the catch turns into -1. When several
                            // children share the name, only the first in document order is read.
                            XmlNode AllNewsNodes = FilterNode.SelectSingleNode(f_strFilterName);
                            // A null node means the section exists but holds no filter of this
                            // name. All loading is then skipped, the method still returns 0, and
                            // the other controls keep what they showed before.
                            if (AllNewsNodes != null)
                            {
                                string strSearch = "";
                                // SelectPeriod is required on every filter node. An absent
                                // attribute makes the indexer return null, and reading Value from
                                // it throws into the catch.
                                string strSelectPeriod = AllNewsNodes.Attributes["SelectPeriod"].Value;
                                // A period containing FromToDateNews packs an explicit date range
                                // with pipe separators. Any other value is taken as the text of
                                // one of the preset period choices.
                                if (strSelectPeriod.Contains("FromToDateNews"))
                                {
                                    string[] spltstrtime = null;
                                    // For example, "FromToDateNews|A|B" splits into three parts,
                                    // so index 1 fills the from box and index 2 the to box. A
                                    // value with fewer than two pipes throws on the index read and
                                    // returns -1. Any fields after the third are ignored.
                                    spltstrtime = strSelectPeriod.Split('|');
                                    m_RdBtnEnterDate.Checked = true;
                                    m_TxtBoxFromDate.Text = spltstrtime[1];
                                    m_TxtBoxToDate.Text = spltstrtime[2];
                                }
                                else
                                {
                                    // The saved string is assigned as the selected item exactly as
                                    // stored. Renaming a preset entry in the combo would therefore
                                    // stop older filters from reselecting it.
                                    m_RdBtnSelectPeriod.Checked = true;
                                    m_ComboSelectPeriod.SelectedItem = strSelectPeriod;
                                }
                                // The PopUp attribute is read only when the node carries it.
                                if (AllNewsNodes.Attributes["PopUp"] != null)
                                {
                                    // Convert.ToBoolean accepts "True" or "False" in any letter
                                    // case and with surrounding white space; any other text throws
                                    // a FormatException and ends in -1. When the attribute is
                                    // absent, the checkbox keeps the state it had before this
                                    // call.
                                    m_ChkBoxShowPopUp.Checked = Convert.ToBoolean(AllNewsNodes.Attributes["PopUp"].Value);
                                }
                                // Search is optional, and strSearch stays empty when the attribute
                                // is absent.
                                if (AllNewsNodes.Attributes["Search"] != null)
                                {
                                    strSearch = AllNewsNodes.Attributes["Search"].Value;
                                }
                                // Only a non-empty search string is written. A filter saved
                                // without search text therefore leaves the search box with its
                                // earlier text and colour instead of clearing it.
                                if (strSearch != "")
                                {
                                    m_TxtBoxSearch.Text = strSearch;
                                    m_TxtBoxSearch.BackColor = Color.White;
                                }

                                // Read AllNews Category.
                                string strcategory = "";

                                // A Category attribute that is absent is tolerated here and leaves
                                // strcategory empty.
                                if (AllNewsNodes.Attributes["Category"] != null && AllNewsNodes.Attributes["Category"].Value != null)
                                {
                                    strcategory = AllNewsNodes.Attributes["Category"].Value;
                                }

                                // "-1" marks no category and leaves the text box exactly as it
                                // was. Any other value, including the empty string used when the
                                // attribute is absent, replaces the box text.
                                if (strcategory != "-1")
                                {
                                    m_TxtBoxAllNewsCategories.Text = strcategory;
                                }

                                // The filter node must have a FontSettings child carrying all ten
                                // attributes read next. An absent child or attribute throws into
                                // the catch, and the font and colour controls already set by then
                                // keep their new values.
                                XmlNode FontSettingNode = AllNewsNodes.SelectSingleNode("FontSettings");

                                // The stored font name is assigned as the combo's selected item,
                                // so it has to match an item string exactly.
                                m_ComboFontName.SelectedItem = FontSettingNode.Attributes["FontName"].Value;

                                // The size goes into the up-down control as plain text. This
                                // method does not check that it is a number.
                                m_DomainUpDownFontSize.Text = FontSettingNode.Attributes["FontSize"].Value;

                                // Bold follows the same Convert.ToBoolean rules as PopUp, but here
                                // the attribute is required rather than optional.
                                m_ChkBoxFontBold.Checked = Convert.ToBoolean(FontSettingNode.Attributes["Bold"].Value);

                                // Each colour is stored as the signed 32-bit ARGB value of a
                                // Color, parsed with Convert.ToInt32 and rebuilt with FromArgb.
                                // For example, "-16777216" is 0xFF000000, opaque black, and "-1"
                                // is 0xFFFFFFFF, opaque white. Text that is not a decimal integer
                                // within Int32 range throws into the catch.
                                m_BtnNewsHeadlineEvenColor.BackColor = System.Drawing.Color.FromArgb(Convert.ToInt32(FontSettingNode.Attributes["HeadlineEvenRow"].Value));

                                m_BtnNewsHeadlineOddColor.BackColor = System.Drawing.Color.FromArgb(Convert.ToInt32(FontSettingNode.Attributes["HeadlineOddRow"].Value));

                                m_BtnNewsBackgroundEvenColor.BackColor = System.Drawing.Color.FromArgb(Convert.ToInt32(FontSettingNode.Attributes["BackgroundEvenRow"].Value));

                                m_BtnNewsBackgroundOddColor.BackColor = System.Drawing.Color.FromArgb(Convert.ToInt32(FontSettingNode.Attributes["BackgroundOddRow"].Value));

                                // The flash-news and special-news colour pairs use the same ARGB
                                // encoding. Each value is only shown as the BackColor of its
                                // button; nothing else in this method reads it.
                                m_BtnFlashNewsFontColor.BackColor = System.Drawing.Color.FromArgb(Convert.ToInt32(FontSettingNode.Attributes["FlashNewsForeColor"].Value));

                                m_BtnFlashNewsBackColor.BackColor = System.Drawing.Color.FromArgb(Convert.ToInt32(FontSettingNode.Attributes["FlashNewsBackColor"].Value));

                                m_BtnSpecialNewsFontColor.BackColor = System.Drawing.Color.FromArgb(Convert.ToInt32(FontSettingNode.Attributes["SpecialNewsForeColor"].Value));

                                m_BtnSpecialNewsBackColor.BackColor = System.Drawing.Color.FromArgb(Convert.ToInt32(FontSettingNode.Attributes["SpecialNewsBackColor"].Value));

                            }
                        }
                        // Leaving the switch reaches return 0, which also covers the path where
                        // the section existed but the filter node did not.
                        break;

                    // Dow Jones filters require more attributes than any other source. NewsType,
                    // the five code attributes and SelectPeriod must all be present, and only
                    // CompanyCode and the pop-up and search flags are optional.
                    case "DowJones":

                        // This assigns the variable declared in the ALL case, which is in scope
                        // here because the switch sections share one scope.
                        Filterkey = "DJNews";
                        XmlNodeList DJNewsNodeList = objRoot.GetElementsByTagName(Filterkey);

                        if (m_nFilterViewFlag == 1)
                        {
                            if (f_strFilterName.EndsWith("_predef"))
                                m_TxtBoxFilterName.Text = @"#" + f_strFilterName.Replace("_predef", "");
                            else
                                m_TxtBoxFilterName.Text = f_strFilterName;
                        }
                        else
                            m_TxtBoxFilterName.Text = f_strFilterName;

                        m_TxtBoxFilterName.ReadOnly = true;
                        m_TxtBoxFilterName.BackColor = Color.White;

                        // As in every case, this test runs after the name box has already been set
                        // and locked.
                        if (DJNewsNodeList.Count == 0)
                        {
                            CTopMostMessageBox.Show("Filter doesn't exists");
                            return -1;
                        }
                        else
                        {
                            XmlNode FilterNode = objRoot.SelectSingleNode(Filterkey);
                            XmlNode DJNewsNodes = FilterNode.SelectSingleNode(f_strFilterName);
                            if (DJNewsNodes != null)
                            {
                                string strSearch = "";
                                // Holds the numeric code derived from the NewsType text. It is
                                // used only to choose the combo item further down.
                                int nNewsType = 0;

                                // The comparisons are case-sensitive. "EQUITY", "COMMODITY" and
                                // "BANKERS" map to their CUIConstants codes, and any other text,
                                // such as "equity" or an empty value, falls to the ALL code. The
                                // attribute itself must exist, or the first comparison throws.
                                if (DJNewsNodes.Attributes["NewsType"].Value == "EQUITY")
                                    nNewsType = CUIConstants.TERMINAL_VARIABLE_DOWJONES_NEWS_EQUITY_VALUE;
                                else if (DJNewsNodes.Attributes["NewsType"].Value == "COMMODITY")
                                    nNewsType = CUIConstants.TERMINAL_VARIABLE_DOWJONES_NEWS_COMMODITY_VALUE;
                                else if (DJNewsNodes.Attributes["NewsType"].Value == "BANKERS")
                                    nNewsType = CUIConstants.TERMINAL_VARIABLE_DOWJONES_NEWS_BANKERS_VALUE;
                                else
                                    nNewsType = CUIConstants.TERMINAL_VARIABLE_DOWJONES_NEWS_ALL_VALUE;

                                // All six of these reads are required. An absent attribute throws
                                // before the pop-up, period or combo controls of this case are
                                // touched, so only the name box has changed by then.
                                string strIndCode = DJNewsNodes.Attributes["IndustryCode"].Value;
                                string strNewsSubjCatgCode = DJNewsNodes.Attributes["NewsSubjectCategory"].Value;
                                string strStatcode = DJNewsNodes.Attributes["StatisticCode"].Value;
                                string strRegionCode = DJNewsNodes.Attributes["RegionCode"].Value;
                                string strNewsSubjCode = DJNewsNodes.Attributes["NewsSubjectCode"].Value;
                                string strSelectPeriod = DJNewsNodes.Attributes["SelectPeriod"].Value;

                                string strCompanyCode = "";
                                // CompanyCode is the one optional code. When it is absent, the
                                // company combo receives an empty string.
                                if (DJNewsNodes.Attributes["CompanyCode"] != null && DJNewsNodes.Attributes["CompanyCode"].Value != null)
                                {
                                    strCompanyCode = DJNewsNodes.Attributes["CompanyCode"].Value;
                                }

                                // PopUp is read only after the required codes, so a filter lacking
                                // one of them leaves the checkbox unchanged when it fails.
                                if (DJNewsNodes.Attributes["PopUp"] != null)
                                {
                                    m_ChkBoxShowPopUp.Checked = Convert.ToBoolean(DJNewsNodes.Attributes["PopUp"].Value);
                                }

                                // Same pipe-separated date format as the ALL case, with the same
                                // requirement of at least two pipes when FromToDateNews is
                                // present.
                                if (strSelectPeriod.Contains("FromToDateNews"))
                                {
                                    string[] spltstrtime = null;
                                    spltstrtime = strSelectPeriod.Split('|');
                                    m_RdBtnEnterDate.Checked = true;
                                    m_TxtBoxFromDate.Text = spltstrtime[1];
                                    m_TxtBoxToDate.Text = spltstrtime[2];
                                }
                                else
                                {
                                    m_RdBtnSelectPeriod.Checked = true;
                                    m_ComboSelectPeriod.SelectedItem = strSelectPeriod;
                                }

                                if (DJNewsNodes.Attributes["Search"] != null)
                                {
                                    strSearch = DJNewsNodes.Attributes["Search"].Value;
                                }

                                // The combo item is picked from fixed numbers: 1 selects
                                // COMMODITY, 2 EQUITY, 3 BANKERS and any other value ALL. The
                                // saved type comes back only when the CUIConstants values chosen
                                // earlier equal those numbers.
                                if (nNewsType == 1)
                                    m_ComboDJNewsType.SelectedItem = "COMMODITY";
                                else if (nNewsType == 2)
                                    m_ComboDJNewsType.SelectedItem = "EQUITY";
                                else if (nNewsType == 3)
                                    m_ComboDJNewsType.SelectedItem = "BANKERS";
                                else
                                    m_ComboDJNewsType.SelectedItem = "ALL";

                                // These codes are set through SelectedValue, so they are matched
                                // against each combo's value member rather than its display text.
                                // The strings must equal the value-member entries exactly.
                                m_ComboDJIndustryCode.SelectedValue = strIndCode;

                                m_ComboDJNewsSubjectCategory.SelectedValue = strNewsSubjCatgCode;

                                m_ComboDJStatisticCode.SelectedValue = strStatcode;

                                m_ComboDJRegion.SelectedValue = strRegionCode;

                                m_ComboDJNewsSubjectCode.SelectedValue = strNewsSubjCode;

                                m_ComboDJNewsCompanyCode.SelectedValue = strCompanyCode;

                                if (strSearch != "")
                                {
                                    m_TxtBoxSearch.Text = strSearch;
                                    m_TxtBoxSearch.BackColor = Color.White;
                                }

                                // Font and colour restoration repeats the ALL case, with the same
                                // required attributes and ARGB parsing.
                                XmlNode FontSettingNode = DJNewsNodes.SelectSingleNode("FontSettings");

                                m_ComboFontName.SelectedItem = FontSettingNode.Attributes["FontName"].Value;

                                m_DomainUpDownFontSize.Text = FontSettingNode.Attributes["FontSize"].Value;

                                m_ChkBoxFontBold.Checked = Convert.ToBoolean(FontSettingNode.Attributes["Bold"].Value);

                                m_BtnNewsHeadlineEvenColor.BackColor = System.Drawing.Color.FromArgb(Convert.ToInt32(FontSettingNode.Attributes["HeadlineEvenRow"].Value));

                                m_BtnNewsHeadlineOddColor.BackColor = System.Drawing.Color.FromArgb(Convert.ToInt32(FontSettingNode.Attributes["HeadlineOddRow"].Value));

                                m_BtnNewsBackgroundEvenColor.BackColor = System.Drawing.Color.FromArgb(Convert.ToInt32(FontSettingNode.Attributes["BackgroundEvenRow"].Value));

                                m_BtnNewsBackgroundOddColor.BackColor = System.Drawing.Color.FromArgb(Convert.ToInt32(FontSettingNode.Attributes["BackgroundOddRow"].Value));

                                m_BtnFlashNewsFontColor.BackColor = System.Drawing.Color.FromArgb(Convert.ToInt32(FontSettingNode.Attributes["FlashNewsForeColor"].Value));

                                m_BtnFlashNewsBackColor.BackColor = System.Drawing.Color.FromArgb(Convert.ToInt32(FontSettingNode.Attributes["FlashNewsBackColor"].Value));

                                m_BtnSpecialNewsFontColor.BackColor = System.Drawing.Color.FromArgb(Convert.ToInt32(FontSettingNode.Attributes["SpecialNewsForeColor"].Value));

                                m_BtnSpecialNewsBackColor.BackColor = System.Drawing.Color.FromArgb(Convert.ToInt32(FontSettingNode.Attributes["SpecialNewsBackColor"].Value));
                            }
                        }
                        break;

                    // PTI filters carry a single category code, restored through a combo by value.
                    case "PTI":

                        Filterkey = "PTINews";
                        XmlNodeList PTINewsNodeList = objRoot.GetElementsByTagName(Filterkey);

                        if (m_nFilterViewFlag == 1)
                        {
                            if (f_strFilterName.EndsWith("_predef"))
                                m_TxtBoxFilterName.Text = @"#" + f_strFilterName.Replace("_predef", "");
                            else
                                m_TxtBoxFilterName.Text = f_strFilterName;
                        }
                        else
                            m_TxtBoxFilterName.Text = f_strFilterName;

                        m_TxtBoxFilterName.ReadOnly = true;
                        m_TxtBoxFilterName.BackColor = Color.White;

                        if (PTINewsNodeList.Count == 0)
                        {
                            CTopMostMessageBox.Show("Filter doesn't exists");
                            return -1;
                        }
                        else
                        {
                            XmlNode FilterNode = objRoot.SelectSingleNode(Filterkey);
                            XmlNode PTINewsNodes = FilterNode.SelectSingleNode(f_strFilterName);
                            if(PTINewsNodes != null)
                            {
                                string strSearch = "";
                                string strCategory = "";

                                // PopUp is applied before the required Category is read. A filter
                                // without Category has therefore already changed the checkbox when
                                // the method fails with -1.
                                if (PTINewsNodes.Attributes["PopUp"] != null)
                                {
                                    m_ChkBoxShowPopUp.Checked = Convert.ToBoolean(PTINewsNodes.Attributes["PopUp"].Value);
                                }
                                // Here Category is required. The indexer is read without a null
                                // test, so an absent attribute throws at the Value read, unlike
                                // the ALL, Ticker, Moneylife and CMOTS cases, which test the
                                // attribute first.
                                if (PTINewsNodes.Attributes["Category"].Value != null)
                                {
                                    strCategory = PTINewsNodes.Attributes["Category"].Value;
                                }

                                string strSelectPeriod = PTINewsNodes.Attributes["SelectPeriod"].Value;
                                if (strSelectPeriod.Contains("FromToDateNews"))
                                {
                                    string[] spltstrtime = null;
                                    spltstrtime = strSelectPeriod.Split('|');
                                    m_RdBtnEnterDate.Checked = true;
                                    m_TxtBoxFromDate.Text = spltstrtime[1];
                                    m_TxtBoxToDate.Text = spltstrtime[2];
                                }
                                else
                                {
                                    m_RdBtnSelectPeriod.Checked = true;
                                    m_ComboSelectPeriod.SelectedItem = strSelectPeriod;
                                }

                                if (PTINewsNodes.Attributes["Search"] != null)
                                {
                                    strSearch = PTINewsNodes.Attributes["Search"].Value;
                                }

                                // The category code is matched by the combo's value member, after
                                // period and search have been read.
                                m_ComboPTICategory.SelectedValue = strCategory;

                                if (strSearch != "")
                                {
                                    m_TxtBoxSearch.Text = strSearch;
                                    m_TxtBoxSearch.BackColor = Color.White;
                                }

                                XmlNode FontSettingNode = PTINewsNodes.SelectSingleNode("FontSettings");

                                m_ComboFontName.SelectedItem = FontSettingNode.Attributes["FontName"].Value;

                                m_DomainUpDownFontSize.Text = FontSettingNode.Attributes["FontSize"].Value;

                                m_ChkBoxFontBold.Checked = Convert.ToBoolean(FontSettingNode.Attributes["Bold"].Value);

                                m_BtnNewsHeadlineEvenColor.BackColor = System.Drawing.Color.FromArgb(Convert.ToInt32(FontSettingNode.Attributes["HeadlineEvenRow"].Value));

                                m_BtnNewsHeadlineOddColor.BackColor = System.Drawing.Color.FromArgb(Convert.ToInt32(FontSettingNode.Attributes["HeadlineOddRow"].Value));

                                m_BtnNewsBackgroundEvenColor.BackColor = System.Drawing.Color.FromArgb(Convert.ToInt32(FontSettingNode.Attributes["BackgroundEvenRow"].Value));

                                m_BtnNewsBackgroundOddColor.BackColor = System.Drawing.Color.FromArgb(Convert.ToInt32(FontSettingNode.Attributes["BackgroundOddRow"].Value));

                                m_BtnFlashNewsFontColor.BackColor = System.Drawing.Color.FromArgb(Convert.ToInt32(FontSettingNode.Attributes["FlashNewsForeColor"].Value));

                                m_BtnFlashNewsBackColor.BackColor = System.Drawing.Color.FromArgb(Convert.ToInt32(FontSettingNode.Attributes["FlashNewsBackColor"].Value));

                                m_BtnSpecialNewsFontColor.BackColor = System.Drawing.Color.FromArgb(Convert.ToInt32(FontSettingNode.Attributes["SpecialNewsForeColor"].Value));

                                m_BtnSpecialNewsBackColor.BackColor = System.Drawing.Color.FromArgb(Convert.ToInt32(FontSettingNode.Attributes["SpecialNewsBackColor"].Value));
                            }
                        }
                        break;

                    // Ticker filters read the most optional attributes. Each code is tested before
                    // it is read, and an absent one stays empty, which the assignments later treat
                    // as no selection or empty text.
                    case "TickerNews":

                        // Ticker filters are stored under the NorviNor section, not under a tag
                        // named after the source.
                        Filterkey = "NorviNor";
                        // Same descendant-existence test as the other cases, run against the
                        // NorviNor section tag.
                        XmlNodeList TickerNewsNodeList = objRoot.GetElementsByTagName(Filterkey);

                        if (m_nFilterViewFlag == 1)
                        {
                            if (f_strFilterName.EndsWith("_predef"))
                                m_TxtBoxFilterName.Text = @"#" + f_strFilterName.Replace("_predef", "");
                            else
                                m_TxtBoxFilterName.Text = f_strFilterName;
                        }
                        else
                            m_TxtBoxFilterName.Text = f_strFilterName;

                        m_TxtBoxFilterName.ReadOnly = true;
                        m_TxtBoxFilterName.BackColor = Color.White;

                        if (TickerNewsNodeList.Count == 0)
                        {
                            CTopMostMessageBox.Show("Filter doesn't exists");
                            return -1;
                        }
                        else
                        {
                            XmlNode FilterNode = objRoot.SelectSingleNode(Filterkey);
                            XmlNode TickerNewsNodes = FilterNode.SelectSingleNode(f_strFilterName);

                            if (TickerNewsNodes != null)
                            {
                                string strSearch = "";
                                string strNewsType = "";
                                string strCompany = "";
                                string strCategory = "";
                                string strSectorCode = "";
                                string strHouseCode = "";
                                string strSchemecode = "";                              
                                string strStateCode = "";


                                // Each of the seven code attributes is optional. The double test
                                // covers an absent attribute, and the empty default then drives
                                // the empty-value branches further down.
                                if (TickerNewsNodes.Attributes["NewsType"] != null && TickerNewsNodes.Attributes["NewsType"].Value != null)
                                {
                                    strNewsType = TickerNewsNodes.Attributes["NewsType"].Value;
                                }

                                if (TickerNewsNodes.Attributes["Company"] != null && TickerNewsNodes.Attributes["Company"].Value != null)
                                {
                                    strCompany = TickerNewsNodes.Attributes["Company"].Value;
                                }
                                if (TickerNewsNodes.Attributes["Category"] != null && TickerNewsNodes.Attributes["Category"].Value != null)
                                {
                                    strCategory = TickerNewsNodes.Attributes["Category"].Value;
                                }
                                if (TickerNewsNodes.Attributes["SectorCode"] != null && TickerNewsNodes.Attributes["SectorCode"].Value != null)
                                {
                                    strSectorCode = TickerNewsNodes.Attributes["SectorCode"].Value;
                                }
                                if (TickerNewsNodes.Attributes["HouseCode"] != null && TickerNewsNodes.Attributes["HouseCode"].Value != null)
                                {
                                    strHouseCode = TickerNewsNodes.Attributes["HouseCode"].Value;
                                }
                                if (TickerNewsNodes.Attributes["SchemeCode"] != null && TickerNewsNodes.Attributes["SchemeCode"].Value != null)
                                {
                                    strSchemecode = TickerNewsNodes.Attributes["SchemeCode"].Value;
                                }
                              
                                if (TickerNewsNodes.Attributes["StateCode"] != null && TickerNewsNodes.Attributes["StateCode"].Value != null)
                                {
                                    strStateCode = TickerNewsNodes.Attributes["StateCode"].Value;
                                }
                                // PopUp is applied after the optional codes and before the
                                // required SelectPeriod, so a filter without SelectPeriod still
                                // changes the checkbox before failing.
                                if (TickerNewsNodes.Attributes["PopUp"] != null)
                                {
                                    m_ChkBoxShowPopUp.Checked = Convert.ToBoolean(TickerNewsNodes.Attributes["PopUp"].Value);
                                }

                                // Unlike the codes, SelectPeriod is required here, as in every
                                // case.
                                string strSelectPeriod = TickerNewsNodes.Attributes["SelectPeriod"].Value;

                                if (strSelectPeriod.Contains("FromToDateNews"))
                                {
                                    string[] spltstrtime = null;
                                    spltstrtime = strSelectPeriod.Split('|');
                                    m_RdBtnEnterDate.Checked = true;
                                    m_TxtBoxFromDate.Text = spltstrtime[1];
                                    m_TxtBoxToDate.Text = spltstrtime[2];
                                }
                                else
                                {
                                    m_RdBtnSelectPeriod.Checked = true;
                                    m_ComboSelectPeriod.SelectedItem = strSelectPeriod;

                                }

                                if (TickerNewsNodes.Attributes["Search"] != null)
                                {
                                    strSearch = TickerNewsNodes.Attributes["Search"].Value;
                                }

                                // An empty news type sets SelectedValue to the integer -1. A saved
                                // type is passed as its string and matched against the combo's
                                // value member.
                                if (strNewsType == "")
                                {
                                    m_ComboBoxNewsType.SelectedValue = -1;
                                }
                                else
                                {
                                    m_ComboBoxNewsType.SelectedValue = strNewsType;
                                }

                                // Company, house and sector codes are assigned even when empty.
                                // News type and state code instead use -1 for the empty case.
                                m_ComboTickerCompany.SelectedValue = strCompany;
                                           
                                // The same "-1" sentinel as the ALL case applies: "-1" leaves the
                                // details box unchanged, and any other value, including empty, is
                                // written.
                                if (strCategory != "-1")
                                {
                                    m_TxtBoxCategoryDetails.Text = strCategory;
                                }

                                m_ComboTickerHouseCode.SelectedValue = strHouseCode;
                                m_ComboTickerSectorCode.SelectedValue = strSectorCode;

                                // SchemeCode fills the fixed story number box. For example, "",
                                // "-1", " -1 " and "   " all clear the box. " 42 " passes both
                                // trimmed tests and is written untrimmed as " 42 ".
                                if (strSchemecode == "")
                                    m_TextBoxFixedStoryNumber.Text = "";
                                else if (strSchemecode.Trim() != "-1" && strSchemecode.Trim() != "")
                                    m_TextBoxFixedStoryNumber.Text = strSchemecode;
                                else
                                    m_TextBoxFixedStoryNumber.Text = "";
                                // The state code follows the empty-to-minus-one rule used for the
                                // news type. A non-empty code is matched by value.
                                if (strStateCode == "")
                                {
                                    m_ComboTickerStateCode.SelectedValue = -1;
                                }
                                else
                                {
                                    m_ComboTickerStateCode.SelectedValue = strStateCode;
                                }


                                if (strSearch != "")
                                {
                                    m_TxtBoxSearch.Text = strSearch;
                                    m_TxtBoxSearch.BackColor = Color.White;
                                }

                                // Font and colour restoration matches the other cases, with every
                                // FontSettings attribute required.
                                XmlNode FontSettingNode = TickerNewsNodes.SelectSingleNode("FontSettings");

                                m_ComboFontName.SelectedItem = FontSettingNode.Attributes["FontName"].Value;
                                           
                                m_DomainUpDownFontSize.Text = FontSettingNode.Attributes["FontSize"].Value;
                                           
                                m_ChkBoxFontBold.Checked = Convert.ToBoolean(FontSettingNode.Attributes["Bold"].Value);
                                           
                                m_BtnNewsHeadlineEvenColor.BackColor = System.Drawing.Color.FromArgb(Convert.ToInt32(FontSettingNode.Attributes["HeadlineEvenRow"].Value));
                                           
                                m_BtnNewsHeadlineOddColor.BackColor = System.Drawing.Color.FromArgb(Convert.ToInt32(FontSettingNode.Attributes["HeadlineOddRow"].Value));
                                           
                                m_BtnNewsBackgroundEvenColor.BackColor = System.Drawing.Color.FromArgb(Convert.ToInt32(FontSettingNode.Attributes["BackgroundEvenRow"].Value));
                                           
                                m_BtnNewsBackgroundOddColor.BackColor = System.Drawing.Color.FromArgb(Convert.ToInt32(FontSettingNode.Attributes["BackgroundOddRow"].Value));
                                           
                                m_BtnFlashNewsFontColor.BackColor = System.Drawing.Color.FromArgb(Convert.ToInt32(FontSettingNode.Attributes["FlashNewsForeColor"].Value));
                                           
                                m_BtnFlashNewsBackColor.BackColor = System.Drawing.Color.FromArgb(Convert.ToInt32(FontSettingNode.Attributes["FlashNewsBackColor"].Value));
                                           
                                m_BtnSpecialNewsFontColor.BackColor = System.Drawing.Color.FromArgb(Convert.ToInt32(FontSettingNode.Attributes["SpecialNewsForeColor"].Value));
                                           
                                m_BtnSpecialNewsBackColor.BackColor = System.Drawing.Color.FromArgb(Convert.ToInt32(FontSettingNode.Attributes["SpecialNewsBackColor"].Value));
                            }
                        }
                        break;

                    // Moneylife filters keep an optional category string in a text box of their
                    // own.
                    case "Moneylife":

                        Filterkey = "TPContentsNews";
                        XmlNodeList TPContentsNewsNodeList = objRoot.GetElementsByTagName(Filterkey);

                        if (m_nFilterViewFlag == 1)
                        {
                            if (f_strFilterName.EndsWith("_predef"))
                                m_TxtBoxFilterName.Text = @"#" + f_strFilterName.Replace("_predef", "");
                            else
                                m_TxtBoxFilterName.Text = f_strFilterName;
                        }
                        else
                            m_TxtBoxFilterName.Text = f_strFilterName;

                        m_TxtBoxFilterName.ReadOnly = true;
                        m_TxtBoxFilterName.BackColor = Color.White;

                        if (TPContentsNewsNodeList.Count == 0)
                        {
                            CTopMostMessageBox.Show("Filter doesn't exists");
                            return -1;
                        }
                        else
                        {
                            XmlNode FilterNode = objRoot.SelectSingleNode(Filterkey);
                            XmlNode TPContentsNewsNodes = FilterNode.SelectSingleNode(f_strFilterName);

                            if (TPContentsNewsNodes != null)
                            {
                                string strSearch = "";
                                string strCategory = "";

                                // Category is optional here and defaults to empty when absent.
                                if (TPContentsNewsNodes.Attributes["Category"] != null && TPContentsNewsNodes.Attributes["Category"].Value != null)
                                {
                                    strCategory = TPContentsNewsNodes.Attributes["Category"].Value;
                                }

                                if (TPContentsNewsNodes.Attributes["PopUp"] != null)
                                {
                                    m_ChkBoxShowPopUp.Checked = Convert.ToBoolean(TPContentsNewsNodes.Attributes["PopUp"].Value);
                                }
                                string strSelectPeriod = TPContentsNewsNodes.Attributes["SelectPeriod"].Value;
                                if (strSelectPeriod.Contains("FromToDateNews"))
                                {
                                    string[] spltstrtime = null;
                                    spltstrtime = strSelectPeriod.Split('|');
                                    m_RdBtnEnterDate.Checked = true;
                                    m_TxtBoxFromDate.Text = spltstrtime[1];
                                    m_TxtBoxToDate.Text = spltstrtime[2];
                                }
                                else
                                {
                                    m_RdBtnSelectPeriod.Checked = true;
                                    m_ComboSelectPeriod.SelectedItem = strSelectPeriod;
                                }

                                if (TPContentsNewsNodes.Attributes["Search"] != null)
                                {
                                    strSearch = TPContentsNewsNodes.Attributes["Search"].Value;
                                }

                                // "-1" leaves the Moneylife category box unchanged. Any other
                                // value, including empty, replaces its text.
                                if (strCategory != "-1")
                                {
                                    m_TxtBoxMoneyLifeCategories.Text = strCategory;
                                }

                                if (strSearch != "")
                                {
                                    m_TxtBoxSearch.Text = strSearch;
                                    m_TxtBoxSearch.BackColor = Color.White;
                                }

                                XmlNode FontSettingNode = TPContentsNewsNodes.SelectSingleNode("FontSettings");

                                m_ComboFontName.SelectedItem = FontSettingNode.Attributes["FontName"].Value;

                                m_DomainUpDownFontSize.Text = FontSettingNode.Attributes["FontSize"].Value;

                                m_ChkBoxFontBold.Checked = Convert.ToBoolean(FontSettingNode.Attributes["Bold"].Value);

                                m_BtnNewsHeadlineEvenColor.BackColor = System.Drawing.Color.FromArgb(Convert.ToInt32(FontSettingNode.Attributes["HeadlineEvenRow"].Value));

                                m_BtnNewsHeadlineOddColor.BackColor = System.Drawing.Color.FromArgb(Convert.ToInt32(FontSettingNode.Attributes["HeadlineOddRow"].Value));

                                m_BtnNewsBackgroundEvenColor.BackColor = System.Drawing.Color.FromArgb(Convert.ToInt32(FontSettingNode.Attributes["BackgroundEvenRow"].Value));

                                m_BtnNewsBackgroundOddColor.BackColor = System.Drawing.Color.FromArgb(Convert.ToInt32(FontSettingNode.Attributes["BackgroundOddRow"].Value));

                                m_BtnFlashNewsFontColor.BackColor = System.Drawing.Color.FromArgb(Convert.ToInt32(FontSettingNode.Attributes["FlashNewsForeColor"].Value));

                                m_BtnFlashNewsBackColor.BackColor = System.Drawing.Color.FromArgb(Convert.ToInt32(FontSettingNode.Attributes["FlashNewsBackColor"].Value));

                                m_BtnSpecialNewsFontColor.BackColor = System.Drawing.Color.FromArgb(Convert.ToInt32(FontSettingNode.Attributes["SpecialNewsForeColor"].Value));

                                m_BtnSpecialNewsBackColor.BackColor = System.Drawing.Color.FromArgb(Convert.ToInt32(FontSettingNode.Attributes["SpecialNewsBackColor"].Value));
                            }
                        }
                        break;

                    // AgriWatch filters have two required codes, Category and SubCategory, each
                    // restored through its own combo by value.
                    case "AgriWatch":

                        Filterkey = "AgriWatchNews";
                        XmlNodeList AgriWatchNewsNodeList = objRoot.GetElementsByTagName(Filterkey);

                        if (m_nFilterViewFlag == 1)
                        {
                            if (f_strFilterName.EndsWith("_predef"))
                                m_TxtBoxFilterName.Text = @"#" + f_strFilterName.Replace("_predef", "");
                            else
                                m_TxtBoxFilterName.Text = f_strFilterName;
                        }
                        else
                            m_TxtBoxFilterName.Text = f_strFilterName;

                        m_TxtBoxFilterName.ReadOnly = true;
                        m_TxtBoxFilterName.BackColor = Color.White;

                        if (AgriWatchNewsNodeList.Count == 0)
                        {
                            CTopMostMessageBox.Show("Filter doesn't exists");
                            return -1;
                        }
                        else
                        {
                            XmlNode FilterNode = objRoot.SelectSingleNode(Filterkey);
                            XmlNode AgriWatchNewsNodes = FilterNode.SelectSingleNode(f_strFilterName);

                            if (AgriWatchNewsNodes != null)
                            {
                                string strSearch = "";
                                string strCategory = "";
                                string strSubCategory = "";

                                // Both Category and SubCategory are read without a prior null
                                // test. An absent one throws at the Value read and returns -1
                                // before the pop-up and period controls change.
                                if (AgriWatchNewsNodes.Attributes["Category"].Value != null)
                                {
                                    strCategory = AgriWatchNewsNodes.Attributes["Category"].Value;
                                }
                                if (AgriWatchNewsNodes.Attributes["SubCategory"].Value != null)
                                {
                                    strSubCategory = AgriWatchNewsNodes.Attributes["SubCategory"].Value;
                                }
                                // PopUp is read after both categories, so the checkbox changes
                                // only when both category attributes exist.
                                if (AgriWatchNewsNodes.Attributes["PopUp"] != null)
                                {
                                    m_ChkBoxShowPopUp.Checked = Convert.ToBoolean(AgriWatchNewsNodes.Attributes["PopUp"].Value);
                                }

                                string strSelectPeriod = AgriWatchNewsNodes.Attributes["SelectPeriod"].Value;
                                if (strSelectPeriod.Contains("FromToDateNews"))
                                {
                                    string[] spltstrtime = null;
                                    spltstrtime = strSelectPeriod.Split('|');
                                    m_RdBtnEnterDate.Checked = true;
                                    m_TxtBoxFromDate.Text = spltstrtime[1];
                                    m_TxtBoxToDate.Text = spltstrtime[2];
                                }
                                else
                                {
                                    m_RdBtnSelectPeriod.Checked = true;
                                    m_ComboSelectPeriod.SelectedItem = strSelectPeriod;
                                }

                                if (AgriWatchNewsNodes.Attributes["Search"] != null)
                                {
                                    strSearch = AgriWatchNewsNodes.Attributes["Search"].Value;
                                }

                                // Category is assigned before SubCategory, each matched by its
                                // combo's value member.
                                m_ComboAgriCategory.SelectedValue = strCategory;

                                m_ComboAgriSubCategory.SelectedValue = strSubCategory;

                                if (strSearch != "")
                                {
                                    m_TxtBoxSearch.Text = strSearch;
                                    m_TxtBoxSearch.BackColor = Color.White;
                                }

                                XmlNode FontSettingNode = AgriWatchNewsNodes.SelectSingleNode("FontSettings");

                                m_ComboFontName.SelectedItem = FontSettingNode.Attributes["FontName"].Value;

                                m_DomainUpDownFontSize.Text = FontSettingNode.Attributes["FontSize"].Value;

                                m_ChkBoxFontBold.Checked = Convert.ToBoolean(FontSettingNode.Attributes["Bold"].Value);

                                m_BtnNewsHeadlineEvenColor.BackColor = System.Drawing.Color.FromArgb(Convert.ToInt32(FontSettingNode.Attributes["HeadlineEvenRow"].Value));

                                m_BtnNewsHeadlineOddColor.BackColor = System.Drawing.Color.FromArgb(Convert.ToInt32(FontSettingNode.Attributes["HeadlineOddRow"].Value));

                                m_BtnNewsBackgroundEvenColor.BackColor = System.Drawing.Color.FromArgb(Convert.ToInt32(FontSettingNode.Attributes["BackgroundEvenRow"].Value));

                                m_BtnNewsBackgroundOddColor.BackColor = System.Drawing.Color.FromArgb(Convert.ToInt32(FontSettingNode.Attributes["BackgroundOddRow"].Value));

                                m_BtnFlashNewsFontColor.BackColor = System.Drawing.Color.FromArgb(Convert.ToInt32(FontSettingNode.Attributes["FlashNewsForeColor"].Value));

                                m_BtnFlashNewsBackColor.BackColor = System.Drawing.Color.FromArgb(Convert.ToInt32(FontSettingNode.Attributes["FlashNewsBackColor"].Value));

                                m_BtnSpecialNewsFontColor.BackColor = System.Drawing.Color.FromArgb(Convert.ToInt32(FontSettingNode.Attributes["SpecialNewsForeColor"].Value));

                                m_BtnSpecialNewsBackColor.BackColor = System.Drawing.Color.FromArgb(Convert.ToInt32(FontSettingNode.Attributes["SpecialNewsBackColor"].Value));
                            }
                        }
                        break;

                    // BSE filters carry one required category code, restored through a combo by
                    // value.
                    case "BSE":

                        Filterkey = "BSENews";
                        XmlNodeList BSENewsNodeList = objRoot.GetElementsByTagName(Filterkey);

                        if (m_nFilterViewFlag == 1)
                        {
                            if (f_strFilterName.EndsWith("_predef"))
                                m_TxtBoxFilterName.Text = @"#" + f_strFilterName.Replace("_predef", "");
                            else
                                m_TxtBoxFilterName.Text = f_strFilterName;
                        }
                        else
                            m_TxtBoxFilterName.Text = f_strFilterName;

                        m_TxtBoxFilterName.ReadOnly = true;
                        m_TxtBoxFilterName.BackColor = Color.White;

                        if (BSENewsNodeList.Count == 0)
                        {
                            CTopMostMessageBox.Show("Filter doesn't exists");
                            return -1;
                        }
                        else
                        {
                            XmlNode FilterNode = objRoot.SelectSingleNode(Filterkey);
                            XmlNode BSENewsNodes = FilterNode.SelectSingleNode(f_strFilterName);

                            if (BSENewsNodes != null)
                            {
                                string strSearch = "";
                                string strCategory = "";
                                
                                // Required as in the PTI and AgriWatch cases. An absent Category
                                // throws before the pop-up checkbox is touched.
                                if (BSENewsNodes.Attributes["Category"].Value != null)
                                {
                                    strCategory = BSENewsNodes.Attributes["Category"].Value;
                                }
                                if (BSENewsNodes.Attributes["PopUp"] != null)
                                {
                                    m_ChkBoxShowPopUp.Checked = Convert.ToBoolean(BSENewsNodes.Attributes["PopUp"].Value);
                                }

                                string strSelectPeriod = BSENewsNodes.Attributes["SelectPeriod"].Value;
                                if (strSelectPeriod.Contains("FromToDateNews"))
                                {
                                    string[] spltstrtime = null;
                                    spltstrtime = strSelectPeriod.Split('|');
                                    m_RdBtnEnterDate.Checked = true;
                                    m_TxtBoxFromDate.Text = spltstrtime[1];
                                    m_TxtBoxToDate.Text = spltstrtime[2];
                                }
                                else
                                {
                                    m_RdBtnSelectPeriod.Checked = true;
                                    m_ComboSelectPeriod.SelectedItem = strSelectPeriod;
                                }

                                if (BSENewsNodes.Attributes["Search"] != null)
                                {
                                    strSearch = BSENewsNodes.Attributes["Search"].Value;
                                }

                                // The category is matched by the combo's value member, as with the
                                // other code combos.
                                m_ComboBSENEWSCategory.SelectedValue = strCategory;

                                if (strSearch != "")
                                {
                                    m_TxtBoxSearch.Text = strSearch;
                                    m_TxtBoxSearch.BackColor = Color.White;
                                }

                                XmlNode FontSettingNode = BSENewsNodes.SelectSingleNode("FontSettings");

                                m_ComboFontName.SelectedItem = FontSettingNode.Attributes["FontName"].Value;

                                m_DomainUpDownFontSize.Text = FontSettingNode.Attributes["FontSize"].Value;

                                m_ChkBoxFontBold.Checked = Convert.ToBoolean(FontSettingNode.Attributes["Bold"].Value);

                                m_BtnNewsHeadlineEvenColor.BackColor = System.Drawing.Color.FromArgb(Convert.ToInt32(FontSettingNode.Attributes["HeadlineEvenRow"].Value));

                                m_BtnNewsHeadlineOddColor.BackColor = System.Drawing.Color.FromArgb(Convert.ToInt32(FontSettingNode.Attributes["HeadlineOddRow"].Value));

                                m_BtnNewsBackgroundEvenColor.BackColor = System.Drawing.Color.FromArgb(Convert.ToInt32(FontSettingNode.Attributes["BackgroundEvenRow"].Value));

                                m_BtnNewsBackgroundOddColor.BackColor = System.Drawing.Color.FromArgb(Convert.ToInt32(FontSettingNode.Attributes["BackgroundOddRow"].Value));

                                m_BtnFlashNewsFontColor.BackColor = System.Drawing.Color.FromArgb(Convert.ToInt32(FontSettingNode.Attributes["FlashNewsForeColor"].Value));

                                m_BtnFlashNewsBackColor.BackColor = System.Drawing.Color.FromArgb(Convert.ToInt32(FontSettingNode.Attributes["FlashNewsBackColor"].Value));

                                m_BtnSpecialNewsFontColor.BackColor = System.Drawing.Color.FromArgb(Convert.ToInt32(FontSettingNode.Attributes["SpecialNewsForeColor"].Value));

                                m_BtnSpecialNewsBackColor.BackColor = System.Drawing.Color.FromArgb(Convert.ToInt32(FontSettingNode.Attributes["SpecialNewsBackColor"].Value));
                            }
                        }
                        break;

                    // CMOTS filters keep an optional category string. It is written to the same
                    // category text box the ALL case uses, so the two sources share one control.
                    case "CMOTS":

                        Filterkey = "CMOTSNews";
                        XmlNodeList CMOTSNewsNodeList = objRoot.GetElementsByTagName(Filterkey);

                        if (m_nFilterViewFlag == 1)
                        {
                            if (f_strFilterName.EndsWith("_predef"))
                                m_TxtBoxFilterName.Text = @"#" + f_strFilterName.Replace("_predef", "");
                            else
                                m_TxtBoxFilterName.Text = f_strFilterName;
                        }
                        else
                            m_TxtBoxFilterName.Text = f_strFilterName;

                        m_TxtBoxFilterName.ReadOnly = true;
                        m_TxtBoxFilterName.BackColor = Color.White;

                        if (CMOTSNewsNodeList.Count == 0)
                        {
                            CTopMostMessageBox.Show("Filter doesn't exists");
                            return -1;
                        }
                        else
                        {
                            XmlNode FilterNode = objRoot.SelectSingleNode(Filterkey);
                            XmlNode CMOTSNewsNodes = FilterNode.SelectSingleNode(f_strFilterName);

                            if (CMOTSNewsNodes != null)
                            {
                                string strSearch = "";
                                string strCategory = "";

                                // PopUp is applied before the category and period are read, so it
                                // is set even when SelectPeriod is absent.
                                if (CMOTSNewsNodes.Attributes["PopUp"] != null)
                                {
                                    m_ChkBoxShowPopUp.Checked = Convert.ToBoolean(CMOTSNewsNodes.Attributes["PopUp"].Value);
                                }

                                // Category is optional and defaults to empty when absent.
                                if (CMOTSNewsNodes.Attributes["Category"] != null && CMOTSNewsNodes.Attributes["Category"].Value != null)
                                {
                                    strCategory = CMOTSNewsNodes.Attributes["Category"].Value;
                                }
                                string strSelectPeriod = CMOTSNewsNodes.Attributes["SelectPeriod"].Value;
                                if (strSelectPeriod.Contains("FromToDateNews"))
                                {
                                    string[] spltstrtime = null;
                                    spltstrtime = strSelectPeriod.Split('|');
                                    m_RdBtnEnterDate.Checked = true;
                                    m_TxtBoxFromDate.Text = spltstrtime[1];
                                    m_TxtBoxToDate.Text = spltstrtime[2];
                                }
                                else
                                {
                                    m_RdBtnSelectPeriod.Checked = true;
                                    m_ComboSelectPeriod.SelectedItem = strSelectPeriod;
                                }

                                if (CMOTSNewsNodes.Attributes["Search"] != null)
                                {
                                    strSearch = CMOTSNewsNodes.Attributes["Search"].Value;
                                }

                                // "-1" leaves the shared category box unchanged. Any other value,
                                // including empty, replaces what the ALL case or an earlier call
                                // left there.
                                if (strCategory != "-1")
                                {
                                    m_TxtBoxAllNewsCategories.Text = strCategory;
                                }

                                if (strSearch != "")
                                {
                                    m_TxtBoxSearch.Text = strSearch;
                                    m_TxtBoxSearch.BackColor = Color.White;
                                }

                                XmlNode FontSettingNode = CMOTSNewsNodes.SelectSingleNode("FontSettings");

                                m_ComboFontName.SelectedItem = FontSettingNode.Attributes["FontName"].Value;

                                m_DomainUpDownFontSize.Text = FontSettingNode.Attributes["FontSize"].Value;

                                m_ChkBoxFontBold.Checked = Convert.ToBoolean(FontSettingNode.Attributes["Bold"].Value);

                                m_BtnNewsHeadlineEvenColor.BackColor = System.Drawing.Color.FromArgb(Convert.ToInt32(FontSettingNode.Attributes["HeadlineEvenRow"].Value));

                                m_BtnNewsHeadlineOddColor.BackColor = System.Drawing.Color.FromArgb(Convert.ToInt32(FontSettingNode.Attributes["HeadlineOddRow"].Value));

                                m_BtnNewsBackgroundEvenColor.BackColor = System.Drawing.Color.FromArgb(Convert.ToInt32(FontSettingNode.Attributes["BackgroundEvenRow"].Value));

                                m_BtnNewsBackgroundOddColor.BackColor = System.Drawing.Color.FromArgb(Convert.ToInt32(FontSettingNode.Attributes["BackgroundOddRow"].Value));

                                m_BtnFlashNewsFontColor.BackColor = System.Drawing.Color.FromArgb(Convert.ToInt32(FontSettingNode.Attributes["FlashNewsForeColor"].Value));

                                m_BtnFlashNewsBackColor.BackColor = System.Drawing.Color.FromArgb(Convert.ToInt32(FontSettingNode.Attributes["FlashNewsBackColor"].Value));

                                m_BtnSpecialNewsFontColor.BackColor = System.Drawing.Color.FromArgb(Convert.ToInt32(FontSettingNode.Attributes["SpecialNewsForeColor"].Value));

                                m_BtnSpecialNewsBackColor.BackColor = System.Drawing.Color.FromArgb(Convert.ToInt32(FontSettingNode.Attributes["SpecialNewsBackColor"].Value));
                            }
                        }
                        break;

                    // Reaching this label changes no control at all, not even the filter name box
                    // that every named case fills before its section test.
                    default:
                        break;
                }
                // 0 covers a fully loaded filter, a filter name with no matching node and an
                // unlisted source alike. Only an absent section or a thrown exception gives -1.
                return 0;
            }
            catch (Exception errmsg)
            {   
				// The log entry records this form's file-name constant, the method name, the
				// exception message and the TASK_FAILED code. Controls changed before the
				// exception are not restored.
				CErrorLog.WriteLog(TERMINAL_FILE_NAME_NEWS_FILTER_TAB," ReadFilterXml()",errmsg.Message,(short) CErrorLog.enumERROR_CODES.TASK_FAILED);
                // This is the same value returned for an absent section, so callers cannot tell
                // the two apart. Only the absent-section path shows a message box to the user.
                return -1;
            }
        }
    }
}
