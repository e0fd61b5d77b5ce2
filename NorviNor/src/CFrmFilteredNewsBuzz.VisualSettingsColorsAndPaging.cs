/*
 * Manages how the filtered news window looks, which filter it applies and which page of results it
 * shows. Four loaders fill the shared colour fields: SetDefaultFontColors from constants,
 * ReadFilterXMLNodeFontSetting from an XML node, SetNewsColor from CUIFunctions, and
 * ReadColorArrayList from the per-key cache that WriteInColorArrayList fills. The two
 * SetGridViewVisualSettings methods then push those fields onto the grids, so a loader has to run
 * before them. OnApplyFilter resets paging, checks the search input, builds the filter string and
 * starts the async fetch. The paging handlers cut pages out of m_objDataSetNews, and
 * ValidateLorvaDexDate checks a date range against a 180-day window.
 */
using System;
using System.Xml;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using TickerPlant_UI;
using FennoRel;
using TickerPlant_Common;
using TickerPlant_BSE;

namespace NorviNor
{
    public partial class CFrmFilteredNewsBuzz : frmUIBaseAsync
    {
        #region "Function----------------------------------------------------Global"
        /// <summary>
        /// Resets the eight row and news colours, plus the label colours and font, to constants. It
        /// returns 0 on success and -1 after logging an exception. FontSetting is not touched, so
        /// the grid font keeps whatever value it had before.
        /// </summary>
        private short SetDefaultFontColors()
        {
            try
            {
                EvenRowForeColor = CUIConstants.LORVADEX_FILTERED_NEWSBUZZ_DEFAULT_HEADLINE_EVEN_COLOR;
                OddRowForeColor = CUIConstants.LORVADEX_FILTERED_NEWSBUZZ_DEFAULT_HEADLINE_ODD_COLOR;
                EvenRowBackColor = CUIConstants.LORVADEX_FILTERED_NEWSBUZZ_DEFAULT_BACKGROUND_EVEN_COLOR;
                OddRowBackColor = CUIConstants.LORVADEX_FILTERED_NEWSBUZZ_DEFAULT_DBACKGROUND_ODD_COLOR;
                FlashNewsForeColor = CUIConstants.LORVADEX_FILTERED_NEWSBUZZ_DEFAULT_FLASH_NEWS_FONT_COLOR;
                FlashNewsBackColor = CUIConstants.LORVADEX_FILTERED_NEWSBUZZ_DEFAULT_FLASH_NEWS_BACK_COLOR;
                SpecialNewsForeColor = CUIConstants.LORVADEX_FILTERED_NEWSBUZZ_DEFAULT_SPECIAL_NEWS_FONT_COLOR;
                SpecialNewsBackColor = CUIConstants.LORVADEX_FILTERED_NEWSBUZZ_DEFAULT_SPECIAL_NEWS_BACK_COLOR;
                LblBackColor = CUIConstants.Terminal_MarketWatch_Default_LblBackColor;
                LblForeColor = CUIConstants.Terminal_MarketWatch_Default_LblForeColor;
                // The strings convert to a size of 12f and a style value of 1, which is
                // FontStyle.Bold.
                LblFont = new Font("Tahoma", Convert.ToSingle("12"), (FontStyle)Convert.ToInt32("1"));

                return 0;
            }
            catch (Exception e)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ, "SetDefaultFontColors()", e.Message, SEVERITY.CRITICAL);
                return -1;
            }
        }

        /// <summary>
        /// Copies the current colour fields and FontSetting onto the live news grid and returns 0,
        /// or -1 after logging. The "even" fields go to RowsDefaultCellStyle and the "odd" fields
        /// to AlternatingRowsDefaultCellStyle. DataGridView uses the alternating style for
        /// odd-indexed rows, so rows 0, 2, 4 take the even colours and rows 1, 3, 5 take the odd
        /// ones.
        /// </summary>
        public short SetGridViewVisualSettings()
        {
            try
            {
                m_DataGridViewNews.RowsDefaultCellStyle.BackColor = EvenRowBackColor;
                m_DataGridViewNews.AlternatingRowsDefaultCellStyle.BackColor = OddRowBackColor;
                m_DataGridViewNews.RowsDefaultCellStyle.ForeColor = EvenRowForeColor;
                m_DataGridViewNews.AlternatingRowsDefaultCellStyle.ForeColor = OddRowForeColor;
                // The empty area below the last row takes the odd-row back colour.
                m_DataGridViewNews.BackgroundColor = OddRowBackColor;
                // FontSetting is set only by ReadFilterXMLNodeFontSetting or SetNewsColor.
                Font updatedFont = FontSetting;
                m_DataGridViewNews.Font = updatedFont;
                // Keeps the heading panel exactly as tall as the heading text box after a font
                // change.
                m_PanelHeading.Height = m_TxtBoxHeading.Height;
                return 0;
            }
            catch (Exception e)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ, "SetGridViewVisualSettings()", e.Message, SEVERITY.CRITICAL);
                return -1;
            }
        }
        /// <summary>
        /// Applies the same settings as SetGridViewVisualSettings to the static news grid. Any
        /// change to one of the two methods has to be made to the other for the grids to stay
        /// alike.
        /// </summary>
        public short SetGridViewVisualSettingsForStaticGridView()
        {
            try
            {
                m_DataGridViewStaticNews.RowsDefaultCellStyle.BackColor = EvenRowBackColor;
                m_DataGridViewStaticNews.AlternatingRowsDefaultCellStyle.BackColor = OddRowBackColor;
                m_DataGridViewStaticNews.RowsDefaultCellStyle.ForeColor = EvenRowForeColor;
                m_DataGridViewStaticNews.AlternatingRowsDefaultCellStyle.ForeColor = OddRowForeColor;
                m_DataGridViewStaticNews.BackgroundColor = OddRowBackColor;
                Font updatedFont = FontSetting;
                m_DataGridViewStaticNews.Font = updatedFont;
                m_PanelHeading.Height = m_TxtBoxHeading.Height;
                return 0;
            }
            catch (Exception e)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ, "SetGridViewVisualSettingsForStaticGridView()", e.Message, SEVERITY.CRITICAL);
                return -1;
            }
        }

        /// <summary>
        /// Looks up cached colours by key. It scans rows 0 to m_nNewsPerPage-1 of m_objColorArray,
        /// and at the first row whose column 0 equals the key it copies columns 1 to 8 into the
        /// eight colour fields, in the layout WriteInColorArrayList uses. With no match or a null
        /// array the fields stay as they are. If the array has fewer rows than m_nNewsPerPage, or a
        /// cell holds the wrong type, the exception is logged, and any fields already assigned stay
        /// changed.
        /// </summary>
        private void ReadColorArrayList(string f_strRowKey)
        {
            try
            {
                if (null != m_objColorArray)
                {
                    for (int nCt = 0; nCt < m_nNewsPerPage; nCt++)
                    {
                        // The string cast makes == compare by value. An unused slot casts to null
                        // and never equals a non-null key.
                        if (((string)m_objColorArray[nCt,
                            0] == f_strRowKey))
                        {
                            EvenRowForeColor = (Color)m_objColorArray[nCt, 1];
                            OddRowForeColor = (Color)m_objColorArray[nCt, 2];
                            EvenRowBackColor = (Color)m_objColorArray[nCt, 3];
                            OddRowBackColor = (Color)m_objColorArray[nCt, 4];
                            FlashNewsForeColor = (Color)m_objColorArray[nCt, 5];
                            FlashNewsBackColor = (Color)m_objColorArray[nCt, 6];
                            SpecialNewsForeColor = (Color)m_objColorArray[nCt, 7];
                            SpecialNewsBackColor = (Color)m_objColorArray[nCt, 8];
                            break;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ, "ReadColorArrayList()", e.Message, SEVERITY.CRITICAL);
            }
        }

        /// <summary>
        /// Appends the key and the eight current colours at slot m_nCountRow, then advances the
        /// counter. For example, the first call fills slot 0 and leaves the counter at 1. Existing
        /// keys are not checked, so a repeated key takes a new slot while ReadColorArrayList keeps
        /// returning the earlier one. If the slot is out of range, the increment is skipped and the
        /// error is logged.
        /// </summary>
        private void WriteInColorArrayList(string f_strRowKey)
        {
            try
            {
                m_objColorArray[m_nCountRow, 0] = f_strRowKey;
                m_objColorArray[m_nCountRow, 1] = EvenRowForeColor;
                m_objColorArray[m_nCountRow, 2] = OddRowForeColor;
                m_objColorArray[m_nCountRow, 3] = EvenRowBackColor;
                m_objColorArray[m_nCountRow, 4] = OddRowBackColor;
                m_objColorArray[m_nCountRow, 5] = FlashNewsForeColor;
                m_objColorArray[m_nCountRow, 6] = FlashNewsBackColor;
                m_objColorArray[m_nCountRow, 7] = SpecialNewsForeColor;
                m_objColorArray[m_nCountRow, 8] = SpecialNewsBackColor;
                // The counter is never reset in this method, so slots are only ever appended.
                m_nCountRow++;
            }
            catch (Exception e)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ, "WriteInColorArrayList()", e.Message, SEVERITY.CRITICAL);
            }
        }

        /// <summary>
        /// Loads colours and fonts from an XML node and returns 0, or -1 after logging. Colour
        /// attributes hold signed ARGB integers; for example "-16777216" is 0xFF000000, opaque
        /// black. The eight colour attributes and FontSize, Bold and FontName are required: a
        /// missing one throws on .Value, and the fields read before it stay overwritten. The label
        /// and highlight attributes are optional.
        /// </summary>
        private short ReadFilterXMLNodeFontSetting(XmlNode f_objXmlNodeFontSetting)
        {
            try
            {
                EvenRowForeColor = Color.FromArgb(Convert.ToInt32(f_objXmlNodeFontSetting.Attributes["HeadlineEvenRow"].Value));
                OddRowForeColor = Color.FromArgb(Convert.ToInt32(f_objXmlNodeFontSetting.Attributes["HeadlineOddRow"].Value));
                EvenRowBackColor = Color.FromArgb(Convert.ToInt32(f_objXmlNodeFontSetting.Attributes["BackgroundEvenRow"].Value));
                OddRowBackColor = Color.FromArgb(Convert.ToInt32(f_objXmlNodeFontSetting.Attributes["BackgroundOddRow"].Value));
                FlashNewsForeColor = Color.FromArgb(Convert.ToInt32(f_objXmlNodeFontSetting.Attributes["FlashNewsForeColor"].Value));
                FlashNewsBackColor = Color.FromArgb(Convert.ToInt32(f_objXmlNodeFontSetting.Attributes["FlashNewsBackColor"].Value));
                SpecialNewsForeColor = Color.FromArgb(Convert.ToInt32(f_objXmlNodeFontSetting.Attributes["SpecialNewsForeColor"].Value));
                SpecialNewsBackColor = Color.FromArgb(Convert.ToInt32(f_objXmlNodeFontSetting.Attributes["SpecialNewsBackColor"].Value));
                // float.Parse reads the size using the current culture's number format.
                float nFontsize = float.Parse(f_objXmlNodeFontSetting.Attributes["FontSize"].Value);
                string bBold = f_objXmlNodeFontSetting.Attributes["Bold"].Value;
                string nFontName = f_objXmlNodeFontSetting.Attributes["FontName"].Value;
                // Only the exact text "True" selects bold; "true" or "1" gives a regular font.
                short nFlag = 0;
                if (bBold == "True")
                {
                    nFlag = 1;
                }
                if (1 == nFlag)
                {
                    FontSetting = new Font(nFontName, nFontsize, FontStyle.Bold);
                }
                else
                {
                    FontSetting = new Font(nFontName, nFontsize, FontStyle.Regular);
                }
                // With no static news the static panel is hidden; a non-zero count leaves its
                // visibility unchanged here.
                if (0 == StaticNewsCounter)
                {
                    m_bIsStaticPanelVisible = false;
                    StaticPanelVisible = false;
                }

                // When an optional attribute is absent, the current value is kept, for example the
                // one set by SetDefaultFontColors.
                if (f_objXmlNodeFontSetting.Attributes["NewsLabelBackColor"] != null)
                {
                    LblBackColor = Color.FromArgb(Convert.ToInt32(f_objXmlNodeFontSetting.Attributes["NewsLabelBackColor"].Value));
                }

                if (f_objXmlNodeFontSetting.Attributes["NewsLabelForeColor"] != null)
                {
                    LblForeColor = Color.FromArgb(Convert.ToInt32(f_objXmlNodeFontSetting.Attributes["NewsLabelForeColor"].Value));
                }

                // The label font is replaced only when all three attributes are present.
                // LabelFontStyle is a FontStyle integer, for example 1 for bold or 3 for bold and
                // italic.
                if (f_objXmlNodeFontSetting.Attributes["LabelFontName"] != null && f_objXmlNodeFontSetting.Attributes["LabelFontSize"] != null && f_objXmlNodeFontSetting.Attributes["LabelFontStyle"] != null)
                {
                    LblFont = new Font(f_objXmlNodeFontSetting.Attributes["LabelFontName"].Value, Convert.ToSingle(f_objXmlNodeFontSetting.Attributes["LabelFontSize"].Value), (FontStyle)Convert.ToInt32(f_objXmlNodeFontSetting.Attributes["LabelFontStyle"].Value));
                }
                // Convert.ToBoolean accepts "True" or "False" in any letter case; any other text
                // throws, and the method returns -1.
                if (f_objXmlNodeFontSetting.Attributes["HighlightFlashNews"] != null)
                {
                    m_MenuItemHighlightFlashNews.Checked = Convert.ToBoolean(f_objXmlNodeFontSetting.Attributes["HighlightFlashNews"].Value);
                }
                return 0;
            }
            catch (Exception e)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ, "ReadFilterXMLNodeFontSetting()", e.Message, SEVERITY.CRITICAL);
                return -1;
            }
        }

        /// <summary>
        /// Copies the application-wide colours, fonts and extra row spacing from CUIFunctions. The
        /// spacing becomes bottom cell padding on both grids. The colours reach the grids only when
        /// SetGridViewVisualSettings runs, and only the news grid is refreshed here.
        /// </summary>
        private void SetNewsColor()
        {
            try
            {
                EvenRowForeColor = CUIFunctions.EvenRowForeColor;
                EvenRowBackColor = CUIFunctions.EvenRowBackColor;
                OddRowForeColor = CUIFunctions.OddRowForeColor;
                OddRowBackColor = CUIFunctions.OddRowBackColor;
                FlashNewsForeColor = CUIFunctions.FlashNewsForeColor;
                FlashNewsBackColor = CUIFunctions.FlashNewsBackColor;
                SpecialNewsForeColor = CUIFunctions.SpecialNewsForeColor;
                SpecialNewsBackColor = CUIFunctions.SpecialNewsBackColor;
                FontSetting = CUIFunctions.FontSetting;
                LblBackColor = CUIFunctions.LblBackColor;
                LblForeColor = CUIFunctions.LblForeColor;
                LblFont = CUIFunctions.LblFont;
                m_nExtraSpacing = CUIFunctions.NewsExtraSpacing;
                int nSpacing = m_DataGridViewNews.RowTemplate.Height;
                // Padding takes left, top, right, bottom, so a spacing of 4 adds 4 pixels below
                // each cell's content.
                m_DataGridViewNews.DefaultCellStyle.Padding = new Padding(0, 0, 0, this.m_nExtraSpacing);
                m_DataGridViewStaticNews.DefaultCellStyle.Padding = new Padding(0, 0, 0, this.m_nExtraSpacing);
                m_DataGridViewNews.Refresh();
            }
            catch (Exception e)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ, "SetNewsColor()", e.Message, SEVERITY.CRITICAL);
            }
        }

        /// <summary>
        /// Runs when a filter or search is applied. It resets paging and results, reads the sources
        /// and checks the quick-search or keyword input. It then normalises FilterName, updates the
        /// title and, if FilterName is not empty, starts the async fetch. The reset happens before
        /// validation, so rejected input still leaves both grids unbound and the counters at zero.
        /// </summary>
        private void OnApplyFilter()
        {
            try
            {
                //nul the page number
                m_nCurrentPage = 1;

                // While this is 0, m_BtnNext_Click skips its cached-page branch and fetches
                // asynchronously.
                m_nFlagForPages = 0;
                m_strAppliedPreDefinedFilterPath = "";

                // A new empty DataSet drops the old results; the paging handlers then see no
                // tables and fill nothing.
                m_objDataSetNews = new DataSet();

                m_bSetPrimaryKey = false;

                m_DataGridViewNews.DataSource = null;
                m_DataGridViewStaticNews.DataSource = null;

                // ReadMultipleSources fills m_strMultipleSource by reference, and the property is
                // then set to the same value.
                ReadMultipleSources(ref m_strMultipleSource);
                MultipleSource = m_strMultipleSource;
                CheckAllNewsSelected();

                // For a typed quick search, the text becomes the search and the checked filter
                // list shrinks to the single entry "NA". When loading from a workspace,
                // QuickSearchText and the list are kept.
                if (true == QuickSearchCheck)
                {
                    if (IsLoadFromWorkSpace == false)
                    {
                        QuickSearchText = m_TxtBoxQuickSearch.Text;
                        FilterName = "NA";
                        m_ArrayListCheck.Clear();
                        CTPCheckComboBoxItemMVT objCTPCheckComboBoxItemMVT1 = new CTPCheckComboBoxItemMVT("NA", m_ComboFilterProfile.Items.Count);
                        m_ArrayListCheck.Add(FilterName);
                    }
                    // Any result other than 1 from ValidateSearchText stops the apply, shows a
                    // message and zeroes the counters.
                    if (ValidateSearchText(QuickSearchText) != 1)
                    {
                        CTopMostMessageBox.Show("Improper Search Text for multiple searching", "News");
                        this.SetCounterInfo(0, 0, 0);
                        return;
                    }

                    // Saving the quick search is enabled only for non-empty text.
                    if (QuickSearchText != "")
                    {
                        m_menuItemSaveQuickSearch.Enabled = true;
                    }
                }
                if (KeyWordSearchCheck == true)
                {
                    if (NewsSource == "DowJones")
                    {
                        if (IsLoadFromWorkSpace == false)
                        {
                            KeywordSearchText = "-1";
                            KeywordSearchText = m_TxtBoxKeyword.Text;
                            ISINSearchText = "-1";
                            NewsID = -1;
                            KeyWordID = -1;
                        }
                        // Text that starts with "INE" in any letter case, for example "ine123", is
                        // taken as an ISIN code.
                        if (true == m_TxtBoxKeyword.Text.ToUpper().StartsWith("INE"))
                        {
                            ISINSearchText = m_TxtBoxKeyword.Text;
                            KeywordSearchText = m_TxtBoxKeyword.Text.Trim();
                        }
                        else
                        {
                            // For DowJones, non-ISIN text is rejected only while ISINSearchText is
                            // still "-1" and the keyword is non-empty; an empty keyword passes.
                            if ((ISINSearchText == "-1") && KeywordSearchText != "" && KeywordSearchText != "-1")
                            {
                                ClearReadingPane();
                                ClearChartToolBar();
                                KeywordSearchText = m_TxtBoxKeyword.Text.Trim();
                                CTopMostMessageBox.Show("Invalid ISIN Code", "News");
                                m_DataGridViewStaticNews.DataSource = null;
                                m_DataGridViewNews.DataSource = null;
                                this.SetCounterInfo(0, 0, 0);
                                return;
                            }
                        }
                    }
                    else if (NewsSource == "TickerNews")
                    {
                        // For TickerNews the IDs are reset on every apply. The text is then tried
                        // as an ISIN, then as a numeric news ID, then as a keyword name.
                        KeywordSearchText = m_TxtBoxKeyword.Text;
                        ISINSearchText = "-1";
                        NewsID = -1;
                        KeyWordID = -1;
                        if (true == m_TxtBoxKeyword.Text.ToUpper().StartsWith("INE"))
                        {
                            ISINSearchText = m_TxtBoxKeyword.Text;
                            m_bisNewsID = false;
                        }
                        else if (m_TxtBoxKeyword.Text.Length > 0)
                        {
                            try
                            {
                                // "12345" gives NewsID 12345. Text such as "GOLD" throws inside
                                // int.Parse and is treated as not being a news ID.
                                NewsID = int.Parse(m_TxtBoxKeyword.Text);
                                m_bisNewsID = true;
                            }
                            catch
                            {
                                m_bisNewsID = false;
                            }
                        }
                        if (m_bisNewsID == false && ISINSearchText == "-1")
                        {
                            KeywordSearchText = m_TxtBoxKeyword.Text.Trim();
                            // Looks the keyword up in the keyword table through a RowFilter. The
                            // text is uppercased and each single quote is doubled so it stays
                            // inside the filter literal; "o'neil" becomes sKeyWordName ='O''NEIL'.
                            // The first matching row's nKeyWordCode becomes KeyWordID.
                            if (KeywordSearchText != "" && m_objDatasetNewsKeyWord != null && m_objDatasetNewsKeyWord.Tables.Count > 0 && m_objDatasetNewsKeyWord.Tables[0].Columns.Contains("sKeyWordName") && m_objDatasetNewsKeyWord.Tables[0].Columns.Contains("sKeyWordName"))
                            {
                                DataView dataViewSearch = m_objDatasetNewsKeyWord.Tables[0].DefaultView;
                                dataViewSearch.RowFilter = @"sKeyWordName ='" + KeywordSearchText.ToUpper().Replace("'", "''") + "'";
                                if (dataViewSearch.ToTable().Rows.Count > 0)
                                {
                                    KeyWordID = Convert.ToInt32(dataViewSearch.ToTable().Rows[0]["nKeyWordCode"]);
                                }
                                // DefaultView belongs to the table, so the filter is cleared to
                                // leave its rows visible to other users of the view.
                                dataViewSearch.RowFilter = null;
                            }
                            // Non-empty text with no matching keyword is rejected. Empty text
                            // passes with KeyWordID still -1.
                            if (KeyWordID == -1 && m_TxtBoxKeyword.Text != "")
                            {
                                ClearReadingPane();
                                ClearChartToolBar();
                                CTopMostMessageBox.Show("Invalid ISIN/NewsID/Keyword Code", "News");
                                this.SetCounterInfo(0, 0, 0);
                                m_DataGridViewNews.DataSource = null;
                                m_DataGridViewStaticNews.DataSource = null;
                                return;
                            }
                        }
                        else if (KeywordSearchText == "-1")
                        {
                            KeywordSearchText = m_TxtBoxKeyword.Text.Trim();
                        }
                    }
                }
                // A blank filter name or "ALL" is stored as "NA" and recorded as the applied
                // filter.
                if (FilterName.Trim() == "" || FilterName.Equals("ALL"))
                {
                    FilterName = "NA";
                    m_strAppliedFilter = FilterName;
                }
                if (m_strAppliedFilter == "" && IsLoadFromWorkSpace == true)
                {
                    if (m_ComboFilterProfile.Items.Count == 0)
                    {
                        int selIndex = -1;
                        FillFilterCombo();
                    }
                }
                // The date panel stays enabled only for the built-in profiles NA, COMMODITY,
                // EQUITY, BANKERS and FLASHNEWS. Any other filter forces the period to the first
                // combo entry and sets NumberOfDays to "Current".
                if (m_strAppliedFilter != "")
                {
                    if (m_strAppliedFilter.Equals("NA") || m_strAppliedFilter.Equals("COMMODITY") || m_strAppliedFilter.Equals("EQUITY") || m_strAppliedFilter.Equals("BANKERS") || m_strAppliedFilter.Equals("FLASHNEWS"))
                    {
                        m_PanelSelectDate.Enabled = true;
                    }
                    else
                    {
                        m_PanelSelectDate.Enabled = false;
                        if (m_ComboSelectPeriod.Items.Count > 0 && FilterName != "")
                        {
                            // The handler is detached so that setting SelectedIndex does not fire
                            // it, and it is attached again right after.
                            m_ComboSelectPeriod.SelectedIndexChanged -= m_ComboSelectPeriod_SelectedIndexChanged;
                            m_ComboSelectPeriod.SelectedIndex = 0;
                            m_ComboSelectPeriod.SelectedIndexChanged += m_ComboSelectPeriod_SelectedIndexChanged;
                            m_RdBtnSelectPeriod.Checked = true;
                            NumberOfDays = "Current";
                        }
                    }
                }
                // For a manual, non-quick-search apply, FilterName is rebuilt from the checked
                // list joined with "|". For example, ["EQUITY","#Metals"] gives "EQUITY|#Metals".
                // ToArray(typeof(string)) throws if any item is not a string.
                if (IsLoadFromWorkSpace == false && QuickSearchCheck == false)
                {
                    FilterName = string.Join<string>("|", (string[])m_ArrayListCheck.ToArray(typeof(string)));
                }

                string strFilterDispName = "";
                if (QuickSearchCheck == false)
                {
                    strFilterDispName = string.Join<string>("|", (string[])m_ArrayListCheck.ToArray(typeof(string)));
                }
                else
                {
                    strFilterDispName = FilterName;
                }
                // A display name ending in "_predef" loses every "_predef" and gains a leading
                // "#", so "Metals_predef" is shown as "#Metals".
                if (strFilterDispName.EndsWith("_predef"))
                {
                    strFilterDispName = "#" + strFilterDispName.Replace("_predef", "");
                }
                // The window title is set only when the title flag is on, but Tag always receives
                // the same text.
                if (m_bIsTitileVisible)
                {
                    this.Text = "News Source : " + m_ComboNewsSource.Text + ". " + m_strFormTitle + strFilterDispName;
                }
                Tag = "News Source : " + m_ComboNewsSource.Text + ". " + m_strFormTitle + strFilterDispName;

                if (FilterName != "")
                {
                    // Defaults for built-in profiles are reloaded unless a workspace is being
                    // restored for the same news source. Preferences load only on the first form
                    // load, and only if LoadDefaultSettings leaves bisNAProfile true.
                    if (!IsLoadFromWorkSpace || !(WorkSpaceNewsSource == NewsSource))
                    {
                        if (!QuickSearchCheck)
                        {
                            if (FilterName.Equals("NA") || FilterName.Equals("COMMODITY") || FilterName.Equals("EQUITY") || FilterName.Equals("BANKERS") || FilterName.Equals("FLASHNEWS"))
                            {
                                bool bisNAProfile = true;
                                this.LoadDefaultSettings(ref bisNAProfile);
                                if (true == bisNAProfile && m_bFormLoadFirstTime)
                                {
                                    LoadPrefrences();
                                }
                            }
                        }
                    }
                    m_strAppliedPreDefinedFilterName = "";

                    // Turns each "#name" segment into "name_predef", the reverse of the display
                    // mapping. "EQUITY|#Metals" becomes "EQUITY|Metals_predef|", and the trailing
                    // "|" is then removed. Replace removes every "#" in a segment, not only the
                    // first.
                    foreach (string strFilterName in FilterName.Split('|'))
                    {
                        if (strFilterName.StartsWith("#".ToString()))
                        {
                            m_strAppliedPreDefinedFilterName = m_strAppliedPreDefinedFilterName + strFilterName.Replace("#".ToString(), "") + "_predef";
                        }
                        else
                        {
                            m_strAppliedPreDefinedFilterName = m_strAppliedPreDefinedFilterName + strFilterName;
                        }
                        m_strAppliedPreDefinedFilterName = m_strAppliedPreDefinedFilterName + "|";
                    }

                    // FilterName is non-empty here, so Split yields at least one segment and the
                    // string has at least one character to remove.
                    m_strAppliedPreDefinedFilterName = m_strAppliedPreDefinedFilterName.Remove(m_strAppliedPreDefinedFilterName.Length - 1, 1);

                    // Shows the loading image, starts the fetch and disables the news controls
                    // before the splitter width is adjusted.
                    m_PictureBoxLoading.Visible = true;
                    StartAsyncProcess();
                    DisableNewsContorls();
                    SetStaticPanelSplitterwidth();
                }
                // The reading pane is cleared on every path that gets this far, including an empty
                // FilterName.
                ClearReadingPane();

            }
            catch (Exception e)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ, " OnApplyFilter()", e.Message, SEVERITY.CRITICAL);
            }
        }

        /// <summary>
        /// Moves to the next page. A page at or below m_nFlagForPages is cut from the cached
        /// DataSet using 1-based inclusive positions; any other page starts an async fetch. For
        /// example, with 25 per page, page 3 and 60 rows: the last position 75 is above 60, so rows
        /// 51 to 60 are shown.
        /// </summary>
        private void m_BtnNext_Click(object sender, EventArgs e)
        {
            try
            {
                this.m_nCurrentPage++;
                m_bBtnNextClick = true;
                if (IsLoadFromWorkSpace == false)
                {
                    m_PanelSelectDate.Enabled = true;
                    if (m_RdBtnSelectPeriod.Checked == true && m_ComboSelectPeriod.Items.Count > 0 && m_ComboSelectPeriod.Text != "")
                    {
                        NumberOfDays = m_ComboSelectPeriod.Text;
                    }
                }
                // A page number no greater than m_nFlagForPages counts as already loaded.
                if (m_nFlagForPages >= m_nCurrentPage)
                {
                    if (m_objDataSetNews.Tables.Count > 0 && m_objDataSetNews.Tables[0].Rows.Count > 0)
                    {
                        int nLastPosition = m_nCurrentPage * m_nNewsPerPage;
                        int nNewsCount = m_objDataSetNews.Tables[0].Rows.Count;
                        int nStartPosition = nLastPosition - m_nNewsPerPage + 1;
                        if (nLastPosition > m_objDataSetNews.Tables[0].Rows.Count)
                        {
                            this.FillListViewFromDataSet(nStartPosition, nNewsCount, m_objDataSetNews);
                            this.ChangeCounterInfo(nStartPosition, nNewsCount);
                        }
                        else
                        {
                            this.FillListViewFromDataSet(nStartPosition, nLastPosition, m_objDataSetNews);
                            this.ChangeCounterInfo(nStartPosition, nLastPosition);
                        }
                    }
                }
                else
                {
                    // An empty FilterName fetches nothing, yet the page number has still advanced.
                    string search = this.FilterName;
                    if (search != "")
                    {
                        m_PictureBoxLoading.Visible = true;
                        StartAsyncProcess();
                        DisableNewsContorls();
                    }
                }
                // Runs on both paths so the navigation buttons match the new page number.
                EnableDisableButton();
            }
            catch (Exception ex)
            {
                // The direction flag is set even when the click fails.
                m_bBtnNextClick = true;
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ, " m_BtnNext_Click()", ex.Message, SEVERITY.CRITICAL);
            }
        }

        /// <summary>
        /// Steps back one page while the page number is above 0. The slice end is not clamped to
        /// the row count here; going from page 3 to page 2 with 25 per page shows rows 26 to 50.
        /// </summary>
        private void m_BtnPrevious_Click(object sender, EventArgs e)
        {
            try
            {
                m_bBtnNextClick = false;
                if (this.m_nCurrentPage > 0)
                {
                    this.m_nCurrentPage--;
                    if (m_objDataSetNews.Tables.Count > 0 && m_objDataSetNews.Tables[0].Rows.Count > 0)
                    {
                        int nLastPosition = m_nCurrentPage * m_nNewsPerPage;
                        int nStartPosition = nLastPosition - m_nNewsPerPage + 1;
                        this.FillListViewFromDataSet(nStartPosition, nLastPosition, m_objDataSetNews);
                        this.ChangeCounterInfo(nStartPosition, nLastPosition);
                    }
                }
                EnableDisableButton();
            }
            catch (Exception ex)
            {
                m_bBtnNextClick = false;
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ, " m_BtnPrevious_Click()", ex.Message, SEVERITY.CRITICAL);
            }
        }

        /// <summary>
        /// Jumps to page 1 and shows rows 1 to m_nNewsPerPage, for example 1 to 25. m_nFlagForPages
        /// is unchanged, so a later Next click reuses cached pages.
        /// </summary>
        private void m_BtnFirstPosition_Click(object sender, EventArgs e)
        {
            try
            {
                m_bBtnNextClick = false;
                this.m_nCurrentPage = 1;
                if (m_objDataSetNews.Tables.Count > 0 && m_objDataSetNews.Tables[0].Rows.Count > 0)
                {
                    int nLastPosition = m_nCurrentPage * m_nNewsPerPage;
                    int nStartPosition = nLastPosition - m_nNewsPerPage + 1;
                    this.FillListViewFromDataSet(nStartPosition, nLastPosition, m_objDataSetNews);
                    this.ChangeCounterInfo(nStartPosition, nLastPosition);
                }
                EnableDisableButton();
            }
            catch (Exception ex)
            {
                m_bBtnNextClick = false;
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ, " m_BtnFirstPosition_Click()", ex.Message, SEVERITY.CRITICAL);
            }
        }
        /// <summary>
        /// Checks a from/to date range and returns 0 when it is accepted, or -1 after a message
        /// box. On rejection the affected text boxes get their placeholder text back and receive
        /// focus. The day count is (To - 1 day) - From, so From on the 1st and To on the 11th gives
        /// 9. f_nDays is set before any check, so the caller gets it even on failure.
        /// </summary>
        private short ValidateLorvaDexDate(DateTime f_dtFromDate, DateTime f_dtToDate, ref int f_nDays)
        {
            DateTime objDtCurDate = DateTime.Now;
            // The allowed window runs from 180 days before today up to today.
            DateTime objDtAllowedMin = DateTime.Now.Date.AddDays(-180);
            TimeSpan objTmSpanDaysDiffer = f_dtToDate.Date.AddDays(-1) - f_dtFromDate.Date;
            f_nDays = objTmSpanDaysDiffer.Days;
            // Both dates must lie inside the window, with To compared after subtracting one day.
            // Only then are the span limits checked.
            if (System.DateTime.Compare(f_dtToDate, objDtAllowedMin.Date) >= 0 && System.DateTime.Compare(f_dtToDate.AddDays(-1), DateTime.Today) <= 0 && System.DateTime.Compare(f_dtFromDate.Date, objDtAllowedMin.Date) >= 0 && System.DateTime.Compare(f_dtFromDate.Date, DateTime.Today) <= 0)
            {
                // The span may not exceed 180 days; the message text is shown as written.
                if (f_nDays > 180)
                {
                    InitialiseCounter();
                    CTopMostMessageBox.Show("Date Range Cannot Exceed 3 Months", "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    m_TxtBoxFromDate.Text = "From Date";
                    m_TxtBoxToDate.Text = "To Date";
                    m_TxtBoxFromDate.Focus();
                    return -1;
                }
                else if (f_nDays < 0)
                {
                    InitialiseCounter();
                    CTopMostMessageBox.Show("From date cannot be greater than To date", "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    m_TxtBoxFromDate.Text = "From Date";
                    m_TxtBoxToDate.Text = "To Date";
                    m_TxtBoxFromDate.Focus();
                    return -1;
                }
            }
            else
            {
                // Outside the window, the first failing bound is reported in this order: From in
                // the future, From before the window, To minus one day after today, To before the
                // window.
                if (System.DateTime.Compare(f_dtFromDate.Date, DateTime.Today) > 0)
                {
                    InitialiseCounter();
                    m_TxtBoxFromDate.Text = "From Date";
                    CTopMostMessageBox.Show("Selected Option is to View Historical News Only", "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    m_TxtBoxFromDate.Focus();
                    return -1;
                }
                else if (System.DateTime.Compare(f_dtFromDate, objDtAllowedMin.Date) < 0)
                {
                    InitialiseCounter();
                    m_TxtBoxFromDate.Text = "From Date";
                    // The date appears as day, abbreviated month and four-digit year with no
                    // separators.
                    CTopMostMessageBox.Show("News Available From " + objDtAllowedMin.Date.ToString("ddMMMyyyy"), "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    m_TxtBoxFromDate.Focus();
                    return -1;
                }
                else if (System.DateTime.Compare(f_dtToDate.Date.AddDays(-1), DateTime.Today) > 0)
                {
                    InitialiseCounter();
                    m_TxtBoxToDate.Text = "To Date";
                    CTopMostMessageBox.Show("News Available Till " + DateTime.Now.Date.ToString("ddMMMyyyy"), "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    m_TxtBoxToDate.Focus();
                    return -1;
                }
                else if (System.DateTime.Compare(f_dtToDate, objDtAllowedMin.Date) < 0)
                {
                    InitialiseCounter();
                    m_TxtBoxToDate.Text = "To Date";
                    CTopMostMessageBox.Show("News Available For Last 180 Days", "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    m_TxtBoxToDate.Focus();
                    return -1;
                }
            }
            // Reached when every check passes, and also when none of the bound checks in the else
            // branch fires.
            return 0;
        }
        #endregion
    }
}
