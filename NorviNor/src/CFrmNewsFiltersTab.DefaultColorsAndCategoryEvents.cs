/*
 * Loads the news display font and row, flash and special news colours from a per-user XML
 * preferences file into this filter form's pickers, falling back to built-in defaults when the
 * file or its News node is absent. It also handles the form's colour, category and tab events.
 * Each colour button's BackColor serves as the stored colour: the loaders set it and the colour
 * dialog handlers overwrite it. The three category buttons open CFrmNorviNorCategory modally and
 * share one closing handler, which copies the dialog's static m_strUserCategories into a textbox
 * chosen by m_strNewsSource. ValidateSearchText checks bracket balance and operator placement in a
 * search expression.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using FennoRel;
using TickerPlant_Common;
using TickerPlant_Global;
using TickerPlant_UI;
using System.Xml;

namespace NorviNor
{
    public partial class CFrmNewsFiltersTab : System.Windows.Forms.Form
    {
        #region Designer generated code

        #region Default Style Settings

        /// <summary>
        /// Returns 0 when the controls were filled, from the file or from defaults, and -1 after
        /// logging any exception. An exception partway through leaves the controls set before it in
        /// place.
        /// </summary>
        private short SetDefaultColors()
        {
            try
            {
                XmlDocument l_objXmlDocumentPreferencesDetails = new XmlDocument();
                // The path is rebuilt on every call from the startup path and the user id, so it
                // follows whichever user is current.
                m_strNewsPreferenceFilePath = TickerPlant_Common.CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + m_strUserID + "\\Preferences.dat";
                if (System.IO.File.Exists(m_strNewsPreferenceFilePath))
                {
                    // The file is read as text and parsed as XML. Malformed XML throws into the
                    // catch below and returns -1.
                    l_objXmlDocumentPreferencesDetails.LoadXml(System.IO.File.ReadAllText(m_strNewsPreferenceFilePath));
                    XmlElement rootNode = l_objXmlDocumentPreferencesDetails.DocumentElement;
                    string l_strBSENoticeNodeName = "News";

                    // SelectSingleNode with a bare name matches only a direct child of the root,
                    // so a News element nested deeper is not found and the defaults are used.
                    XmlNode l_objNoticeNode = rootNode.SelectSingleNode(l_strBSENoticeNodeName);
                    if (l_objNoticeNode != null)
                    {
                        string l_strFontSetingNodeName = "FontSettings";
                        XmlNode l_objFontSettingNode = l_objNoticeNode.SelectSingleNode(l_strFontSetingNodeName);
                        if (l_objFontSettingNode != null)
                        {
                            // A missing attribute makes the indexer return null, and .Value then
                            // throws into the catch, so every attribute read here must be present.
                            string l_strFontName = l_objFontSettingNode.Attributes["FontName"].Value;
                            string l_strFontSize = l_objFontSettingNode.Attributes["FontSize"].Value;
                            string l_strBoldFlagValue = l_objFontSettingNode.Attributes["Bold"].Value;
                            // float.Parse uses the current culture, so a stored "9.5" parses as
                            // 9.5 only where '.' is the decimal separator.
                            float l_fFontSize = float.Parse(l_strFontSize);
                            short l_nBoldValue = 0;
                            // Only the exact text "True" selects bold; "true", "1" or "False" all
                            // give a regular font.
                            if (l_strBoldFlagValue == "True")
                            {
                                l_nBoldValue = 1;
                            }
                            if (1 == l_nBoldValue)
                            {
                              FontSetting = new System.Drawing.Font(l_strFontName, l_fFontSize, FontStyle.Bold);
                            }
                            else
                            {
                              FontSetting = new System.Drawing.Font(l_strFontName, l_fFontSize, FontStyle.Regular);
                            }
                            // the font list holds installed families, and WriteInXml saves the selected one
                            this.m_ComboFontName.SelectedItem = FontSetting.Name;
                            // The raw attribute text is shown rather than the parsed float, so the
                            // box displays exactly what was stored.
                            this.m_DomainUpDownFontSize.Text = l_strFontSize;
                            // Each colour is stored as a packed 32-bit ARGB integer; for example
                            // -16777216 (0xFF000000) becomes opaque black through FromArgb.
                            this.m_BtnNewsHeadlineEvenColor.BackColor = System.Drawing.Color.FromArgb(System.Convert.ToInt32(l_objFontSettingNode.Attributes["HeadlineEvenRow"].Value));
                            this.m_BtnNewsBackgroundEvenColor.BackColor = System.Drawing.Color.FromArgb(System.Convert.ToInt32(l_objFontSettingNode.Attributes["BackgroundEvenRow"].Value));
                            this.m_BtnNewsBackgroundOddColor.BackColor = System.Drawing.Color.FromArgb(System.Convert.ToInt32(l_objFontSettingNode.Attributes["BackgroundOddRow"].Value));
                            this.m_BtnNewsHeadlineOddColor.BackColor = System.Drawing.Color.FromArgb(System.Convert.ToInt32(l_objFontSettingNode.Attributes["HeadlineOddRow"].Value));
                            this.m_BtnFlashNewsFontColor.BackColor = System.Drawing.Color.FromArgb(System.Convert.ToInt32(l_objFontSettingNode.Attributes["FlashNewsForeColor"].Value));
                            this.m_BtnSpecialNewsBackColor.BackColor = System.Drawing.Color.FromArgb(System.Convert.ToInt32(l_objFontSettingNode.Attributes["SpecialNewsBackColor"].Value));
                            this.m_BtnSpecialNewsFontColor.BackColor = System.Drawing.Color.FromArgb(System.Convert.ToInt32(l_objFontSettingNode.Attributes["SpecialNewsForeColor"].Value));
                            this.m_BtnFlashNewsBackColor.BackColor = System.Drawing.Color.FromArgb(System.Convert.ToInt32(l_objFontSettingNode.Attributes["FlashNewsBackColor"].Value));
                        }
                    }
                    else
                    {
                        // When the file has no News node, the same defaults are applied as when
                        // the file does not exist.
                        DefaultButtonColors();
                    }
                }
                else
                {
                    int nRelVal = -1;
                    nRelVal = DefaultButtonColors();
                }
                
                return 0;
            }
            catch (System.Exception l_excError)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_NEWS_FILTER_TAB, " SetDefaultColors()", l_excError.Message, CErrorType.ERROR);
                return -1;
            }
        }

        /// <summary>
        /// Sets the font picker, the size box and all eight colour buttons from fixed values and
        /// the CUIConstants defaults. It always returns 0. It assigns the same eight buttons that
        /// SetDefaultColors reads from the file, so both paths leave the form in a comparable
        /// state.
        /// </summary>
        private short DefaultButtonColors()
        {
            // Tahoma, or the family that the system shows in its place where it is not installed (DejaVu Sans under Mono on
            // Linux): the font list holds installed families only, and WriteInXml saves the selected one.
            this.m_ComboFontName.SelectedItem = new Font("Tahoma", 9).Name;
            this.m_DomainUpDownFontSize.Text = "9";
            this.m_BtnNewsHeadlineEvenColor.BackColor = CUIConstants.LORVADEX_FILTERED_NEWSBUZZ_DEFAULT_HEADLINE_EVEN_COLOR;
            this.m_BtnNewsHeadlineOddColor.BackColor = CUIConstants.LORVADEX_FILTERED_NEWSBUZZ_DEFAULT_HEADLINE_ODD_COLOR;
            this.m_BtnNewsBackgroundEvenColor.BackColor = CUIConstants.LORVADEX_FILTERED_NEWSBUZZ_DEFAULT_BACKGROUND_EVEN_COLOR;
            this.m_BtnNewsBackgroundOddColor.BackColor = CUIConstants.LORVADEX_FILTERED_NEWSBUZZ_DEFAULT_DBACKGROUND_ODD_COLOR;
            this.m_BtnFlashNewsFontColor.BackColor = CUIConstants.LORVADEX_FILTERED_NEWSBUZZ_DEFAULT_FLASH_NEWS_FONT_COLOR;
            this.m_BtnFlashNewsBackColor.BackColor = CUIConstants.LORVADEX_FILTERED_NEWSBUZZ_DEFAULT_FLASH_NEWS_BACK_COLOR;
            this.m_BtnSpecialNewsFontColor.BackColor = CUIConstants.LORVADEX_FILTERED_NEWSBUZZ_DEFAULT_SPECIAL_NEWS_FONT_COLOR;
            this.m_BtnSpecialNewsBackColor.BackColor = CUIConstants.LORVADEX_FILTERED_NEWSBUZZ_DEFAULT_SPECIAL_NEWS_BACK_COLOR;

            return 0;
        }

        #endregion

        #region Local Methods
        /// <summary>
        /// Despite its name, this handler edits the flash news font colour button. ForeColor and
        /// BackColor get the same colour, so the button shows a plain swatch. Cancelling the dialog
        /// leaves the previous colour untouched.
        /// </summary>
        private void m_BtnFlashNewsEvenColor_Click(object sender, System.EventArgs e)
        {
            if (DialogResult.OK == m_ColorDialogFilterOption.ShowDialog(this))
            {
                m_BtnFlashNewsFontColor.ForeColor = m_ColorDialogFilterOption.Color;
                m_BtnFlashNewsFontColor.BackColor = m_ColorDialogFilterOption.Color;
            }
        }
        /// <summary>
        /// Edits the flash news background colour button; the rest matches the handler above.
        /// </summary>
        private void m_BtnFlashNewsOddColor_Click(object sender, System.EventArgs e)
        {
            if (DialogResult.OK == m_ColorDialogFilterOption.ShowDialog(this))
            {
                m_BtnFlashNewsBackColor.ForeColor = m_ColorDialogFilterOption.Color;
                m_BtnFlashNewsBackColor.BackColor = m_ColorDialogFilterOption.Color;
            }
        }
        /// <summary>
        /// Edits the special news font colour button, keeping the previous colour on cancel.
        /// </summary>
        private void m_BtnSpecialNewsEvenColor_Click(object sender, System.EventArgs e)
        {
            if (DialogResult.OK == m_ColorDialogFilterOption.ShowDialog(this))
            {
                m_BtnSpecialNewsFontColor.ForeColor = m_ColorDialogFilterOption.Color;
                m_BtnSpecialNewsFontColor.BackColor = m_ColorDialogFilterOption.Color;
            }
        }

        /// <summary>
        /// Edits the special news background colour button, keeping the previous colour on cancel.
        /// </summary>
        private void m_BtnSpecialNewsOddColor_Click(object sender, System.EventArgs e)
        {
            if (DialogResult.OK == m_ColorDialogFilterOption.ShowDialog(this))
            {
                m_BtnSpecialNewsBackColor.ForeColor = m_ColorDialogFilterOption.Color;
                m_BtnSpecialNewsBackColor.BackColor = m_ColorDialogFilterOption.Color;
            }
        }

        private void m_ComboTickerCategory_SelectedIndexChanged(object sender, EventArgs e)
        {

        }
        private void m_ComboAgriCategory_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // The combo must be bound to rows of a DataTable or DataView; the first column of the
            // selected row is passed as the key for loading the subcategories.
            FillComboAgriwatchSubCategory(((DataRowView)m_ComboAgriCategory.SelectedItem).Row.ItemArray[0].ToString());
        }
        private void m_TxtBoxSearch_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
        }


        /// <summary>
        /// Passes the current category text, the selected news type converted to int, the news
        /// source and the news type dataset, so the dialog opens with the existing selection.
        /// </summary>
        private void m_btnCategory_Click(object sender, EventArgs e)
        {
            CFrmNorviNorCategory l_objFrmNorviNorCategory = new CFrmNorviNorCategory(m_stInfoFeedUserLogOnResponse, m_TxtBoxCategoryDetails.Text,Convert.ToInt32(m_ComboBoxNewsType.SelectedValue), m_strNewsSource, m_objNewsTypeDataset);
            // The closing handler is attached before ShowDialog so it runs while the dialog's
            // result is still available.
            l_objFrmNorviNorCategory.FormClosing += new FormClosingEventHandler(l_objFrmNorviNorCategory_FormClosing);
            l_objFrmNorviNorCategory.Owner = this;
            l_objFrmNorviNorCategory.TopMost = true;
            l_objFrmNorviNorCategory.ShowDialog();
            // A form shown with ShowDialog is hidden rather than disposed when it closes, so it is
            // disposed explicitly here.
            l_objFrmNorviNorCategory.Dispose();
        }


        /// <summary>
        /// This handler is shared by all three category buttons. The target textbox depends on
        /// m_strNewsSource, not on which button opened the dialog. The string comparisons are
        /// case-sensitive: "Moneylife" goes to the MoneyLife box, "ALL" or "CMOTS" to the all-news
        /// box, and any other value to the category details box.
        /// </summary>
        private void l_objFrmNorviNorCategory_FormClosing(object sender, FormClosingEventArgs e)
        {

            // m_strUserCategories is a static field of the dialog class. When it is empty, every
            // textbox keeps its current text.
            if (CFrmNorviNorCategory.m_strUserCategories != "")
            {
                if(m_strNewsSource =="Moneylife")
                {
                    m_TxtBoxMoneyLifeCategories.Text = CFrmNorviNorCategory.m_strUserCategories;
                }
                else if (m_strNewsSource == "ALL" || m_strNewsSource == "CMOTS")
                {
                    m_TxtBoxAllNewsCategories.Text = CFrmNorviNorCategory.m_strUserCategories;
                }
                else
                {
                    m_TxtBoxCategoryDetails.Text = CFrmNorviNorCategory.m_strUserCategories;
                }
                
            }
        }


        private void m_BtnClear_Click(object  sender, EventArgs e)
        {
            m_TxtBoxCategoryDetails.Text = "";        
        }


        private void m_BtnMoneyLifeCategories_Click(object sender, EventArgs e)
        {
            // Opens the same category dialog with -1 as the news type and no dataset, seeded with
            // the MoneyLife text.
            CFrmNorviNorCategory l_objFrmNorviNorCategory = new CFrmNorviNorCategory(m_stInfoFeedUserLogOnResponse, m_TxtBoxMoneyLifeCategories.Text, -1, m_strNewsSource, null);

            l_objFrmNorviNorCategory.FormClosing += new FormClosingEventHandler(l_objFrmNorviNorCategory_FormClosing);

            l_objFrmNorviNorCategory.Owner = this;

            l_objFrmNorviNorCategory.TopMost = true;

            l_objFrmNorviNorCategory.ShowDialog();
            l_objFrmNorviNorCategory.Dispose();
        }

        private void m_BtnMoneyLifeClear_Click(object sender, EventArgs e)
        {
            m_TxtBoxMoneyLifeCategories.Text = "";
        }

        private void m_ComboBoxNewsType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The categories were picked for the news type that was passed to the dialog, so a
            // change of type discards them.
            m_TxtBoxCategoryDetails.Text = "";
        }

        /// <summary>
        /// Returns 1 for an acceptable search expression and 0 otherwise. Only the empty case shows
        /// a message. The caller's string is not changed, because the reassignments below act on a
        /// local reference to an immutable string.
        /// </summary>
        private short ValidateSearchText(string f_strInputString)
        {
            f_strInputString = f_strInputString.Trim();

            // Padding brackets and +/- with spaces makes each split piece's Trim expose an
            // operator next to a bracket, e.g. "(gold+silver)" becomes " ( gold + silver ) ".
            f_strInputString = f_strInputString.Replace("(", " ( ");
            f_strInputString = f_strInputString.Replace(")", " ) ");
            f_strInputString = f_strInputString.Replace("+", " + ");
            f_strInputString = f_strInputString.Replace("-", " - ");

            // Replacements only add characters, so this is true only when the trimmed input was
            // already empty.
            if (f_strInputString == "")
            {
                CTopMostMessageBox.Show("Please Enter Text", "News");
                return 0;
            }

            string[] l_strLeftBracket,l_strRightBracket;
            string l_strInputString;

            // Splitting yields one more piece than there are separators, so equal lengths mean
            // equal counts of '(' and ')'.
            l_strLeftBracket = f_strInputString.Split('(');
            l_strRightBracket = f_strInputString.Split(')');

            if (l_strLeftBracket.Length != l_strRightBracket.Length)
            {
                return 0; // If left bracket & right bracket is not same number, terminate..
            }

            // Text following a '(' must not start with an operator or a ')', and must not be a
            // lone AND or OR. "(+gold)" fails because its piece "+ gold )" starts with '+', and
            // "()" fails because its piece is ")". An empty piece passes.
            foreach (string l_strLeftBracastWords in l_strLeftBracket)
            {
                l_strInputString = l_strLeftBracastWords.Trim();
                if (l_strInputString.StartsWith("+") || l_strInputString.StartsWith("-") || l_strInputString.StartsWith(")") || l_strInputString.ToUpper()=="AND" || l_strInputString.ToUpper()=="OR")
                {
                    return 0;
                }
            }

            // Mirrors the check above for text before each ')'. For example, "(gold) AND" fails on
            // the trailing piece "AND", while "(gold+silver)" gives "( gold + silver" and "" and
            // passes.
            foreach (string l_strRightBracastWords in l_strRightBracket)
            {
                l_strInputString = l_strRightBracastWords.Trim();
                if ( l_strInputString.EndsWith("+") || l_strInputString.EndsWith("-") ||    l_strInputString.EndsWith("(") || l_strInputString.ToUpper()=="AND" || l_strInputString.ToUpper()=="OR")
                {
                    return 0;
                }
            }

            return 1;
        }
        #endregion

        private void m_BtnAllNewsCategories_Click(object sender, EventArgs e)
        {
            CFrmNorviNorCategory l_objFrmNorviNorCategory = new CFrmNorviNorCategory(m_stInfoFeedUserLogOnResponse, m_TxtBoxAllNewsCategories.Text, -1, m_strNewsSource, null);

            l_objFrmNorviNorCategory.FormClosing += new FormClosingEventHandler(l_objFrmNorviNorCategory_FormClosing);

            l_objFrmNorviNorCategory.Owner = this;

            l_objFrmNorviNorCategory.TopMost = true;

            l_objFrmNorviNorCategory.ShowDialog();
            l_objFrmNorviNorCategory.Dispose();
        }

        private void m_BtnAllNewsClear_Click(object sender, EventArgs e)
        {
            m_TxtBoxAllNewsCategories.Text = "";
        }

        /// <summary>
        /// Runs only when the Font tab becomes selected, the filter view flag is ON and the filter
        /// name is not blank. Otherwise the group boxes keep their current enabled state.
        /// </summary>
        private void m_TabFilterOption_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (sender != null && ((TabControl)sender).SelectedTab != null && ((TabControl)sender).SelectedTab.Name == "m_TabPageFont")
                {
                    if (m_nFilterViewFlag == (short)CFilterViewFlag.ON && m_TxtBoxFilterName.Text.Trim() != "")
                    {
                        // A filter name starting with '#' disables the four colour group boxes;
                        // any other name enables them again.
                        if (m_TxtBoxFilterName.Text.StartsWith('#'.ToString()))
                        {
                            m_GroupBoxNewsHeadline.Enabled = false;
                            m_GroupBoxNewsBackgroundSetting.Enabled = false;
                            m_GroupBoxFlashNews.Enabled = false;
                            m_GroupBoxSpecialNews.Enabled = false;
                        }
                        else
                        {
                            m_GroupBoxNewsHeadline.Enabled = true;
                            m_GroupBoxNewsBackgroundSetting.Enabled = true;
                            m_GroupBoxFlashNews.Enabled = true;
                            m_GroupBoxSpecialNews.Enabled = true;
                        }
                    }
                }
            }
            catch (Exception)
            {
                // do nothing..
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Components are released only on an explicit dispose, not from the finalizer path.
            // The base class then releases the form itself.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #endregion

    }
}
