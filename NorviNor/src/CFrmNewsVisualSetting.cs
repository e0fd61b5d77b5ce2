/*
 * Lets a user change how a news list looks: the headline font, size and bold flag; fore and back
 * colors for even rows, odd rows, flash news and special news; extra row spacing; and the font and
 * colors of a news label. The constructor enables or disables groups and the Save box depending on
 * the news source and filter name. Load then fills the pickers from the static settings in
 * TickerPlant_UI.CUIFunctions, and each color or font button keeps the user's pick in the button's
 * own BackColor or in LblFont. Apply copies those picks back into CUIFunctions through
 * SetColorProperty and, when Save is checked, writes them as attributes of one element in the
 * per-user NewsFilter.dat XML file before closing the form. Restore Default refills the controls
 * from the per-user Preferences.dat, or from built-in constants when that file or its News node is
 * missing, and shares nothing until Apply.
 */
using System;
using System.Windows.Forms;
using TickerPlant_UI;

namespace NorviNor
{
    /// <summary>
    /// Nothing edited on this form reaches CUIFunctions or any file until Apply runs, so closing
    /// the form any other way drops every pick, because the buttons and LblFont are the only places
    /// the edited values are held.
    /// </summary>
    public class CFrmNewsVisualSetting : System.Windows.Forms.Form
    {
        #region Declarations

        /// <summary>
        /// terminal file name
        /// </summary>
        public const string TERMINAL_FILE_NAME_NEWS_VISUAL_SETTINGS = "FrmNewsVisualSetting.cs";

        #endregion
        /// <summary>
        /// News source name passed by the caller, compared by exact, case-sensitive match. It
        /// decides which groups the constructor enables, which shared flash and special colors
        /// SetColorProperty writes, and which switch branch of Apply saves.
        /// </summary>
        private String m_strNewsSource;
        /// <summary>
        /// Filter name passed by the caller. It decides whether Save is enabled, and in Apply it
        /// becomes the XML element name under which the settings are saved. CreateNode throws on a
        /// name that is not a valid XML name, and Apply's catch then logs the error and leaves the
        /// form open.
        /// </summary>
        private String m_strFilterName;
        /// <summary>
        /// Built in the constructor from the startup path, the user ID folder and NewsFilter.dat.
        /// Apply creates the file when it is absent but not the user folder, so a missing folder
        /// makes the file open throw and Apply logs the error.
        /// </summary>
        private String m_strNewsFilterFilePath;
        /// <summary>
        /// Set only inside SetDefaultColors, on each Restore Default press, to the user's
        /// Preferences.dat path.
        /// </summary>
        private String m_strNewsPreferenceFilePath;
        /// <summary>
        /// User ID with trailing null characters removed. It names the per-user folder for both
        /// data files and, in a newly created NewsFilter.dat, the root element.
        /// </summary>
        private String m_strUserID;
        private System.Windows.Forms.GroupBox m_groupBoxEvenRow;
        private System.Windows.Forms.GroupBox m_groupBoxOddRow;
        private System.Windows.Forms.GroupBox m_groupBoxFlashNews;
        private System.Windows.Forms.GroupBox m_groupBoxSpecialNews;
        /// <summary>
        /// When checked, Apply also writes the settings to NewsFilter.dat. For the single-filter
        /// sources and DowJones, the constructor disables it whenever the filter name is not one
        /// that Apply's branch for that source saves.
        /// </summary>
        private FennoRel.CTickerPlantCheckBox m_ChkBoxSave;
        private FennoRel.CTickerPlantButton m_BtnApply;
        /// <summary>
        /// Each of the eight row, flash and special color buttons holds its current pick in
        /// BackColor. Load, the click handlers, SetDefaultColors and DefaultButtonColors write it;
        /// SetColorProperty and Apply read it back.
        /// </summary>
        private FennoRel.CTickerPlantButton m_BtnEvenRowBackColor;
        private FennoRel.CTickerPlantButton m_BtnEvenRowForeColor;
        private FennoRel.CTickerPlantLabel m_LabelEvenForeColor;
        private FennoRel.CTickerPlantLabel m_LabelEvenBackColor;
        private FennoRel.CTickerPlantButton m_BtnOddRowBackColor;
        private FennoRel.CTickerPlantButton m_BtnOddRowForeColor;
        private FennoRel.CTickerPlantLabel m_LabelOddEvenRow;
        private FennoRel.CTickerPlantLabel m_LabelOddBackColor;
        private FennoRel.CTickerPlantButton m_BtnFlashBackColor;
        private FennoRel.CTickerPlantButton m_BtnFlashForeColor;
        private FennoRel.CTickerPlantLabel m_LabelFlashForeColor;
        private FennoRel.CTickerPlantLabel m_LabelFlashBackColor;
        private FennoRel.CTickerPlantButton m_BtnSpecialBackColor;
        private FennoRel.CTickerPlantButton m_BtnSpecialForeColor;
        private FennoRel.CTickerPlantLabel m_LabelSpecialForeColor;
        private FennoRel.CTickerPlantLabel m_LabelSpecialBackColor;
        private FennoRel.CTickerPlantLabel m_LabelFont;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox m_groupboxFontSetting;
        /// <summary>
        /// One color dialog serves every color button, so it opens on whatever color it last held.
        /// Only the two label color handlers set its Color before showing it.
        /// </summary>
        private System.Windows.Forms.ColorDialog m_DialogColor;
        /// <summary>
        /// Read-only up-down that holds the sizes 72 down to 8 as boxed ints after Load. Its Text
        /// is what SetColorProperty parses and what Apply stores as FontSize.
        /// </summary>
        private FennoRel.CTickerPlantDomainUpDown m_DomainUpDownFontSize;
        private System.Windows.Forms.FontDialog m_DialogFont;
        private FennoRel.CTickerPlantCheckBox m_CheckBoxBold;
        /// <summary>
        /// Holds the installed font family names after Load. Its SelectedItem string becomes the
        /// headline font name in both the shared font and the saved FontName attribute.
        /// </summary>
        private FennoRel.CTickerPlantComboBox m_ComboFontName;
        private FennoRel.CTickerPlantButton m_BtnRestoreDefault;
        private System.Windows.Forms.GroupBox m_GrpBoxLabel;
        private FennoRel.CTickerPlantLabel m_LabelFontLblSettings;
        /// <summary>
        /// Shows only the label font's name as its text; the full font, with size and style, lives
        /// in LblFont.
        /// </summary>
        private FennoRel.CTickerPlantButton m_ButtonLblFont;
        private FennoRel.CTickerPlantButton m_ButtonLblBackColor;
        private FennoRel.CTickerPlantButton m_ButtonLblForeColor;
        private FennoRel.CTickerPlantLabel m_LblForeColorLblSettings;
        private FennoRel.CTickerPlantLabel m_LblBackColorLblSetting;
        private FennoRel.CTickerPlantLabel m_LabelExtraSpacing;
        /// <summary>
        /// Read-only up-down that holds the ints 25 down to 0 after Load. Its Text is converted to
        /// an int for CUIFunctions.NewsExtraSpacing and saved as ExtraSpacing by every Apply branch
        /// except ALL.
        /// </summary>
        private FennoRel.CTickerPlantDomainUpDown m_ComboBoxExtraSpacing;

        /// <summary>
        /// Label font picked on this form. Load sets it only when the shared label font is
        /// non-null, and the font dialog replaces it. SetColorProperty copies it to
        /// CUIFunctions.LblFont, and Apply reads its name, size and style.
        /// </summary>
        System.Drawing.Font m_objLblFont;

        /// <summary>
        /// sets/gets Font value
        /// </summary>
        public System.Drawing.Font LblFont
        {
            get
            {
                return m_objLblFont;
            }
            set
            {
                m_objLblFont = value;
            }
        }
        #region Constructor
        /// <summary>
        /// Stores the source and filter, derives the user ID and the filter-file path, then sets
        /// which controls are enabled. For TickerNews, PTI, AgriWatch, BSE and Moneylife, the
        /// special group is off, the flash group is on only for TickerNews, and Save is on only for
        /// filter NA. For DowJones both groups are on, and Save is on for NA, COMMODITY, EQUITY,
        /// BANKERS or FLASHNEWS. Any other source, ALL included, keeps these controls at their
        /// designer state, which is enabled. An exception is logged instead of thrown.
        /// </summary>
        public CFrmNewsVisualSetting(TickerPlant_Global.tagInfoFeedUserLogOnResponse f_stInfoFeedUserLogOnResponse,String f_strNewsSource,String f_strFilterName)
        {
         
            try
            {
                // Must run first, because the enable settings below write to controls that it
                // creates.
                InitializeComponent();
                m_strNewsSource = f_strNewsSource;
                m_strFilterName = f_strFilterName;
                m_strUserID = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_stInfoFeedUserLogOnResponse.UserId);

                m_strNewsFilterFilePath = TickerPlant_Common.CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + m_strUserID + "\\" + "NewsFilter.dat";
                // None of these sources has special-news colors on this form, so that group is
                // switched off below for all of them.
                if (f_strNewsSource == "TickerNews" || f_strNewsSource == "PTI" || f_strNewsSource == "AgriWatch" || f_strNewsSource == "BSE"  || f_strNewsSource=="Moneylife")
                {
                    if (f_strNewsSource == "TickerNews")
                    {
                        m_groupBoxFlashNews.Enabled = true;
                    }
                    else
                    {
                        m_groupBoxFlashNews.Enabled = false;
                    }
                    m_groupBoxSpecialNews.Enabled = false;
                    // Only the default filter NA can be saved for these sources. This matches
                    // Apply, whose branches for them write only when the filter is NA.
                    if (f_strFilterName == "NA")
                    {
                        m_ChkBoxSave.Enabled = true;
                    }
                    else
                    {
                        m_ChkBoxSave.Enabled = false;
                    }
                    
                }
                else if (f_strNewsSource == "DowJones")
                {
                    m_groupBoxFlashNews.Enabled = true;
                    m_groupBoxSpecialNews.Enabled = true;
                    // These five names are exactly the ones Apply's DowJones branch accepts, so
                    // the two lists must be changed together.
                    if (f_strFilterName == "NA" || f_strFilterName == "COMMODITY" || f_strFilterName == "EQUITY" || f_strFilterName == "BANKERS" || f_strFilterName == "FLASHNEWS")
                    {
                        m_ChkBoxSave.Enabled = true;
                    }
                    else
                    {
                        m_ChkBoxSave.Enabled = false;
                    }
                }
            }
            catch (Exception cException)
            {
                // Because of this catch, the caller gets a form object back even when setup fails
                // partway, with whatever controls were set before the failure.
                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_NEWS_VISUAL_SETTINGS, " CFrmNewsVisualSettings()", cException.Message, 3);
            }
        }
        #endregion

        /// <summary>
        /// Runs after the constructor, when the form first loads. It fills the font, size and
        /// spacing lists, then shows the current shared values from CUIFunctions on the controls.
        /// Empty shared label colors and a null shared label font are replaced on screen by
        /// defaults.
        /// </summary>
        private void CFrmNewsVisualSetting_Load(object sender, EventArgs e)
        {
            // Adds every installed family name in the order FontFamily.Families returns them, so
            // the shared font name can be selected below by string match.
            foreach (System.Drawing.FontFamily objFontName in System.Drawing.FontFamily.Families)
            {
                m_ComboFontName.Items.Add(objFontName.Name);
            }
            // Adds 65 boxed ints, from 72 down to 8, so the item selected below must be given as
            // an int, not as a string.
            for (int iCount = 72; iCount >= 8; iCount--)
            {
                m_DomainUpDownFontSize.Items.Add(iCount);
            }
            m_BtnEvenRowForeColor.BackColor = TickerPlant_UI.CUIFunctions.EvenRowForeColor;
            m_BtnEvenRowBackColor.BackColor = TickerPlant_UI.CUIFunctions.EvenRowBackColor;
            m_BtnOddRowForeColor.BackColor = TickerPlant_UI.CUIFunctions.OddRowForeColor;
            m_BtnOddRowBackColor.BackColor = TickerPlant_UI.CUIFunctions.OddRowBackColor;
            m_BtnFlashForeColor.BackColor = TickerPlant_UI.CUIFunctions.FlashNewsForeColor;
            m_BtnFlashBackColor.BackColor = TickerPlant_UI.CUIFunctions.FlashNewsBackColor;
            m_BtnSpecialForeColor.BackColor = TickerPlant_UI.CUIFunctions.SpecialNewsForeColor;
            m_BtnSpecialBackColor.BackColor = TickerPlant_UI.CUIFunctions.SpecialNewsBackColor;
            // Only the Bold flag of the shared font is shown; other styles, such as italic, have
            // no control on this form.
            m_CheckBoxBold.Checked = TickerPlant_UI.CUIFunctions.FontSetting.Bold;
            // Both label buttons get their final color from the LblBackColor and LblForeColor
            // checks further down, which cover every case and overwrite what these two lines set.
            m_ButtonLblBackColor.BackColor = TickerPlant_UI.CUIFunctions.LblBackcolorNewsLabel;
            m_ButtonLblForeColor.BackColor = TickerPlant_UI.CUIFunctions.LblForecolorNewsLabel;
            m_ComboFontName.SelectedItem = TickerPlant_UI.CUIFunctions.FontSetting.Name;
            // Text and SelectedItem are both set, and SelectedItem must be a boxed int equal to a
            // list entry. For example, a shared size of 9 gives the Text "9" and selects the int
            // item 9.
            m_DomainUpDownFontSize.Text = TickerPlant_UI.CUIFunctions.FontSetting.Size.ToString();
            m_DomainUpDownFontSize.SelectedItem = Convert.ToInt32(TickerPlant_UI.CUIFunctions.FontSetting.Size.ToString());
            // An empty color is treated as no label color set yet, so the market watch default is
            // shown instead. The else-if is the exact negation, so one of the two branches always
            // runs.
            if (TickerPlant_UI.CUIFunctions.LblBackColor.IsEmpty)
            {
                m_ButtonLblBackColor.BackColor = TickerPlant_UI.CUIConstants.Terminal_MarketWatch_Default_LblBackColor;
            }
            else if (!TickerPlant_UI.CUIFunctions.LblBackColor.IsEmpty)
            {
                m_ButtonLblBackColor.BackColor = TickerPlant_UI.CUIFunctions.LblBackColor;
            }
            if (TickerPlant_UI.CUIFunctions.LblForeColor.IsEmpty)
            {
                m_ButtonLblForeColor.BackColor = TickerPlant_UI.CUIConstants.Terminal_MarketWatch_Default_LblForeColor;
            }
            else if (!TickerPlant_UI.CUIFunctions.LblForeColor.IsEmpty)
            {
                m_ButtonLblForeColor.BackColor = TickerPlant_UI.CUIFunctions.LblForeColor;
            }
            // With no shared label font, the button shows Tahoma while LblFont keeps whatever it
            // held, which on a fresh form is null.
            if (TickerPlant_UI.CUIFunctions.LblFont == null)
            {
                m_ButtonLblFont.Text = "Tahoma";
            }
            else
            {
                m_ButtonLblFont.Text = TickerPlant_UI.CUIFunctions.LblFont.Name;
                LblFont = TickerPlant_UI.CUIFunctions.LblFont;
            }
            // Cleared and refilled with 26 boxed ints, from 25 down to 0. The font name and size
            // lists above are not cleared before filling.
            m_ComboBoxExtraSpacing.Items.Clear();
            for (int iCount = 25; iCount >= 0; iCount--)
            {
                m_ComboBoxExtraSpacing.Items.Add(iCount); 
            }
            // As with the font size, Text and an int SelectedItem are both set. A shared spacing
            // of 3 shows "3" and selects the int item 3.
            m_ComboBoxExtraSpacing.Text = TickerPlant_UI.CUIFunctions.NewsExtraSpacing.ToString();
            m_ComboBoxExtraSpacing.SelectedItem = Convert.ToInt32(TickerPlant_UI.CUIFunctions.NewsExtraSpacing.ToString());
        }

        /// <summary>
        /// On OK, the picked color becomes the button's BackColor, which is where SetColorProperty
        /// and Apply read it; ForeColor is set as well but is read nowhere. Cancel leaves the
        /// button unchanged. This color feeds EvenRowForeColor and the HeadlineEvenRow attribute.
        /// </summary>
        private void m_btnEvenRowForeColor_Click(object sender, EventArgs e)
        {
            if (DialogResult.OK == m_DialogColor.ShowDialog(this))
            {
                m_BtnEvenRowForeColor.ForeColor = m_DialogColor.Color;
                m_BtnEvenRowForeColor.BackColor = m_DialogColor.Color;
            }
        }

        /// <summary>
        /// Same pattern as the even row fore color handler; this color feeds
        /// CUIFunctions.EvenRowBackColor and the BackgroundEvenRow attribute.
        /// </summary>
        private void m_btnEvenRowBackColor_Click(object sender, EventArgs e)
        {
            if (DialogResult.OK == m_DialogColor.ShowDialog(this))
            {
                m_BtnEvenRowBackColor.ForeColor = m_DialogColor.Color;
                m_BtnEvenRowBackColor.BackColor = m_DialogColor.Color;
            }
        }

        /// <summary>
        /// Same pattern; this color feeds CUIFunctions.OddRowForeColor and the HeadlineOddRow
        /// attribute.
        /// </summary>
        private void m_btnOddRowForeColor_Click(object sender, EventArgs e)
        {
            if (DialogResult.OK == m_DialogColor.ShowDialog(this))
            {
                m_BtnOddRowForeColor.ForeColor = m_DialogColor.Color;
                m_BtnOddRowForeColor.BackColor = m_DialogColor.Color;
            }
        }

        /// <summary>
        /// Same pattern; this color feeds CUIFunctions.OddRowBackColor and the BackgroundOddRow
        /// attribute.
        /// </summary>
        private void m_btnOddRowBackColor_Click(object sender, EventArgs e)
        {
            if (DialogResult.OK == m_DialogColor.ShowDialog(this))
            {
                m_BtnOddRowBackColor.ForeColor = m_DialogColor.Color;
                m_BtnOddRowBackColor.BackColor = m_DialogColor.Color;
            }
        }

        /// <summary>
        /// Same pattern. This color is shared as FlashNewsForeColor only for the DowJones, ALL and
        /// TickerNews sources, but it is saved as the FlashNewsForeColor attribute by every save
        /// branch.
        /// </summary>
        private void m_btnFlashForeColor_Click(object sender, EventArgs e)
        {
            if (DialogResult.OK == m_DialogColor.ShowDialog(this))
            {
                m_BtnFlashForeColor.ForeColor = m_DialogColor.Color;
                m_BtnFlashForeColor.BackColor = m_DialogColor.Color;
            }
        }

        /// <summary>
        /// Same pattern. This color is shared as FlashNewsBackColor only for DowJones, ALL and
        /// TickerNews, and saved by every save branch.
        /// </summary>
        private void m_btnFlashBackColor_Click(object sender, EventArgs e)
        {
            if (DialogResult.OK == m_DialogColor.ShowDialog(this))
            {
                m_BtnFlashBackColor.ForeColor = m_DialogColor.Color;
                m_BtnFlashBackColor.BackColor = m_DialogColor.Color;
            }
        }

        /// <summary>
        /// Same pattern. This color is shared as SpecialNewsForeColor only for DowJones and ALL,
        /// and saved by every save branch.
        /// </summary>
        private void m_btnSpecialForeColor_Click(object sender, EventArgs e)
        {
            if (DialogResult.OK == m_DialogColor.ShowDialog(this))
            {
                m_BtnSpecialForeColor.ForeColor = m_DialogColor.Color;
                m_BtnSpecialForeColor.BackColor = m_DialogColor.Color;
            }
        }

        /// <summary>
        /// Same pattern. This color is shared as SpecialNewsBackColor only for DowJones and ALL,
        /// and saved by every save branch.
        /// </summary>
        private void m_btnSpecialBackColor_Click(object sender, EventArgs e)
        {
            if (DialogResult.OK == m_DialogColor.ShowDialog(this))
            {
                m_BtnSpecialBackColor.ForeColor = m_DialogColor.Color;
                m_BtnSpecialBackColor.BackColor = m_DialogColor.Color;
            }
        }

        /// <summary>
        /// Pushes every pick into CUIFunctions. Then, if Save is checked, it rewrites the settings
        /// element for this source and filter in NewsFilter.dat, and finally closes the form. Any
        /// exception, whether from parsing, XML or file access, is logged and leaves the form open.
        /// Shared values already set by SetColorProperty stay set.
        /// </summary>
        private void m_BtnApply_Click(object sender, EventArgs e)
        {
            System.Xml.XmlDocument xmlDocFilter;
            System.Xml.XmlElement xmlElement;
            System.Xml.XmlNode xmlFilter;
            System.Xml.XmlAttribute xmlAttribute;
            string strNewsName;
            System.Xml.XmlNode xmlNodeNewsNode;
            System.Xml.XmlNode xmlNodeName;
            System.Xml.XmlNodeList xmlNodeListNewsNode;
            short iSetDefNewsNodeName;
            int iNewsNodeNameCount;
            String strNewsNodeName;
            short iSetFilterName;
            int iNewFilterNameCount;
            String strFilterNameMatch;
            System.IO.FileStream fileStream;
            System.IO.StreamWriter streamWriter;

            try
            {
                // Runs before the save block, so the shared values change even when Save is
                // unchecked or the source has no save branch.
                SetColorProperty();
                if (m_ChkBoxSave.Checked)
                {
                    // A missing file is seeded with an empty root element named after the user ID,
                    // such as <u1></u1>, so LoadXml below always finds a document element.
                    if (System.IO.File.Exists(m_strNewsFilterFilePath) == false)
                    {
                        // Opening with Create and closing at once makes an empty file; the
                        // StreamWriter below then overwrites it with the root element.
                        fileStream = new System.IO.FileStream(m_strNewsFilterFilePath, System.IO.FileMode.Create, System.IO.FileAccess.Write, System.IO.FileShare.Write);
                        fileStream.Close();
                        streamWriter = new System.IO.StreamWriter(m_strNewsFilterFilePath);
                        streamWriter.Write("<" + m_strUserID + ">" + "</" + m_strUserID + ">");
                        streamWriter.Close();
                    }
                    xmlDocFilter = new System.Xml.XmlDocument();
                    // With a null resolver, the document does not fetch external DTDs or entities
                    // while it loads.
                    xmlDocFilter.XmlResolver = null;
                    //Loading User News Filter File
                    xmlDocFilter.LoadXml(System.IO.File.ReadAllText(m_strNewsFilterFilePath));
                    xmlElement = xmlDocFilter.DocumentElement;
                    xmlFilter = null;
                    xmlNodeNewsNode = null;
                    xmlNodeName = null;

                    // Each case handles one source. It finds or creates Default, then that
                    // source's own Default...News child, replaces any child named after the filter
                    // with a fresh element holding all attributes, and saves the file. A source
                    // with no case, or a filter its case does not accept, saves nothing but still
                    // reaches Close.
                    switch (m_strNewsSource)
                    {
                        case "ALL":
                            // Only the default filter NA is saved for the ALL source, giving
                            // <u1><Default><DefaultALLNews><NA
                            // .../></DefaultALLNews></Default></u1>.
                            if (m_strFilterName == "NA")
                            {
                                strNewsName = "Default";
                                strFilterNameMatch = "DefaultALLNews";
                                // GetElementsByTagName searches every descendant, but the existing
                                // node is then taken with SelectSingleNode, which looks only at
                                // the root's direct children, so Default is expected right under
                                // the root.
                                xmlNodeListNewsNode = xmlElement.GetElementsByTagName(strNewsName);
                                if (xmlNodeListNewsNode.Count == 0)
                                {
                                    // A newly created Default is not yet part of the tree; the
                                    // AppendChild calls at the end of this case attach it.
                                    xmlNodeName = xmlDocFilter.CreateNode(System.Xml.XmlNodeType.Element, strNewsName, "");
                                }
                                else
                                {
                                    // Reusing the existing Default keeps the entries other sources
                                    // saved under it.
                                    xmlNodeName = xmlElement.SelectSingleNode(strNewsName);
                                }
                                // The flag stays 1 until a child named DefaultALLNews is found,
                                // then becomes 0: 0 means reuse that child, 1 means create a new
                                // one. HasChildNodes also counts text or whitespace children,
                                // whose names such as #text never match.
                                iSetDefNewsNodeName = 1;
                                if (xmlNodeName.HasChildNodes)
                                {
                                    for (iNewsNodeNameCount = 0; iNewsNodeNameCount < xmlNodeName.ChildNodes.Count; iNewsNodeNameCount++)
                                    {
                                        strNewsNodeName = xmlNodeName.ChildNodes[iNewsNodeNameCount].Name;
                                        if (strNewsNodeName == strFilterNameMatch)
                                        {
                                            iSetDefNewsNodeName = 0;
                                            break;
                                        }
                                    }
                                }
                                if (iSetDefNewsNodeName == 0)
                                {
                                    xmlNodeNewsNode = xmlNodeName.SelectSingleNode(strFilterNameMatch);
                                }
                                else
                                {
                                    // New source node; it is attached to Default by the
                                    // AppendChild calls at the end of this case.
                                    xmlNodeNewsNode = xmlDocFilter.CreateNode(System.Xml.XmlNodeType.Element, strFilterNameMatch, "");
                                }

                                // Second search, this time for a child named after the filter.
                                // strFilterNameMatch is reused as the loop variable here, so after
                                // this loop it no longer holds DefaultALLNews.
                                iSetFilterName = 0;
                                if (xmlNodeNewsNode != null)
                                {
                                    for (iNewFilterNameCount = 0; iNewFilterNameCount < xmlNodeNewsNode.ChildNodes.Count; iNewFilterNameCount++)
                                    {
                                        strFilterNameMatch = xmlNodeNewsNode.ChildNodes[iNewFilterNameCount].Name;
                                        if (m_strFilterName == strFilterNameMatch)
                                        {
                                            iSetFilterName = 1;
                                            break;
                                        }
                                    }
                                }
                                // Removing the old element first means the filter appears only
                                // once, holding only the attributes written below; values from the
                                // old element are not merged in.
                                if (iSetFilterName == 1)
                                {
                                    xmlFilter = xmlNodeNewsNode.SelectSingleNode(m_strFilterName);
                                    xmlNodeNewsNode.RemoveChild(xmlFilter);
                                }
                                // Rebuilt from scratch on each save, so its attributes reflect the
                                // controls exactly as they were when Apply was pressed.
                                xmlFilter = xmlDocFilter.CreateNode(System.Xml.XmlNodeType.Element, m_strFilterName, "");
                                xmlAttribute = xmlDocFilter.CreateAttribute("FontName");
                                xmlAttribute.Value = m_ComboFontName.SelectedItem.ToString();
                                xmlFilter.Attributes.Append(xmlAttribute);
                                xmlAttribute = xmlDocFilter.CreateAttribute("FontSize");
                                // Stored as the up-down's text, such as "9".
                                xmlAttribute.Value = m_DomainUpDownFontSize.Text;
                                xmlFilter.Attributes.Append(xmlAttribute);
                                xmlAttribute = xmlDocFilter.CreateAttribute("Bold");
                                // bool.ToString gives "True" or "False"; SetDefaultColors, reading
                                // a file in the same attribute format, checks for exactly "True".
                                xmlAttribute.Value = m_CheckBoxBold.Checked.ToString();
                                xmlFilter.Attributes.Append(xmlAttribute);
                                xmlAttribute = xmlDocFilter.CreateAttribute("HeadlineEvenRow");
                                // Colors are stored as the signed ARGB int from ToArgb. For
                                // example, opaque red 0xFFFF0000 is saved as "-65536", and
                                // Color.FromArgb on that int gives red back. Headline attributes
                                // take the fore color buttons, and Background attributes take the
                                // back color buttons.
                                xmlAttribute.Value = m_BtnEvenRowForeColor.BackColor.ToArgb().ToString();
                                xmlFilter.Attributes.Append(xmlAttribute);

                                xmlAttribute = xmlDocFilter.CreateAttribute("HeadlineOddRow");
                                xmlAttribute.Value = m_BtnOddRowForeColor.BackColor.ToArgb().ToString();
                                xmlFilter.Attributes.Append(xmlAttribute);

                                xmlAttribute = xmlDocFilter.CreateAttribute("BackgroundEvenRow");
                                xmlAttribute.Value = m_BtnEvenRowBackColor.BackColor.ToArgb().ToString();
                                xmlFilter.Attributes.Append(xmlAttribute);

                                xmlAttribute = xmlDocFilter.CreateAttribute("BackgroundOddRow");
                                xmlAttribute.Value = m_BtnOddRowBackColor.BackColor.ToArgb().ToString();
                                xmlFilter.Attributes.Append(xmlAttribute);

                                // Flash and special colors are saved from their buttons whether or
                                // not their group box was enabled.
                                xmlAttribute = xmlDocFilter.CreateAttribute("FlashNewsForeColor");
                                xmlAttribute.Value = m_BtnFlashForeColor.BackColor.ToArgb().ToString();
                                xmlFilter.Attributes.Append(xmlAttribute);

                                xmlAttribute = xmlDocFilter.CreateAttribute("FlashNewsBackColor");
                                xmlAttribute.Value = m_BtnFlashBackColor.BackColor.ToArgb().ToString();
                                xmlFilter.Attributes.Append(xmlAttribute);

                                xmlAttribute = xmlDocFilter.CreateAttribute("SpecialNewsForeColor");
                                xmlAttribute.Value = m_BtnSpecialForeColor.BackColor.ToArgb().ToString();
                                xmlFilter.Attributes.Append(xmlAttribute);

                                xmlAttribute = xmlDocFilter.CreateAttribute("SpecialNewsBackColor");
                                xmlAttribute.Value = m_BtnSpecialBackColor.BackColor.ToArgb().ToString();
                                xmlFilter.Attributes.Append(xmlAttribute);

                                // The label color attributes are written only when the button's
                                // color is not Color.Empty.
                                if (m_ButtonLblBackColor.BackColor.IsEmpty == false)
                                {
                                    xmlAttribute = xmlDocFilter.CreateAttribute("NewsLabelBackColor");
                                    xmlAttribute.Value = m_ButtonLblBackColor.BackColor.ToArgb().ToString();
                                    xmlFilter.Attributes.Append(xmlAttribute);
                                }
                                if (m_ButtonLblForeColor.BackColor.IsEmpty == false)
                                {
                                    xmlAttribute = xmlDocFilter.CreateAttribute("NewsLabelForeColor");
                                    xmlAttribute.Value = m_ButtonLblForeColor.BackColor.ToArgb().ToString();
                                    xmlFilter.Attributes.Append(xmlAttribute);
                                }
                                // Reads LblFont directly, so this relies on Load or the font
                                // dialog having set it; a null LblFont throws here, and the catch
                                // logs it before anything is saved.
                                if ((LblFont.Name) != "")
                                {
                                    xmlAttribute = xmlDocFilter.CreateAttribute("LabelFontName");
                                    xmlAttribute.Value = LblFont.Name;
                                    xmlFilter.Attributes.Append(xmlAttribute);
                                }
                                // Size is a float, and Convert.ToString gives text in the current
                                // culture, such as "12" or "9.75".
                                if ((LblFont.Size) != 0)
                                {
                                    xmlAttribute = xmlDocFilter.CreateAttribute("LabelFontSize");
                                    xmlAttribute.Value = Convert.ToString(LblFont.Size);
                                    xmlFilter.Attributes.Append(xmlAttribute);
                                }

                                xmlAttribute = xmlDocFilter.CreateAttribute("LabelFontStyle");
                                // Style is stored as its int flag value; for example, Bold plus
                                // Italic, 1 | 2, is saved as "3".
                                xmlAttribute.Value = Convert.ToString((int)LblFont.Style);
                                xmlFilter.Attributes.Append(xmlAttribute);


                                // AppendChild on a node that is already in the tree moves it to
                                // the end of its parent instead of copying it, so reused Default
                                // and source nodes are not duplicated, while newly created ones
                                // are attached here for the first time.
                                xmlNodeNewsNode.AppendChild(xmlFilter);
                                xmlNodeName.AppendChild(xmlNodeNewsNode);
                                xmlElement.AppendChild(xmlNodeName);
                                // Save overwrites the whole file with the edited document.
                                xmlDocFilter.Save(m_strNewsFilterFilePath);
                                
                            }
                            break;

                        // Accepts the same five filter names the constructor enables Save for, and
                        // each one gets its own element under DefaultDJNews.
                        case "DowJones":
                            if (m_strFilterName == "NA" || m_strFilterName == "COMMODITY" || m_strFilterName == "EQUITY" || m_strFilterName == "BANKERS" || m_strFilterName == "FLASHNEWS")
                            {
                                strNewsName = "Default";
                                strFilterNameMatch = "DefaultDJNews";
                                // Uses the same Default node as the other sources; only its
                                // DefaultDJNews child is specific to DowJones.
                                xmlNodeListNewsNode = xmlElement.GetElementsByTagName(strNewsName);
                                if (xmlNodeListNewsNode.Count == 0)
                                {
                                    xmlNodeName = xmlDocFilter.CreateNode(System.Xml.XmlNodeType.Element, strNewsName, "");
                                }
                                else
                                {
                                    xmlNodeName = xmlElement.SelectSingleNode(strNewsName);
                                }
                                // Find-or-create for DefaultDJNews, matching the steps of the ALL
                                // case.
                                iSetDefNewsNodeName = 1;
                                if (xmlNodeName.HasChildNodes)
                                {
                                    for (iNewsNodeNameCount = 0; iNewsNodeNameCount < xmlNodeName.ChildNodes.Count; iNewsNodeNameCount++)
                                    {
                                        strNewsNodeName = xmlNodeName.ChildNodes[iNewsNodeNameCount].Name;
                                        if (strNewsNodeName == strFilterNameMatch)
                                        {
                                            iSetDefNewsNodeName = 0;
                                            break;
                                        }
                                    }
                                }
                                if (iSetDefNewsNodeName == 0)
                                {
                                    xmlNodeNewsNode = xmlNodeName.SelectSingleNode(strFilterNameMatch);
                                }
                                else
                                {
                                    xmlNodeNewsNode = xmlDocFilter.CreateNode(System.Xml.XmlNodeType.Element, strFilterNameMatch, "");
                                }

                                iSetFilterName = 0;
                                if (xmlNodeNewsNode != null)
                                {
                                    for (iNewFilterNameCount = 0; iNewFilterNameCount < xmlNodeNewsNode.ChildNodes.Count; iNewFilterNameCount++)
                                    {
                                        strFilterNameMatch = xmlNodeNewsNode.ChildNodes[iNewFilterNameCount].Name;
                                        if (m_strFilterName == strFilterNameMatch)
                                        {
                                            iSetFilterName = 1;
                                            break;
                                        }
                                    }
                                }
                                // Replaces only the element for this filter; the other four
                                // DowJones filters keep their saved values.
                                if (iSetFilterName == 1)
                                {
                                    xmlFilter = xmlNodeNewsNode.SelectSingleNode(m_strFilterName);
                                    xmlNodeNewsNode.RemoveChild(xmlFilter);
                                }
                                // The element name is the filter name itself, such as <EQUITY
                                // .../> under DefaultDJNews.
                                xmlFilter = xmlDocFilter.CreateNode(System.Xml.XmlNodeType.Element, m_strFilterName, "");
                                xmlAttribute = xmlDocFilter.CreateAttribute("FontName");
                                xmlAttribute.Value = m_ComboFontName.SelectedItem.ToString();
                                xmlFilter.Attributes.Append(xmlAttribute);
                                xmlAttribute = xmlDocFilter.CreateAttribute("FontSize");
                                xmlAttribute.Value = m_DomainUpDownFontSize.Text;
                                xmlFilter.Attributes.Append(xmlAttribute);
                                xmlAttribute = xmlDocFilter.CreateAttribute("Bold");
                                xmlAttribute.Value = m_CheckBoxBold.Checked.ToString();
                                xmlFilter.Attributes.Append(xmlAttribute);
                                xmlAttribute = xmlDocFilter.CreateAttribute("HeadlineEvenRow");
                                xmlAttribute.Value = m_BtnEvenRowForeColor.BackColor.ToArgb().ToString();
                                xmlFilter.Attributes.Append(xmlAttribute);

                                xmlAttribute = xmlDocFilter.CreateAttribute("HeadlineOddRow");
                                xmlAttribute.Value = m_BtnOddRowForeColor.BackColor.ToArgb().ToString();
                                xmlFilter.Attributes.Append(xmlAttribute);

                                xmlAttribute = xmlDocFilter.CreateAttribute("BackgroundEvenRow");
                                xmlAttribute.Value = m_BtnEvenRowBackColor.BackColor.ToArgb().ToString();
                                xmlFilter.Attributes.Append(xmlAttribute);

                                xmlAttribute = xmlDocFilter.CreateAttribute("BackgroundOddRow");
                                xmlAttribute.Value = m_BtnOddRowBackColor.BackColor.ToArgb().ToString();
                                xmlFilter.Attributes.Append(xmlAttribute);

                                xmlAttribute = xmlDocFilter.CreateAttribute("FlashNewsForeColor");
                                xmlAttribute.Value = m_BtnFlashForeColor.BackColor.ToArgb().ToString();
                                xmlFilter.Attributes.Append(xmlAttribute);

                                xmlAttribute = xmlDocFilter.CreateAttribute("FlashNewsBackColor");
                                xmlAttribute.Value = m_BtnFlashBackColor.BackColor.ToArgb().ToString();
                                xmlFilter.Attributes.Append(xmlAttribute);

                                xmlAttribute = xmlDocFilter.CreateAttribute("SpecialNewsForeColor");
                                xmlAttribute.Value = m_BtnSpecialForeColor.BackColor.ToArgb().ToString();
                                xmlFilter.Attributes.Append(xmlAttribute);

                                xmlAttribute = xmlDocFilter.CreateAttribute("SpecialNewsBackColor");
                                xmlAttribute.Value = m_BtnSpecialBackColor.BackColor.ToArgb().ToString();
                                xmlFilter.Attributes.Append(xmlAttribute);

                                // The ALL case writes no ExtraSpacing, but this case and every
                                // later one do, taking the spacing up-down's text, from "0" to
                                // "25".
                                xmlAttribute = xmlDocFilter.CreateAttribute("ExtraSpacing");
                                xmlAttribute.Value = m_ComboBoxExtraSpacing.Text;
                                xmlFilter.Attributes.Append(xmlAttribute);

                                if (m_ButtonLblBackColor.BackColor.IsEmpty == false)
                                {
                                    xmlAttribute = xmlDocFilter.CreateAttribute("NewsLabelBackColor");
                                    xmlAttribute.Value = m_ButtonLblBackColor.BackColor.ToArgb().ToString();
                                    xmlFilter.Attributes.Append(xmlAttribute);
                                }
                                if (m_ButtonLblForeColor.BackColor.IsEmpty == false)
                                {
                                    xmlAttribute = xmlDocFilter.CreateAttribute("NewsLabelForeColor");
                                    xmlAttribute.Value = m_ButtonLblForeColor.BackColor.ToArgb().ToString();
                                    xmlFilter.Attributes.Append(xmlAttribute);
                                }
                                if ((LblFont.Name) != "")
                                {
                                    xmlAttribute = xmlDocFilter.CreateAttribute("LabelFontName");
                                    xmlAttribute.Value = LblFont.Name;
                                    xmlFilter.Attributes.Append(xmlAttribute);
                                }
                                if ((LblFont.Size) != 0)
                                {
                                    xmlAttribute = xmlDocFilter.CreateAttribute("LabelFontSize");
                                    xmlAttribute.Value = Convert.ToString(LblFont.Size);
                                    xmlFilter.Attributes.Append(xmlAttribute);
                                }

                                xmlAttribute = xmlDocFilter.CreateAttribute("LabelFontStyle");
                                xmlAttribute.Value = Convert.ToString((int)LblFont.Style);
                                xmlFilter.Attributes.Append(xmlAttribute);



                                xmlNodeNewsNode.AppendChild(xmlFilter);
                                xmlNodeName.AppendChild(xmlNodeNewsNode);
                                xmlElement.AppendChild(xmlNodeName);
                                // Saved only for accepted filters; for any other filter name this
                                // case writes nothing, but Close still runs.
                                xmlDocFilter.Save(m_strNewsFilterFilePath);
                            }
                            break;

                        case "TickerNews":
                            // Only filter NA is saved, under DefaultTPNews; the steps match the
                            // DowJones case, ExtraSpacing included.
                            if (m_strFilterName == "NA")
                            {
                                strNewsName = "Default";
                                // Example after a first save: <u1><Default><DefaultTPNews><NA
                                // FontName="Tahoma" FontSize="9" Bold="False"
                                // .../></DefaultTPNews></Default></u1>.
                                strFilterNameMatch = "DefaultTPNews";
                                xmlNodeListNewsNode = xmlElement.GetElementsByTagName(strNewsName);
                                if (xmlNodeListNewsNode.Count == 0)
                                {
                                    xmlNodeName = xmlDocFilter.CreateNode(System.Xml.XmlNodeType.Element, strNewsName, "");
                                }
                                else
                                {
                                    xmlNodeName = xmlElement.SelectSingleNode(strNewsName);
                                }
                                iSetDefNewsNodeName = 1;
                                if (xmlNodeName.HasChildNodes)
                                {
                                    for (iNewsNodeNameCount = 0; iNewsNodeNameCount < xmlNodeName.ChildNodes.Count; iNewsNodeNameCount++)
                                    {
                                        strNewsNodeName = xmlNodeName.ChildNodes[iNewsNodeNameCount].Name;
                                        if (strNewsNodeName == strFilterNameMatch)
                                        {
                                            iSetDefNewsNodeName = 0;
                                            break;
                                        }
                                    }
                                }
                                if (iSetDefNewsNodeName == 0)
                                {
                                    xmlNodeNewsNode = xmlNodeName.SelectSingleNode(strFilterNameMatch);
                                }
                                else
                                {
                                    xmlNodeNewsNode = xmlDocFilter.CreateNode(System.Xml.XmlNodeType.Element, strFilterNameMatch, "");
                                }

                                iSetFilterName = 0;
                                if (xmlNodeNewsNode != null)
                                {
                                    for (iNewFilterNameCount = 0; iNewFilterNameCount < xmlNodeNewsNode.ChildNodes.Count; iNewFilterNameCount++)
                                    {
                                        strFilterNameMatch = xmlNodeNewsNode.ChildNodes[iNewFilterNameCount].Name;
                                        if (m_strFilterName == strFilterNameMatch)
                                        {
                                            iSetFilterName = 1;
                                            break;
                                        }
                                    }
                                }
                                if (iSetFilterName == 1)
                                {
                                    xmlFilter = xmlNodeNewsNode.SelectSingleNode(m_strFilterName);
                                    xmlNodeNewsNode.RemoveChild(xmlFilter);
                                }
                                xmlFilter = xmlDocFilter.CreateNode(System.Xml.XmlNodeType.Element, m_strFilterName, "");
                                xmlAttribute = xmlDocFilter.CreateAttribute("FontName");
                                xmlAttribute.Value = m_ComboFontName.SelectedItem.ToString();
                                xmlFilter.Attributes.Append(xmlAttribute);
                                xmlAttribute = xmlDocFilter.CreateAttribute("FontSize");
                                xmlAttribute.Value = m_DomainUpDownFontSize.Text;
                                xmlFilter.Attributes.Append(xmlAttribute);
                                xmlAttribute = xmlDocFilter.CreateAttribute("Bold");
                                xmlAttribute.Value = m_CheckBoxBold.Checked.ToString();
                                xmlFilter.Attributes.Append(xmlAttribute);
                                xmlAttribute = xmlDocFilter.CreateAttribute("HeadlineEvenRow");
                                xmlAttribute.Value = m_BtnEvenRowForeColor.BackColor.ToArgb().ToString();
                                xmlFilter.Attributes.Append(xmlAttribute);

                                xmlAttribute = xmlDocFilter.CreateAttribute("HeadlineOddRow");
                                xmlAttribute.Value = m_BtnOddRowForeColor.BackColor.ToArgb().ToString();
                                xmlFilter.Attributes.Append(xmlAttribute);

                                xmlAttribute = xmlDocFilter.CreateAttribute("BackgroundEvenRow");
                                xmlAttribute.Value = m_BtnEvenRowBackColor.BackColor.ToArgb().ToString();
                                xmlFilter.Attributes.Append(xmlAttribute);

                                xmlAttribute = xmlDocFilter.CreateAttribute("BackgroundOddRow");
                                xmlAttribute.Value = m_BtnOddRowBackColor.BackColor.ToArgb().ToString();
                                xmlFilter.Attributes.Append(xmlAttribute);

                                xmlAttribute = xmlDocFilter.CreateAttribute("FlashNewsForeColor");
                                xmlAttribute.Value = m_BtnFlashForeColor.BackColor.ToArgb().ToString();
                                xmlFilter.Attributes.Append(xmlAttribute);

                                xmlAttribute = xmlDocFilter.CreateAttribute("FlashNewsBackColor");
                                xmlAttribute.Value = m_BtnFlashBackColor.BackColor.ToArgb().ToString();
                                xmlFilter.Attributes.Append(xmlAttribute);

                                xmlAttribute = xmlDocFilter.CreateAttribute("SpecialNewsForeColor");
                                xmlAttribute.Value = m_BtnSpecialForeColor.BackColor.ToArgb().ToString();
                                xmlFilter.Attributes.Append(xmlAttribute);

                                xmlAttribute = xmlDocFilter.CreateAttribute("SpecialNewsBackColor");
                                xmlAttribute.Value = m_BtnSpecialBackColor.BackColor.ToArgb().ToString();
                                xmlFilter.Attributes.Append(xmlAttribute);

                                xmlAttribute = xmlDocFilter.CreateAttribute("ExtraSpacing");
                                xmlAttribute.Value = m_ComboBoxExtraSpacing.Text;
                                xmlFilter.Attributes.Append(xmlAttribute);

                                if (m_ButtonLblBackColor.BackColor.IsEmpty == false)
                                {
                                    xmlAttribute = xmlDocFilter.CreateAttribute("NewsLabelBackColor");
                                    xmlAttribute.Value = m_ButtonLblBackColor.BackColor.ToArgb().ToString();
                                    xmlFilter.Attributes.Append(xmlAttribute);
                                }
                                if (m_ButtonLblForeColor.BackColor.IsEmpty == false)
                                {
                                    xmlAttribute = xmlDocFilter.CreateAttribute("NewsLabelForeColor");
                                    xmlAttribute.Value = m_ButtonLblForeColor.BackColor.ToArgb().ToString();
                                    xmlFilter.Attributes.Append(xmlAttribute);
                                }
                                if ((LblFont.Name) != "")
                                {
                                    xmlAttribute = xmlDocFilter.CreateAttribute("LabelFontName");
                                    xmlAttribute.Value = LblFont.Name;
                                    xmlFilter.Attributes.Append(xmlAttribute);
                                }
                                if ((LblFont.Size) != 0)
                                {
                                    xmlAttribute = xmlDocFilter.CreateAttribute("LabelFontSize");
                                    xmlAttribute.Value = Convert.ToString(LblFont.Size);
                                    xmlFilter.Attributes.Append(xmlAttribute);
                                }

                                xmlAttribute = xmlDocFilter.CreateAttribute("LabelFontStyle");
                                xmlAttribute.Value = Convert.ToString((int)LblFont.Style);
                                xmlFilter.Attributes.Append(xmlAttribute);

                                xmlNodeNewsNode.AppendChild(xmlFilter);
                                xmlNodeName.AppendChild(xmlNodeNewsNode);
                                xmlElement.AppendChild(xmlNodeName);
                                // Writes even if nothing changed since the last save, because the
                                // file is replaced as a whole.
                                xmlDocFilter.Save(m_strNewsFilterFilePath);
                            }
                            break;
                        case "PTI":
                            // Only filter NA is saved, under DefaultPTINews, with the same steps
                            // as the TickerNews case.
                            if (m_strFilterName == "NA")
                            {
                                strNewsName = "Default";
                                strFilterNameMatch = "DefaultPTINews";
                                xmlNodeListNewsNode = xmlElement.GetElementsByTagName(strNewsName);
                                if (xmlNodeListNewsNode.Count == 0)
                                {
                                    xmlNodeName = xmlDocFilter.CreateNode(System.Xml.XmlNodeType.Element, strNewsName, "");
                                }
                                else
                                {
                                    xmlNodeName = xmlElement.SelectSingleNode(strNewsName);
                                }
                                iSetDefNewsNodeName = 1;
                                if (xmlNodeName.HasChildNodes)
                                {
                                    for (iNewsNodeNameCount = 0; iNewsNodeNameCount < xmlNodeName.ChildNodes.Count; iNewsNodeNameCount++)
                                    {
                                        strNewsNodeName = xmlNodeName.ChildNodes[iNewsNodeNameCount].Name;
                                        if (strNewsNodeName == strFilterNameMatch)
                                        {
                                            iSetDefNewsNodeName = 0;
                                            break;
                                        }
                                    }
                                }
                                if (iSetDefNewsNodeName == 0)
                                {
                                    xmlNodeNewsNode = xmlNodeName.SelectSingleNode(strFilterNameMatch);
                                }
                                else
                                {
                                    xmlNodeNewsNode = xmlDocFilter.CreateNode(System.Xml.XmlNodeType.Element, strFilterNameMatch, "");
                                }

                                iSetFilterName = 0;
                                if (xmlNodeNewsNode != null)
                                {
                                    for (iNewFilterNameCount = 0; iNewFilterNameCount < xmlNodeNewsNode.ChildNodes.Count; iNewFilterNameCount++)
                                    {
                                        strFilterNameMatch = xmlNodeNewsNode.ChildNodes[iNewFilterNameCount].Name;
                                        if (m_strFilterName == strFilterNameMatch)
                                        {
                                            iSetFilterName = 1;
                                            break;
                                        }
                                    }
                                }
                                if (iSetFilterName == 1)
                                {
                                    xmlFilter = xmlNodeNewsNode.SelectSingleNode(m_strFilterName);
                                    xmlNodeNewsNode.RemoveChild(xmlFilter);
                                }
                                xmlFilter = xmlDocFilter.CreateNode(System.Xml.XmlNodeType.Element, m_strFilterName, "");
                                xmlAttribute = xmlDocFilter.CreateAttribute("FontName");
                                xmlAttribute.Value = m_ComboFontName.SelectedItem.ToString();
                                xmlFilter.Attributes.Append(xmlAttribute);
                                xmlAttribute = xmlDocFilter.CreateAttribute("FontSize");
                                xmlAttribute.Value = m_DomainUpDownFontSize.Text;
                                xmlFilter.Attributes.Append(xmlAttribute);
                                xmlAttribute = xmlDocFilter.CreateAttribute("Bold");
                                xmlAttribute.Value = m_CheckBoxBold.Checked.ToString();
                                xmlFilter.Attributes.Append(xmlAttribute);
                                xmlAttribute = xmlDocFilter.CreateAttribute("HeadlineEvenRow");
                                xmlAttribute.Value = m_BtnEvenRowForeColor.BackColor.ToArgb().ToString();
                                xmlFilter.Attributes.Append(xmlAttribute);

                                xmlAttribute = xmlDocFilter.CreateAttribute("HeadlineOddRow");
                                xmlAttribute.Value = m_BtnOddRowForeColor.BackColor.ToArgb().ToString();
                                xmlFilter.Attributes.Append(xmlAttribute);

                                xmlAttribute = xmlDocFilter.CreateAttribute("BackgroundEvenRow");
                                xmlAttribute.Value = m_BtnEvenRowBackColor.BackColor.ToArgb().ToString();
                                xmlFilter.Attributes.Append(xmlAttribute);

                                xmlAttribute = xmlDocFilter.CreateAttribute("BackgroundOddRow");
                                xmlAttribute.Value = m_BtnOddRowBackColor.BackColor.ToArgb().ToString();
                                xmlFilter.Attributes.Append(xmlAttribute);

                                xmlAttribute = xmlDocFilter.CreateAttribute("FlashNewsForeColor");
                                xmlAttribute.Value = m_BtnFlashForeColor.BackColor.ToArgb().ToString();
                                xmlFilter.Attributes.Append(xmlAttribute);

                                xmlAttribute = xmlDocFilter.CreateAttribute("FlashNewsBackColor");
                                xmlAttribute.Value = m_BtnFlashBackColor.BackColor.ToArgb().ToString();
                                xmlFilter.Attributes.Append(xmlAttribute);

                                xmlAttribute = xmlDocFilter.CreateAttribute("SpecialNewsForeColor");
                                xmlAttribute.Value = m_BtnSpecialForeColor.BackColor.ToArgb().ToString();
                                xmlFilter.Attributes.Append(xmlAttribute);

                                xmlAttribute = xmlDocFilter.CreateAttribute("SpecialNewsBackColor");
                                xmlAttribute.Value = m_BtnSpecialBackColor.BackColor.ToArgb().ToString();
                                xmlFilter.Attributes.Append(xmlAttribute);

                                xmlAttribute = xmlDocFilter.CreateAttribute("ExtraSpacing");
                                xmlAttribute.Value = m_ComboBoxExtraSpacing.Text;
                                xmlFilter.Attributes.Append(xmlAttribute);

                                if (m_ButtonLblBackColor.BackColor.IsEmpty == false)
                                {
                                    xmlAttribute = xmlDocFilter.CreateAttribute("NewsLabelBackColor");
                                    xmlAttribute.Value = m_ButtonLblBackColor.BackColor.ToArgb().ToString();
                                    xmlFilter.Attributes.Append(xmlAttribute);
                                }
                                if (m_ButtonLblForeColor.BackColor.IsEmpty == false)
                                {
                                    xmlAttribute = xmlDocFilter.CreateAttribute("NewsLabelForeColor");
                                    xmlAttribute.Value = m_ButtonLblForeColor.BackColor.ToArgb().ToString();
                                    xmlFilter.Attributes.Append(xmlAttribute);
                                }
                                if ((LblFont.Name) != "")
                                {
                                    xmlAttribute = xmlDocFilter.CreateAttribute("LabelFontName");
                                    xmlAttribute.Value = LblFont.Name;
                                    xmlFilter.Attributes.Append(xmlAttribute);
                                }
                                if ((LblFont.Size) != 0)
                                {
                                    xmlAttribute = xmlDocFilter.CreateAttribute("LabelFontSize");
                                    xmlAttribute.Value = Convert.ToString(LblFont.Size);
                                    xmlFilter.Attributes.Append(xmlAttribute);
                                }

                                xmlAttribute = xmlDocFilter.CreateAttribute("LabelFontStyle");
                                xmlAttribute.Value = Convert.ToString((int)LblFont.Style);
                                xmlFilter.Attributes.Append(xmlAttribute);

                                xmlNodeNewsNode.AppendChild(xmlFilter);
                                xmlNodeName.AppendChild(xmlNodeNewsNode);
                                xmlElement.AppendChild(xmlNodeName);
                                xmlDocFilter.Save(m_strNewsFilterFilePath);
                            }
                            break;
                        case "AgriWatch":
                            // Only filter NA is saved, under DefaultAWNews, with the same steps as
                            // the TickerNews case.
                            if (m_strFilterName == "NA")
                            {
                                strNewsName = "Default";
                                strFilterNameMatch = "DefaultAWNews";
                                xmlNodeListNewsNode = xmlElement.GetElementsByTagName(strNewsName);
                                if (xmlNodeListNewsNode.Count == 0)
                                {
                                    xmlNodeName = xmlDocFilter.CreateNode(System.Xml.XmlNodeType.Element, strNewsName, "");
                                }
                                else
                                {
                                    xmlNodeName = xmlElement.SelectSingleNode(strNewsName);
                                }
                                iSetDefNewsNodeName = 1;
                                if (xmlNodeName.HasChildNodes)
                                {
                                    for (iNewsNodeNameCount = 0; iNewsNodeNameCount < xmlNodeName.ChildNodes.Count; iNewsNodeNameCount++)
                                    {
                                        strNewsNodeName = xmlNodeName.ChildNodes[iNewsNodeNameCount].Name;
                                        if (strNewsNodeName == strFilterNameMatch)
                                        {
                                            iSetDefNewsNodeName = 0;
                                            break;
                                        }
                                    }
                                }
                                if (iSetDefNewsNodeName == 0)
                                {
                                    xmlNodeNewsNode = xmlNodeName.SelectSingleNode(strFilterNameMatch);
                                }
                                else
                                {
                                    xmlNodeNewsNode = xmlDocFilter.CreateNode(System.Xml.XmlNodeType.Element, strFilterNameMatch, "");
                                }

                                iSetFilterName = 0;
                                if (xmlNodeNewsNode != null)
                                {
                                    for (iNewFilterNameCount = 0; iNewFilterNameCount < xmlNodeNewsNode.ChildNodes.Count; iNewFilterNameCount++)
                                    {
                                        strFilterNameMatch = xmlNodeNewsNode.ChildNodes[iNewFilterNameCount].Name;
                                        if (m_strFilterName == strFilterNameMatch)
                                        {
                                            iSetFilterName = 1;
                                            break;
                                        }
                                    }
                                }
                                if (iSetFilterName == 1)
                                {
                                    xmlFilter = xmlNodeNewsNode.SelectSingleNode(m_strFilterName);
                                    xmlNodeNewsNode.RemoveChild(xmlFilter);
                                }
                                xmlFilter = xmlDocFilter.CreateNode(System.Xml.XmlNodeType.Element, m_strFilterName, "");
                                xmlAttribute = xmlDocFilter.CreateAttribute("FontName");
                                xmlAttribute.Value = m_ComboFontName.SelectedItem.ToString();
                                xmlFilter.Attributes.Append(xmlAttribute);
                                xmlAttribute = xmlDocFilter.CreateAttribute("FontSize");
                                xmlAttribute.Value = m_DomainUpDownFontSize.Text;
                                xmlFilter.Attributes.Append(xmlAttribute);
                                xmlAttribute = xmlDocFilter.CreateAttribute("Bold");
                                xmlAttribute.Value = m_CheckBoxBold.Checked.ToString();
                                xmlFilter.Attributes.Append(xmlAttribute);
                                xmlAttribute = xmlDocFilter.CreateAttribute("HeadlineEvenRow");
                                xmlAttribute.Value = m_BtnEvenRowForeColor.BackColor.ToArgb().ToString();
                                xmlFilter.Attributes.Append(xmlAttribute);

                                xmlAttribute = xmlDocFilter.CreateAttribute("HeadlineOddRow");
                                xmlAttribute.Value = m_BtnOddRowForeColor.BackColor.ToArgb().ToString();
                                xmlFilter.Attributes.Append(xmlAttribute);

                                xmlAttribute = xmlDocFilter.CreateAttribute("BackgroundEvenRow");
                                xmlAttribute.Value = m_BtnEvenRowBackColor.BackColor.ToArgb().ToString();
                                xmlFilter.Attributes.Append(xmlAttribute);

                                xmlAttribute = xmlDocFilter.CreateAttribute("BackgroundOddRow");
                                xmlAttribute.Value = m_BtnOddRowBackColor.BackColor.ToArgb().ToString();
                                xmlFilter.Attributes.Append(xmlAttribute);

                                xmlAttribute = xmlDocFilter.CreateAttribute("FlashNewsForeColor");
                                xmlAttribute.Value = m_BtnFlashForeColor.BackColor.ToArgb().ToString();
                                xmlFilter.Attributes.Append(xmlAttribute);

                                xmlAttribute = xmlDocFilter.CreateAttribute("FlashNewsBackColor");
                                xmlAttribute.Value = m_BtnFlashBackColor.BackColor.ToArgb().ToString();
                                xmlFilter.Attributes.Append(xmlAttribute);

                                xmlAttribute = xmlDocFilter.CreateAttribute("SpecialNewsForeColor");
                                xmlAttribute.Value = m_BtnSpecialForeColor.BackColor.ToArgb().ToString();
                                xmlFilter.Attributes.Append(xmlAttribute);

                                xmlAttribute = xmlDocFilter.CreateAttribute("SpecialNewsBackColor");
                                xmlAttribute.Value = m_BtnSpecialBackColor.BackColor.ToArgb().ToString();
                                xmlFilter.Attributes.Append(xmlAttribute);

                                xmlAttribute = xmlDocFilter.CreateAttribute("ExtraSpacing");
                                xmlAttribute.Value = m_ComboBoxExtraSpacing.Text;
                                xmlFilter.Attributes.Append(xmlAttribute);

                                if (m_ButtonLblBackColor.BackColor.IsEmpty == false)
                                {
                                    xmlAttribute = xmlDocFilter.CreateAttribute("NewsLabelBackColor");
                                    xmlAttribute.Value = m_ButtonLblBackColor.BackColor.ToArgb().ToString();
                                    xmlFilter.Attributes.Append(xmlAttribute);
                                }
                                if (m_ButtonLblForeColor.BackColor.IsEmpty == false)
                                {
                                    xmlAttribute = xmlDocFilter.CreateAttribute("NewsLabelForeColor");
                                    xmlAttribute.Value = m_ButtonLblForeColor.BackColor.ToArgb().ToString();
                                    xmlFilter.Attributes.Append(xmlAttribute);
                                }
                                if ((LblFont.Name) != "")
                                {
                                    xmlAttribute = xmlDocFilter.CreateAttribute("LabelFontName");
                                    xmlAttribute.Value = LblFont.Name;
                                    xmlFilter.Attributes.Append(xmlAttribute);
                                }
                                if ((LblFont.Size) != 0)
                                {
                                    xmlAttribute = xmlDocFilter.CreateAttribute("LabelFontSize");
                                    xmlAttribute.Value = Convert.ToString(LblFont.Size);
                                    xmlFilter.Attributes.Append(xmlAttribute);
                                }

                                xmlAttribute = xmlDocFilter.CreateAttribute("LabelFontStyle");
                                xmlAttribute.Value = Convert.ToString((int)LblFont.Style);
                                xmlFilter.Attributes.Append(xmlAttribute);
                                xmlNodeNewsNode.AppendChild(xmlFilter);
                                xmlNodeName.AppendChild(xmlNodeNewsNode);
                                xmlElement.AppendChild(xmlNodeName);
                                xmlDocFilter.Save(m_strNewsFilterFilePath);
                            }
                            break;
                        // BSE and Moneylife share one body, and only the source node name chosen
                        // just below differs.
                        case "BSE":
                        case "Moneylife":
                            if (m_strFilterName == "NA")
                            {
                                strNewsName = "Default";
                                // The BSE entry is stored under DefaultBSENews, the Moneylife one
                                // under DefaultTPCNews.
                                strFilterNameMatch = m_strNewsSource == "Moneylife" ? "DefaultTPCNews" : "DefaultBSENews";
                                xmlNodeListNewsNode = xmlElement.GetElementsByTagName(strNewsName);
                                if (xmlNodeListNewsNode.Count == 0)
                                {
                                    xmlNodeName = xmlDocFilter.CreateNode(System.Xml.XmlNodeType.Element, strNewsName, "");
                                }
                                else
                                {
                                    xmlNodeName = xmlElement.SelectSingleNode(strNewsName);
                                }
                                iSetDefNewsNodeName = 1;
                                if (xmlNodeName.HasChildNodes)
                                {
                                    for (iNewsNodeNameCount = 0; iNewsNodeNameCount < xmlNodeName.ChildNodes.Count; iNewsNodeNameCount++)
                                    {
                                        strNewsNodeName = xmlNodeName.ChildNodes[iNewsNodeNameCount].Name;
                                        if (strNewsNodeName == strFilterNameMatch)
                                        {
                                            iSetDefNewsNodeName = 0;
                                            break;
                                        }
                                    }
                                }
                                if (iSetDefNewsNodeName == 0)
                                {
                                    xmlNodeNewsNode = xmlNodeName.SelectSingleNode(strFilterNameMatch);
                                }
                                else
                                {
                                    xmlNodeNewsNode = xmlDocFilter.CreateNode(System.Xml.XmlNodeType.Element, strFilterNameMatch, "");
                                }

                                // From here on, the steps match the TickerNews case for both
                                // sources.
                                iSetFilterName = 0;
                                if (xmlNodeNewsNode != null)
                                {
                                    for (iNewFilterNameCount = 0; iNewFilterNameCount < xmlNodeNewsNode.ChildNodes.Count; iNewFilterNameCount++)
                                    {
                                        strFilterNameMatch = xmlNodeNewsNode.ChildNodes[iNewFilterNameCount].Name;
                                        if (m_strFilterName == strFilterNameMatch)
                                        {
                                            iSetFilterName = 1;
                                            break;
                                        }
                                    }
                                }
                                if (iSetFilterName == 1)
                                {
                                    xmlFilter = xmlNodeNewsNode.SelectSingleNode(m_strFilterName);
                                    xmlNodeNewsNode.RemoveChild(xmlFilter);
                                }
                                xmlFilter = xmlDocFilter.CreateNode(System.Xml.XmlNodeType.Element, m_strFilterName, "");
                                xmlAttribute = xmlDocFilter.CreateAttribute("FontName");
                                xmlAttribute.Value = m_ComboFontName.SelectedItem.ToString();
                                xmlFilter.Attributes.Append(xmlAttribute);
                                xmlAttribute = xmlDocFilter.CreateAttribute("FontSize");
                                xmlAttribute.Value = m_DomainUpDownFontSize.Text;
                                xmlFilter.Attributes.Append(xmlAttribute);
                                xmlAttribute = xmlDocFilter.CreateAttribute("Bold");
                                xmlAttribute.Value = m_CheckBoxBold.Checked.ToString();
                                xmlFilter.Attributes.Append(xmlAttribute);
                                xmlAttribute = xmlDocFilter.CreateAttribute("HeadlineEvenRow");
                                xmlAttribute.Value = m_BtnEvenRowForeColor.BackColor.ToArgb().ToString();
                                xmlFilter.Attributes.Append(xmlAttribute);

                                xmlAttribute = xmlDocFilter.CreateAttribute("HeadlineOddRow");
                                xmlAttribute.Value = m_BtnOddRowForeColor.BackColor.ToArgb().ToString();
                                xmlFilter.Attributes.Append(xmlAttribute);

                                xmlAttribute = xmlDocFilter.CreateAttribute("BackgroundEvenRow");
                                xmlAttribute.Value = m_BtnEvenRowBackColor.BackColor.ToArgb().ToString();
                                xmlFilter.Attributes.Append(xmlAttribute);

                                xmlAttribute = xmlDocFilter.CreateAttribute("BackgroundOddRow");
                                xmlAttribute.Value = m_BtnOddRowBackColor.BackColor.ToArgb().ToString();
                                xmlFilter.Attributes.Append(xmlAttribute);

                                xmlAttribute = xmlDocFilter.CreateAttribute("FlashNewsForeColor");
                                xmlAttribute.Value = m_BtnFlashForeColor.BackColor.ToArgb().ToString();
                                xmlFilter.Attributes.Append(xmlAttribute);

                                xmlAttribute = xmlDocFilter.CreateAttribute("FlashNewsBackColor");
                                xmlAttribute.Value = m_BtnFlashBackColor.BackColor.ToArgb().ToString();
                                xmlFilter.Attributes.Append(xmlAttribute);

                                xmlAttribute = xmlDocFilter.CreateAttribute("SpecialNewsForeColor");
                                xmlAttribute.Value = m_BtnSpecialForeColor.BackColor.ToArgb().ToString();
                                xmlFilter.Attributes.Append(xmlAttribute);

                                xmlAttribute = xmlDocFilter.CreateAttribute("SpecialNewsBackColor");
                                xmlAttribute.Value = m_BtnSpecialBackColor.BackColor.ToArgb().ToString();
                                xmlFilter.Attributes.Append(xmlAttribute);

                                xmlAttribute = xmlDocFilter.CreateAttribute("ExtraSpacing");
                                xmlAttribute.Value = m_ComboBoxExtraSpacing.Text;
                                xmlFilter.Attributes.Append(xmlAttribute);

                                if (m_ButtonLblBackColor.BackColor.IsEmpty == false)
                                {
                                    xmlAttribute = xmlDocFilter.CreateAttribute("NewsLabelBackColor");
                                    xmlAttribute.Value = m_ButtonLblBackColor.BackColor.ToArgb().ToString();
                                    xmlFilter.Attributes.Append(xmlAttribute);
                                }
                                if (m_ButtonLblForeColor.BackColor.IsEmpty == false)
                                {
                                    xmlAttribute = xmlDocFilter.CreateAttribute("NewsLabelForeColor");
                                    xmlAttribute.Value = m_ButtonLblForeColor.BackColor.ToArgb().ToString();
                                    xmlFilter.Attributes.Append(xmlAttribute);
                                }
                                if ((LblFont.Name) != "")
                                {
                                    xmlAttribute = xmlDocFilter.CreateAttribute("LabelFontName");
                                    xmlAttribute.Value = LblFont.Name;
                                    xmlFilter.Attributes.Append(xmlAttribute);
                                }
                                if ((LblFont.Size) != 0)
                                {
                                    xmlAttribute = xmlDocFilter.CreateAttribute("LabelFontSize");
                                    xmlAttribute.Value = Convert.ToString(LblFont.Size);
                                    xmlFilter.Attributes.Append(xmlAttribute);
                                }

                                xmlAttribute = xmlDocFilter.CreateAttribute("LabelFontStyle");
                                xmlAttribute.Value = Convert.ToString((int)LblFont.Style);
                                xmlFilter.Attributes.Append(xmlAttribute);
                                xmlNodeNewsNode.AppendChild(xmlFilter);
                                xmlNodeName.AppendChild(xmlNodeNewsNode);
                                xmlElement.AppendChild(xmlNodeName);
                                xmlDocFilter.Save(m_strNewsFilterFilePath);
                            }
                            break;

                    }
                }
                // Reached only when nothing above threw; with Save unchecked, the form closes
                // right after SetColorProperty.
                this.Close();
            }
            catch (Exception cException)
            {
                // Save is the last call in each case, so a failure before it leaves NewsFilter.dat
                // as it was, apart from a newly seeded root-only file.
                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_NEWS_VISUAL_SETTINGS, " m_BtnApply_CLick()", cException.Message, 3);
            }

        }

        /// <summary>
        /// Copies the form's picks into the static settings of CUIFunctions. The headline font is
        /// rebuilt from the chosen name and size with only a Bold or Regular style. Flash colors
        /// are shared only for DowJones, ALL and TickerNews, special colors only for DowJones and
        /// ALL, and the row, spacing and label values for every source.
        /// </summary>
        private  void SetColorProperty()
        {
            // SelectedItem is null when no font is selected, and ToString then throws, which stops
            // Apply before anything is shared or saved.
            string strFont = m_ComboFontName.SelectedItem.ToString();
            // float.Parse uses the current culture; the up-down text comes from the int list, so
            // "9" gives 9.0f.
            float fFontSize = float.Parse(m_DomainUpDownFontSize.Text);
            if (m_CheckBoxBold.Checked)
            {
                // Any italic or underline style on the previous shared font is lost, because only
                // Bold or Regular is passed.
                TickerPlant_UI.CUIFunctions.FontSetting = new System.Drawing.Font(strFont, fFontSize, System.Drawing.FontStyle.Bold);
            }
            else
            {
                TickerPlant_UI.CUIFunctions.FontSetting = new System.Drawing.Font(strFont, fFontSize, System.Drawing.FontStyle.Regular);
            }
            TickerPlant_UI.CUIFunctions.EvenRowForeColor = m_BtnEvenRowForeColor.BackColor;
            TickerPlant_UI.CUIFunctions.EvenRowBackColor = m_BtnEvenRowBackColor.BackColor;
            TickerPlant_UI.CUIFunctions.OddRowForeColor = m_BtnOddRowForeColor.BackColor;
            TickerPlant_UI.CUIFunctions.OddRowBackColor = m_BtnOddRowBackColor.BackColor;
            // The spacing text is converted to an int, so "5" becomes 5.
            TickerPlant_UI.CUIFunctions.NewsExtraSpacing=Convert.ToInt32(m_ComboBoxExtraSpacing.Text);
            // For ALL, the constructor leaves both groups at their enabled default, which matches
            // this branch sharing both flash and special colors.
            if (m_strNewsSource == "DowJones" || m_strNewsSource == "ALL")
            {
                TickerPlant_UI.CUIFunctions.FlashNewsForeColor = m_BtnFlashForeColor.BackColor;
                TickerPlant_UI.CUIFunctions.FlashNewsBackColor = m_BtnFlashBackColor.BackColor;
                TickerPlant_UI.CUIFunctions.SpecialNewsForeColor = m_BtnSpecialForeColor.BackColor;
                TickerPlant_UI.CUIFunctions.SpecialNewsBackColor = m_BtnSpecialBackColor.BackColor;
            }
            else if (m_strNewsSource == "TickerNews")
            {
                TickerPlant_UI.CUIFunctions.FlashNewsForeColor = m_BtnFlashForeColor.BackColor;
                TickerPlant_UI.CUIFunctions.FlashNewsBackColor = m_BtnFlashBackColor.BackColor;
            }
            TickerPlant_UI.CUIFunctions.LblBackColor = m_ButtonLblBackColor.BackColor;
            TickerPlant_UI.CUIFunctions.LblForeColor = m_ButtonLblForeColor.BackColor;
            // Shares the same Font object that LblFont holds; this is null when no label font was
            // ever set or picked.
            TickerPlant_UI.CUIFunctions.LblFont = LblFont;

        }


        /// <summary>
        /// Refills the controls from Preferences.dat or from built-in defaults; nothing is shared
        /// or saved until Apply.
        /// </summary>
        private void m_BtnRestoreDefault_Click(object sender, EventArgs e)
        {
            SetDefaultColors();
            // Runs after SetDefaultColors, so Bold ends up unchecked even when the preferences
            // file says True.
            m_CheckBoxBold.Checked=false;
            // SetDefaultColors and DefaultButtonColors do not set spacing, so it is reset to the
            // current shared value, shown as text and selected as an int.
            m_ComboBoxExtraSpacing.Text = TickerPlant_UI.CUIFunctions.NewsExtraSpacing.ToString();
            m_ComboBoxExtraSpacing.SelectedItem = Convert.ToInt32(TickerPlant_UI.CUIFunctions.NewsExtraSpacing.ToString());
        }

        /// <summary>
        /// Reads &lt;root&gt;&lt;News&gt;&lt;FontSettings .../&gt;&lt;/News&gt;&lt;/root&gt; from
        /// Preferences.dat into the controls. When the file or its News node is missing, it uses
        /// DefaultButtonColors instead; when News exists without FontSettings, it changes nothing.
        /// Returns 0 on completion and -1 when an exception was logged.
        /// </summary>
        private short SetDefaultColors()
        {
            try
            {
                System.Xml.XmlDocument xmlDocFilter;

               

                string sFontName;
                string sFontSize;
                string sIsBold;
        
                xmlDocFilter = new System.Xml.XmlDocument();
                xmlDocFilter.XmlResolver = null;

                // Rebuilt from the user ID on every call.
                m_strNewsPreferenceFilePath = TickerPlant_Common.CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + m_strUserID + "\\" + "Preferences.dat";
                if (System.IO.File.Exists(m_strNewsPreferenceFilePath))
                {
                    xmlDocFilter.LoadXml(System.IO.File.ReadAllText(m_strNewsPreferenceFilePath));
                    System.Xml.XmlElement xmlElement = xmlDocFilter.DocumentElement;
                    string strPath = "News";
                    // SelectSingleNode with a bare name looks only at direct children, so News
                    // must sit right under the root, and FontSettings right under News.
                    System.Xml.XmlNode xmlNode = xmlElement.SelectSingleNode(strPath);
                    if (xmlNode != null)
                    {
                        strPath = "FontSettings";
                        // Reading the node where the settings specified
                        System.Xml.XmlNode xmlNodeFontSettings = xmlNode.SelectSingleNode(strPath);
                        if (xmlNodeFontSettings != null)
                        {
                            /////////////////////////////
                            // Reading FontSettings
                            ////////////////////////////
                            sFontName = xmlNodeFontSettings.Attributes["FontName"].Value;
                            // FontSize and Bold, like FontName just above, must be present; a
                            // missing one makes .Value throw on null, and the catch returns -1
                            // before any control changes.
                            sFontSize = xmlNodeFontSettings.Attributes["FontSize"].Value;
                            sIsBold = xmlNodeFontSettings.Attributes["Bold"].Value;
                            float.Parse(sFontSize);
                            // Any Bold text other than exactly "True", including "true", counts as
                            // not bold.
                            short iIsBold = 0;
                            if (sIsBold == "True")
                            {
                                iIsBold = 1;
                            }
                            if (1 == iIsBold)
                            {
                                m_CheckBoxBold.Checked = true;
                            }
                            else if (0 == iIsBold)
                            {
                                m_CheckBoxBold.Checked = false;
                            }
                            // The size is shown as the stored text and is not matched to a list
                            // item, unlike Load, which also selects the int item.
                            m_DomainUpDownFontSize.Text = sFontSize;
                            m_ComboFontName.SelectedItem = sFontName;

                            // Reading the Color settings
                            // EvenRow Fore Color and Back Color
                            m_BtnEvenRowForeColor.BackColor = System.Drawing.Color.FromArgb(Convert.ToInt32(xmlNodeFontSettings.Attributes["HeadlineEvenRow"].Value));
                            // Each of the eight color attributes is required. Convert.ToInt32
                            // turns stored text such as "-65536" back into the ARGB int for
                            // Color.FromArgb. A missing or non-numeric attribute throws, leaving
                            // the colors set above it changed and the rest as they were.
                            m_BtnEvenRowBackColor.BackColor = System.Drawing.Color.FromArgb(Convert.ToInt32(xmlNodeFontSettings.Attributes["BackgroundEvenRow"].Value));
                            // OddRow Fore Color and Back Color
                            m_BtnOddRowBackColor.BackColor = System.Drawing.Color.FromArgb(Convert.ToInt32(xmlNodeFontSettings.Attributes["BackgroundOddRow"].Value));
                            m_BtnOddRowForeColor.BackColor = System.Drawing.Color.FromArgb(Convert.ToInt32(xmlNodeFontSettings.Attributes["HeadlineOddRow"].Value));
                            // Flash News Fore Color and Special News Back Color
                            m_BtnFlashForeColor.BackColor = System.Drawing.Color.FromArgb(Convert.ToInt32(xmlNodeFontSettings.Attributes["FlashNewsForeColor"].Value));
                            m_BtnSpecialBackColor.BackColor = System.Drawing.Color.FromArgb(Convert.ToInt32(xmlNodeFontSettings.Attributes["SpecialNewsBackColor"].Value));
                            // Special News Fore Color and Flash News Back Color
                            m_BtnSpecialForeColor.BackColor = System.Drawing.Color.FromArgb(Convert.ToInt32(xmlNodeFontSettings.Attributes["SpecialNewsForeColor"].Value));
                            m_BtnFlashBackColor.BackColor = System.Drawing.Color.FromArgb(Convert.ToInt32(xmlNodeFontSettings.Attributes["FlashNewsBackColor"].Value));
                            // The label colors are optional; when one is absent, its market watch
                            // default is shown.
                            if (xmlNodeFontSettings.Attributes["NewsLabelBackColor"] != null)
                            {
                                m_ButtonLblBackColor.BackColor = System.Drawing.Color.FromArgb(Convert.ToInt32(xmlNodeFontSettings.Attributes["NewsLabelBackColor"].Value));
                            }
                            else
                            {
                                m_ButtonLblBackColor.BackColor = TickerPlant_UI.CUIConstants.Terminal_MarketWatch_Default_LblBackColor;
                            }
                            if (xmlNodeFontSettings.Attributes["NewsLabelForeColor"] != null)
                            {
                                m_ButtonLblForeColor.BackColor = System.Drawing.Color.FromArgb(Convert.ToInt32(xmlNodeFontSettings.Attributes["NewsLabelForeColor"].Value));
                            }
                            else
                            {
                                m_ButtonLblForeColor.BackColor = TickerPlant_UI.CUIConstants.Terminal_MarketWatch_Default_LblForeColor;
                            }
                            // The label font name is shown only when name, size and style are all
                            // stored; otherwise the button shows Tahoma. LblFont itself is not
                            // changed here, so Apply keeps using the font it held before.
                            if (xmlNodeFontSettings.Attributes["LabelFontName"] != null && xmlNodeFontSettings.Attributes["LabelFontSize"] != null && xmlNodeFontSettings.Attributes["LabelFontStyle"] != null)
                            {
                                m_ButtonLblFont.Text = xmlNodeFontSettings.Attributes["LabelFontName"].Value;
                            }
                            else
                            {
                                m_ButtonLblFont.Text = "Tahoma";
                            }

                        }
                    }
                    else
                    {
                        // No News node, so the built-in defaults are used. DefaultButtonColors
                        // returns 0 unless it throws, in which case the catch below logs the error
                        // and returns -1.
                        if (DefaultButtonColors() == -1)
                        {
                            return -1;
                        }
                    }
                }
                else
                {
                    // No preferences file, so the same built-in fallback is used.
                    int iDefBtnColor = DefaultButtonColors();
                    if (iDefBtnColor == -1)
                    {
                        return -1;
                    }
                }
                return 0;
            }
            catch (Exception cException)
            {
                // Controls changed before the failure keep their new values.
                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_NEWS_VISUAL_SETTINGS, " SetDefaultColors()", cException.Message, 3);
                return -1;
            }
        }

        /// <summary>
        /// Sets the headline font to Tahoma with size text "9", the eight row, flash and special
        /// colors to the filtered news constants, and the label font text and colors to the market
        /// watch defaults. Bold, spacing and LblFont are not touched. Returns 0 whenever it
        /// completes.
        /// </summary>
        private short DefaultButtonColors()
        {
            m_ComboFontName.SelectedItem = "Tahoma";
            // Only Text is set, not SelectedItem, so the up-down shows 9 without selecting the int
            // item.
            m_DomainUpDownFontSize.Text = "9";
            m_BtnEvenRowForeColor.BackColor = TickerPlant_UI.CUIConstants.LORVADEX_FILTERED_NEWSBUZZ_DEFAULT_HEADLINE_EVEN_COLOR;
            m_BtnOddRowForeColor.BackColor = TickerPlant_UI.CUIConstants.LORVADEX_FILTERED_NEWSBUZZ_DEFAULT_HEADLINE_ODD_COLOR;
            m_BtnEvenRowBackColor.BackColor = TickerPlant_UI.CUIConstants.LORVADEX_FILTERED_NEWSBUZZ_DEFAULT_BACKGROUND_EVEN_COLOR;
            m_BtnOddRowBackColor.BackColor = TickerPlant_UI.CUIConstants.LORVADEX_FILTERED_NEWSBUZZ_DEFAULT_DBACKGROUND_ODD_COLOR;
            m_BtnFlashForeColor.BackColor = TickerPlant_UI.CUIConstants.LORVADEX_FILTERED_NEWSBUZZ_DEFAULT_FLASH_NEWS_FONT_COLOR;
            m_BtnFlashBackColor.BackColor = TickerPlant_UI.CUIConstants.LORVADEX_FILTERED_NEWSBUZZ_DEFAULT_FLASH_NEWS_BACK_COLOR;
            m_BtnSpecialForeColor.BackColor = TickerPlant_UI.CUIConstants.LORVADEX_FILTERED_NEWSBUZZ_DEFAULT_SPECIAL_NEWS_FONT_COLOR;
            m_BtnSpecialBackColor.BackColor = TickerPlant_UI.CUIConstants.LORVADEX_FILTERED_NEWSBUZZ_DEFAULT_SPECIAL_NEWS_BACK_COLOR;
            m_ButtonLblFont.Text = "Tahoma";
            m_ButtonLblBackColor.BackColor = TickerPlant_UI.CUIConstants.Terminal_MarketWatch_Default_LblBackColor;
            m_ButtonLblForeColor.BackColor = TickerPlant_UI.CUIConstants.Terminal_MarketWatch_Default_LblForeColor;
            return 0;
        }

        /// <summary>
        /// Opens the font dialog on a starting font and, on OK, stores a new Font in LblFont and
        /// shows its name on the button. The shared label font changes only later, in
        /// SetColorProperty.
        /// </summary>
        private void m_ButtonLblFont_Click(object sender, EventArgs e)
        {
            // When the shared label font is null, the dialog opens on Tahoma 12 with style 1,
            // which is FontStyle.Bold, even if a font was already picked on this form. Otherwise a
            // font picked on this form takes priority over the shared one.
            if (TickerPlant_UI.CUIFunctions.LblFont == null)
            {
                m_DialogFont.Font = new System.Drawing.Font("Tahoma", Convert.ToSingle("12"), (System.Drawing.FontStyle)Convert.ToInt32("1"));
            }
            else if (LblFont!=null)
            {
                m_DialogFont.Font = LblFont;
            }
            else
            {
                m_DialogFont.Font = TickerPlant_UI.CUIFunctions.LblFont;
            }
            if (DialogResult.OK == m_DialogFont.ShowDialog(this))
            {
                m_ButtonLblFont.Text = m_DialogFont.Font.Name;    
                // Builds a fresh Font from the dialog's name, size and style instead of keeping
                // the dialog's Font object; Cancel leaves both LblFont and the button text
                // unchanged.
                LblFont = new System.Drawing.Font(m_DialogFont.Font.Name,m_DialogFont.Font.Size,m_DialogFont.Font.Style);
            }
           
        }

        /// <summary>
        /// Starts the shared dialog on the shared label fore color, or on the default when that is
        /// empty, not on the button's current color, so an earlier pick on this form is not the
        /// starting color. On OK, only the button changes until Apply.
        /// </summary>
        private void m_ButtonLblForeColor_Click(object sender, EventArgs e)
        {
            if (TickerPlant_UI.CUIFunctions.LblForeColor.IsEmpty)
            {
                m_DialogColor.Color = TickerPlant_UI.CUIConstants.Terminal_MarketWatch_Default_LblForeColor;
            }
            else
            {
                m_DialogColor.Color = TickerPlant_UI.CUIFunctions.LblForeColor;
            }
            if (DialogResult.OK == m_DialogColor.ShowDialog(this))
            {
                m_ButtonLblForeColor.BackColor = m_DialogColor.Color;
            }
        }

        /// <summary>
        /// Same as the fore color handler, but for the label back color and its default.
        /// </summary>
        private void m_ButtonLblBackColor_Click(object sender, EventArgs e)
        {
            if (TickerPlant_UI.CUIFunctions.LblBackColor.IsEmpty)
            {
                m_DialogColor.Color = TickerPlant_UI.CUIConstants.Terminal_MarketWatch_Default_LblBackColor;
            }
            else
            {
                m_DialogColor.Color = TickerPlant_UI.CUIFunctions.LblBackColor;
            }
            if (DialogResult.OK == m_DialogColor.ShowDialog(this))
            {
                m_ButtonLblBackColor.BackColor = m_DialogColor.Color;
            }
        }

        #region UI Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // components holds designer-created components; it is disposed only when disposing is
            // true, and the base Form then releases its controls.
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CFrmNewsVisualSetting));
            this.m_groupBoxEvenRow = new System.Windows.Forms.GroupBox();
            this.m_BtnEvenRowBackColor = new FennoRel.CTickerPlantButton();
            this.m_BtnEvenRowForeColor = new FennoRel.CTickerPlantButton();
            this.m_LabelEvenForeColor = new FennoRel.CTickerPlantLabel();
            this.m_LabelEvenBackColor = new FennoRel.CTickerPlantLabel();
            this.m_groupBoxOddRow = new System.Windows.Forms.GroupBox();
            this.m_BtnOddRowBackColor = new FennoRel.CTickerPlantButton();
            this.m_BtnOddRowForeColor = new FennoRel.CTickerPlantButton();
            this.m_LabelOddEvenRow = new FennoRel.CTickerPlantLabel();
            this.m_LabelOddBackColor = new FennoRel.CTickerPlantLabel();
            this.m_groupBoxFlashNews = new System.Windows.Forms.GroupBox();
            this.m_BtnFlashBackColor = new FennoRel.CTickerPlantButton();
            this.m_BtnFlashForeColor = new FennoRel.CTickerPlantButton();
            this.m_LabelFlashForeColor = new FennoRel.CTickerPlantLabel();
            this.m_LabelFlashBackColor = new FennoRel.CTickerPlantLabel();
            this.m_groupBoxSpecialNews = new System.Windows.Forms.GroupBox();
            this.m_BtnSpecialBackColor = new FennoRel.CTickerPlantButton();
            this.m_BtnSpecialForeColor = new FennoRel.CTickerPlantButton();
            this.m_LabelSpecialForeColor = new FennoRel.CTickerPlantLabel();
            this.m_LabelSpecialBackColor = new FennoRel.CTickerPlantLabel();
            this.m_groupboxFontSetting = new System.Windows.Forms.GroupBox();
            this.m_ComboBoxExtraSpacing = new FennoRel.CTickerPlantDomainUpDown();
            this.m_DomainUpDownFontSize = new FennoRel.CTickerPlantDomainUpDown();
            this.m_LabelExtraSpacing = new FennoRel.CTickerPlantLabel();
            this.m_ComboFontName = new FennoRel.CTickerPlantComboBox();
            this.m_CheckBoxBold = new FennoRel.CTickerPlantCheckBox();
            this.m_LabelFont = new FennoRel.CTickerPlantLabel();
            this.m_DialogColor = new System.Windows.Forms.ColorDialog();
            this.m_DialogFont = new System.Windows.Forms.FontDialog();
            this.m_GrpBoxLabel = new System.Windows.Forms.GroupBox();
            this.m_ButtonLblBackColor = new FennoRel.CTickerPlantButton();
            this.m_ButtonLblFont = new FennoRel.CTickerPlantButton();
            this.m_ButtonLblForeColor = new FennoRel.CTickerPlantButton();
            this.m_LblForeColorLblSettings = new FennoRel.CTickerPlantLabel();
            this.m_LabelFontLblSettings = new FennoRel.CTickerPlantLabel();
            this.m_LblBackColorLblSetting = new FennoRel.CTickerPlantLabel();
            this.m_BtnRestoreDefault = new FennoRel.CTickerPlantButton();
            this.m_BtnApply = new FennoRel.CTickerPlantButton();
            this.m_ChkBoxSave = new FennoRel.CTickerPlantCheckBox();
            this.m_groupBoxEvenRow.SuspendLayout();
            this.m_groupBoxOddRow.SuspendLayout();
            this.m_groupBoxFlashNews.SuspendLayout();
            this.m_groupBoxSpecialNews.SuspendLayout();
            this.m_groupboxFontSetting.SuspendLayout();
            this.m_GrpBoxLabel.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_groupBoxEvenRow
            // 
            this.m_groupBoxEvenRow.Controls.Add(this.m_BtnEvenRowBackColor);
            this.m_groupBoxEvenRow.Controls.Add(this.m_BtnEvenRowForeColor);
            this.m_groupBoxEvenRow.Controls.Add(this.m_LabelEvenForeColor);
            this.m_groupBoxEvenRow.Controls.Add(this.m_LabelEvenBackColor);
            this.m_groupBoxEvenRow.Location = new System.Drawing.Point(3, 70);
            this.m_groupBoxEvenRow.Name = "m_groupBoxEvenRow";
            this.m_groupBoxEvenRow.Size = new System.Drawing.Size(125, 64);
            this.m_groupBoxEvenRow.TabIndex = 1;
            this.m_groupBoxEvenRow.TabStop = false;
            this.m_groupBoxEvenRow.Text = "Even Row";
            // 
            // m_BtnEvenRowBackColor
            // 
            this.m_BtnEvenRowBackColor.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_BtnEvenRowBackColor.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_BtnEvenRowBackColor.Location = new System.Drawing.Point(73, 38);
            this.m_BtnEvenRowBackColor.Name = "m_BtnEvenRowBackColor";
            this.m_BtnEvenRowBackColor.Size = new System.Drawing.Size(42, 20);
            this.m_BtnEvenRowBackColor.TabIndex = 9;
            this.m_BtnEvenRowBackColor.UseVisualStyleBackColor = true;
            this.m_BtnEvenRowBackColor.Click += new System.EventHandler(this.m_btnEvenRowBackColor_Click);
            // 
            // m_BtnEvenRowForeColor
            // 
            this.m_BtnEvenRowForeColor.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_BtnEvenRowForeColor.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_BtnEvenRowForeColor.Location = new System.Drawing.Point(73, 14);
            this.m_BtnEvenRowForeColor.Name = "m_BtnEvenRowForeColor";
            this.m_BtnEvenRowForeColor.Size = new System.Drawing.Size(42, 20);
            this.m_BtnEvenRowForeColor.TabIndex = 7;
            this.m_BtnEvenRowForeColor.UseVisualStyleBackColor = true;
            this.m_BtnEvenRowForeColor.Click += new System.EventHandler(this.m_btnEvenRowForeColor_Click);
            // 
            // m_LabelEvenForeColor
            // 
            this.m_LabelEvenForeColor.AutoSize = true;
            this.m_LabelEvenForeColor.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_LabelEvenForeColor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelEvenForeColor.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_LabelEvenForeColor.Location = new System.Drawing.Point(6, 18);
            this.m_LabelEvenForeColor.Name = "m_LabelEvenForeColor";
            this.m_LabelEvenForeColor.Size = new System.Drawing.Size(57, 13);
            this.m_LabelEvenForeColor.TabIndex = 6;
            this.m_LabelEvenForeColor.Text = "Fore Color";
            // 
            // m_LabelEvenBackColor
            // 
            this.m_LabelEvenBackColor.AutoSize = true;
            this.m_LabelEvenBackColor.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_LabelEvenBackColor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelEvenBackColor.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_LabelEvenBackColor.Location = new System.Drawing.Point(6, 38);
            this.m_LabelEvenBackColor.Name = "m_LabelEvenBackColor";
            this.m_LabelEvenBackColor.Size = new System.Drawing.Size(57, 13);
            this.m_LabelEvenBackColor.TabIndex = 8;
            this.m_LabelEvenBackColor.Text = "Back Color";
            // 
            // m_groupBoxOddRow
            // 
            this.m_groupBoxOddRow.Controls.Add(this.m_BtnOddRowBackColor);
            this.m_groupBoxOddRow.Controls.Add(this.m_BtnOddRowForeColor);
            this.m_groupBoxOddRow.Controls.Add(this.m_LabelOddEvenRow);
            this.m_groupBoxOddRow.Controls.Add(this.m_LabelOddBackColor);
            this.m_groupBoxOddRow.Location = new System.Drawing.Point(133, 71);
            this.m_groupBoxOddRow.Name = "m_groupBoxOddRow";
            this.m_groupBoxOddRow.Size = new System.Drawing.Size(125, 64);
            this.m_groupBoxOddRow.TabIndex = 2;
            this.m_groupBoxOddRow.TabStop = false;
            this.m_groupBoxOddRow.Text = "Odd Row";
            // 
            // m_BtnOddRowBackColor
            // 
            this.m_BtnOddRowBackColor.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_BtnOddRowBackColor.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_BtnOddRowBackColor.Location = new System.Drawing.Point(75, 38);
            this.m_BtnOddRowBackColor.Name = "m_BtnOddRowBackColor";
            this.m_BtnOddRowBackColor.Size = new System.Drawing.Size(42, 20);
            this.m_BtnOddRowBackColor.TabIndex = 13;
            this.m_BtnOddRowBackColor.UseVisualStyleBackColor = true;
            this.m_BtnOddRowBackColor.Click += new System.EventHandler(this.m_btnOddRowBackColor_Click);
            // 
            // m_BtnOddRowForeColor
            // 
            this.m_BtnOddRowForeColor.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_BtnOddRowForeColor.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_BtnOddRowForeColor.Location = new System.Drawing.Point(75, 16);
            this.m_BtnOddRowForeColor.Name = "m_BtnOddRowForeColor";
            this.m_BtnOddRowForeColor.Size = new System.Drawing.Size(42, 20);
            this.m_BtnOddRowForeColor.TabIndex = 11;
            this.m_BtnOddRowForeColor.UseVisualStyleBackColor = true;
            this.m_BtnOddRowForeColor.Click += new System.EventHandler(this.m_btnOddRowForeColor_Click);
            // 
            // m_LabelOddEvenRow
            // 
            this.m_LabelOddEvenRow.AutoSize = true;
            this.m_LabelOddEvenRow.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_LabelOddEvenRow.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelOddEvenRow.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_LabelOddEvenRow.Location = new System.Drawing.Point(6, 18);
            this.m_LabelOddEvenRow.Name = "m_LabelOddEvenRow";
            this.m_LabelOddEvenRow.Size = new System.Drawing.Size(57, 13);
            this.m_LabelOddEvenRow.TabIndex = 10;
            this.m_LabelOddEvenRow.Text = "Fore Color";
            // 
            // m_LabelOddBackColor
            // 
            this.m_LabelOddBackColor.AutoSize = true;
            this.m_LabelOddBackColor.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_LabelOddBackColor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelOddBackColor.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_LabelOddBackColor.Location = new System.Drawing.Point(7, 38);
            this.m_LabelOddBackColor.Name = "m_LabelOddBackColor";
            this.m_LabelOddBackColor.Size = new System.Drawing.Size(57, 13);
            this.m_LabelOddBackColor.TabIndex = 12;
            this.m_LabelOddBackColor.Text = "Back Color";
            // 
            // m_groupBoxFlashNews
            // 
            this.m_groupBoxFlashNews.Controls.Add(this.m_BtnFlashBackColor);
            this.m_groupBoxFlashNews.Controls.Add(this.m_BtnFlashForeColor);
            this.m_groupBoxFlashNews.Controls.Add(this.m_LabelFlashForeColor);
            this.m_groupBoxFlashNews.Controls.Add(this.m_LabelFlashBackColor);
            this.m_groupBoxFlashNews.Location = new System.Drawing.Point(3, 136);
            this.m_groupBoxFlashNews.Name = "m_groupBoxFlashNews";
            this.m_groupBoxFlashNews.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.m_groupBoxFlashNews.Size = new System.Drawing.Size(125, 64);
            this.m_groupBoxFlashNews.TabIndex = 3;
            this.m_groupBoxFlashNews.TabStop = false;
            this.m_groupBoxFlashNews.Text = "Flash News";
            // 
            // m_BtnFlashBackColor
            // 
            this.m_BtnFlashBackColor.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_BtnFlashBackColor.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_BtnFlashBackColor.Location = new System.Drawing.Point(74, 38);
            this.m_BtnFlashBackColor.Name = "m_BtnFlashBackColor";
            this.m_BtnFlashBackColor.Size = new System.Drawing.Size(42, 20);
            this.m_BtnFlashBackColor.TabIndex = 17;
            this.m_BtnFlashBackColor.UseVisualStyleBackColor = true;
            this.m_BtnFlashBackColor.Click += new System.EventHandler(this.m_btnFlashBackColor_Click);
            // 
            // m_BtnFlashForeColor
            // 
            this.m_BtnFlashForeColor.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_BtnFlashForeColor.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_BtnFlashForeColor.Location = new System.Drawing.Point(74, 16);
            this.m_BtnFlashForeColor.Name = "m_BtnFlashForeColor";
            this.m_BtnFlashForeColor.Size = new System.Drawing.Size(42, 20);
            this.m_BtnFlashForeColor.TabIndex = 15;
            this.m_BtnFlashForeColor.UseVisualStyleBackColor = true;
            this.m_BtnFlashForeColor.Click += new System.EventHandler(this.m_btnFlashForeColor_Click);
            // 
            // m_LabelFlashForeColor
            // 
            this.m_LabelFlashForeColor.AutoSize = true;
            this.m_LabelFlashForeColor.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_LabelFlashForeColor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelFlashForeColor.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_LabelFlashForeColor.Location = new System.Drawing.Point(5, 16);
            this.m_LabelFlashForeColor.Name = "m_LabelFlashForeColor";
            this.m_LabelFlashForeColor.Size = new System.Drawing.Size(57, 13);
            this.m_LabelFlashForeColor.TabIndex = 14;
            this.m_LabelFlashForeColor.Text = "Fore Color";
            // 
            // m_LabelFlashBackColor
            // 
            this.m_LabelFlashBackColor.AutoSize = true;
            this.m_LabelFlashBackColor.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_LabelFlashBackColor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelFlashBackColor.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_LabelFlashBackColor.Location = new System.Drawing.Point(5, 39);
            this.m_LabelFlashBackColor.Name = "m_LabelFlashBackColor";
            this.m_LabelFlashBackColor.Size = new System.Drawing.Size(57, 13);
            this.m_LabelFlashBackColor.TabIndex = 16;
            this.m_LabelFlashBackColor.Text = "Back Color";
            // 
            // m_groupBoxSpecialNews
            // 
            this.m_groupBoxSpecialNews.Controls.Add(this.m_BtnSpecialBackColor);
            this.m_groupBoxSpecialNews.Controls.Add(this.m_BtnSpecialForeColor);
            this.m_groupBoxSpecialNews.Controls.Add(this.m_LabelSpecialForeColor);
            this.m_groupBoxSpecialNews.Controls.Add(this.m_LabelSpecialBackColor);
            this.m_groupBoxSpecialNews.Location = new System.Drawing.Point(133, 136);
            this.m_groupBoxSpecialNews.Name = "m_groupBoxSpecialNews";
            this.m_groupBoxSpecialNews.Size = new System.Drawing.Size(125, 64);
            this.m_groupBoxSpecialNews.TabIndex = 4;
            this.m_groupBoxSpecialNews.TabStop = false;
            this.m_groupBoxSpecialNews.Text = "Special News";
            // 
            // m_BtnSpecialBackColor
            // 
            this.m_BtnSpecialBackColor.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_BtnSpecialBackColor.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_BtnSpecialBackColor.Location = new System.Drawing.Point(75, 38);
            this.m_BtnSpecialBackColor.Name = "m_BtnSpecialBackColor";
            this.m_BtnSpecialBackColor.Size = new System.Drawing.Size(42, 20);
            this.m_BtnSpecialBackColor.TabIndex = 21;
            this.m_BtnSpecialBackColor.UseVisualStyleBackColor = true;
            this.m_BtnSpecialBackColor.Click += new System.EventHandler(this.m_btnSpecialBackColor_Click);
            // 
            // m_BtnSpecialForeColor
            // 
            this.m_BtnSpecialForeColor.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_BtnSpecialForeColor.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_BtnSpecialForeColor.Location = new System.Drawing.Point(75, 16);
            this.m_BtnSpecialForeColor.Name = "m_BtnSpecialForeColor";
            this.m_BtnSpecialForeColor.Size = new System.Drawing.Size(42, 20);
            this.m_BtnSpecialForeColor.TabIndex = 19;
            this.m_BtnSpecialForeColor.UseVisualStyleBackColor = true;
            this.m_BtnSpecialForeColor.Click += new System.EventHandler(this.m_btnSpecialForeColor_Click);
            // 
            // m_LabelSpecialForeColor
            // 
            this.m_LabelSpecialForeColor.AutoSize = true;
            this.m_LabelSpecialForeColor.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_LabelSpecialForeColor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelSpecialForeColor.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_LabelSpecialForeColor.Location = new System.Drawing.Point(6, 16);
            this.m_LabelSpecialForeColor.Name = "m_LabelSpecialForeColor";
            this.m_LabelSpecialForeColor.Size = new System.Drawing.Size(57, 13);
            this.m_LabelSpecialForeColor.TabIndex = 18;
            this.m_LabelSpecialForeColor.Text = "Fore Color";
            // 
            // m_LabelSpecialBackColor
            // 
            this.m_LabelSpecialBackColor.AutoSize = true;
            this.m_LabelSpecialBackColor.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_LabelSpecialBackColor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelSpecialBackColor.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_LabelSpecialBackColor.Location = new System.Drawing.Point(5, 41);
            this.m_LabelSpecialBackColor.Name = "m_LabelSpecialBackColor";
            this.m_LabelSpecialBackColor.Size = new System.Drawing.Size(57, 13);
            this.m_LabelSpecialBackColor.TabIndex = 20;
            this.m_LabelSpecialBackColor.Text = "Back Color";
            // 
            // m_groupboxFontSetting
            // 
            this.m_groupboxFontSetting.Controls.Add(this.m_ComboBoxExtraSpacing);
            this.m_groupboxFontSetting.Controls.Add(this.m_DomainUpDownFontSize);
            this.m_groupboxFontSetting.Controls.Add(this.m_LabelExtraSpacing);
            this.m_groupboxFontSetting.Controls.Add(this.m_ComboFontName);
            this.m_groupboxFontSetting.Controls.Add(this.m_CheckBoxBold);
            this.m_groupboxFontSetting.Controls.Add(this.m_LabelFont);
            this.m_groupboxFontSetting.Location = new System.Drawing.Point(3, 3);
            this.m_groupboxFontSetting.Name = "m_groupboxFontSetting";
            this.m_groupboxFontSetting.Size = new System.Drawing.Size(256, 62);
            this.m_groupboxFontSetting.TabIndex = 0;
            this.m_groupboxFontSetting.TabStop = false;
            this.m_groupboxFontSetting.Text = "Font";
            // 
            // m_ComboBoxExtraSpacing
            // 
            this.m_ComboBoxExtraSpacing.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_ComboBoxExtraSpacing.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.m_ComboBoxExtraSpacing.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_ComboBoxExtraSpacing.Location = new System.Drawing.Point(97, 37);
            this.m_ComboBoxExtraSpacing.Name = "m_ComboBoxExtraSpacing";
            this.m_ComboBoxExtraSpacing.ReadOnly = true;
            this.m_ComboBoxExtraSpacing.Size = new System.Drawing.Size(42, 20);
            this.m_ComboBoxExtraSpacing.TabIndex = 4;
            this.m_ComboBoxExtraSpacing.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // m_DomainUpDownFontSize
            // 
            this.m_DomainUpDownFontSize.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_DomainUpDownFontSize.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.m_DomainUpDownFontSize.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_DomainUpDownFontSize.Location = new System.Drawing.Point(206, 13);
            this.m_DomainUpDownFontSize.Name = "m_DomainUpDownFontSize";
            this.m_DomainUpDownFontSize.ReadOnly = true;
            this.m_DomainUpDownFontSize.Size = new System.Drawing.Size(42, 20);
            this.m_DomainUpDownFontSize.TabIndex = 2;
            this.m_DomainUpDownFontSize.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // m_LabelExtraSpacing
            // 
            this.m_LabelExtraSpacing.AutoSize = true;
            this.m_LabelExtraSpacing.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_LabelExtraSpacing.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelExtraSpacing.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_LabelExtraSpacing.Location = new System.Drawing.Point(17, 39);
            this.m_LabelExtraSpacing.Name = "m_LabelExtraSpacing";
            this.m_LabelExtraSpacing.Size = new System.Drawing.Size(83, 13);
            this.m_LabelExtraSpacing.TabIndex = 3;
            this.m_LabelExtraSpacing.Text = "Extra Spacing : ";
            // 
            // m_ComboFontName
            // 
            this.m_ComboFontName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboFontName.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_ComboFontName.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_ComboFontName.FormattingEnabled = true;
            this.m_ComboFontName.Location = new System.Drawing.Point(50, 12);
            this.m_ComboFontName.Name = "m_ComboFontName";
            this.m_ComboFontName.Size = new System.Drawing.Size(148, 21);
            this.m_ComboFontName.TabIndex = 1;
            // 
            // m_CheckBoxBold
            // 
            this.m_CheckBoxBold.AutoSize = true;
            this.m_CheckBoxBold.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_CheckBoxBold.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_CheckBoxBold.Location = new System.Drawing.Point(205, 37);
            this.m_CheckBoxBold.Name = "m_CheckBoxBold";
            this.m_CheckBoxBold.Size = new System.Drawing.Size(47, 17);
            this.m_CheckBoxBold.TabIndex = 5;
            this.m_CheckBoxBold.Text = "Bold";
            this.m_CheckBoxBold.UseVisualStyleBackColor = true;
            // 
            // m_LabelFont
            // 
            this.m_LabelFont.AutoSize = true;
            this.m_LabelFont.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_LabelFont.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelFont.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_LabelFont.Location = new System.Drawing.Point(17, 17);
            this.m_LabelFont.Name = "m_LabelFont";
            this.m_LabelFont.Size = new System.Drawing.Size(29, 13);
            this.m_LabelFont.TabIndex = 0;
            this.m_LabelFont.Text = "Font";
            // 
            // m_GrpBoxLabel
            // 
            this.m_GrpBoxLabel.Controls.Add(this.m_ButtonLblBackColor);
            this.m_GrpBoxLabel.Controls.Add(this.m_ButtonLblFont);
            this.m_GrpBoxLabel.Controls.Add(this.m_ButtonLblForeColor);
            this.m_GrpBoxLabel.Controls.Add(this.m_LblForeColorLblSettings);
            this.m_GrpBoxLabel.Controls.Add(this.m_LabelFontLblSettings);
            this.m_GrpBoxLabel.Controls.Add(this.m_LblBackColorLblSetting);
            this.m_GrpBoxLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_GrpBoxLabel.Location = new System.Drawing.Point(3, 208);
            this.m_GrpBoxLabel.Name = "m_GrpBoxLabel";
            this.m_GrpBoxLabel.Size = new System.Drawing.Size(255, 70);
            this.m_GrpBoxLabel.TabIndex = 5;
            this.m_GrpBoxLabel.TabStop = false;
            this.m_GrpBoxLabel.Text = "Label Settings";
            // 
            // m_ButtonLblBackColor
            // 
            this.m_ButtonLblBackColor.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_ButtonLblBackColor.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_ButtonLblBackColor.Location = new System.Drawing.Point(194, 44);
            this.m_ButtonLblBackColor.Name = "m_ButtonLblBackColor";
            this.m_ButtonLblBackColor.Size = new System.Drawing.Size(58, 20);
            this.m_ButtonLblBackColor.TabIndex = 27;
            this.m_ButtonLblBackColor.UseVisualStyleBackColor = true;
            this.m_ButtonLblBackColor.Click += new System.EventHandler(this.m_ButtonLblBackColor_Click);
            // 
            // m_ButtonLblFont
            // 
            this.m_ButtonLblFont.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_ButtonLblFont.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_ButtonLblFont.Location = new System.Drawing.Point(67, 20);
            this.m_ButtonLblFont.Name = "m_ButtonLblFont";
            this.m_ButtonLblFont.Size = new System.Drawing.Size(185, 20);
            this.m_ButtonLblFont.TabIndex = 23;
            this.m_ButtonLblFont.UseVisualStyleBackColor = true;
            this.m_ButtonLblFont.Click += new System.EventHandler(this.m_ButtonLblFont_Click);
            // 
            // m_ButtonLblForeColor
            // 
            this.m_ButtonLblForeColor.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_ButtonLblForeColor.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_ButtonLblForeColor.Location = new System.Drawing.Point(67, 44);
            this.m_ButtonLblForeColor.Name = "m_ButtonLblForeColor";
            this.m_ButtonLblForeColor.Size = new System.Drawing.Size(58, 20);
            this.m_ButtonLblForeColor.TabIndex = 25;
            this.m_ButtonLblForeColor.UseVisualStyleBackColor = true;
            this.m_ButtonLblForeColor.Click += new System.EventHandler(this.m_ButtonLblForeColor_Click);
            // 
            // m_LblForeColorLblSettings
            // 
            this.m_LblForeColorLblSettings.AutoSize = true;
            this.m_LblForeColorLblSettings.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_LblForeColorLblSettings.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LblForeColorLblSettings.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_LblForeColorLblSettings.Location = new System.Drawing.Point(7, 48);
            this.m_LblForeColorLblSettings.Name = "m_LblForeColorLblSettings";
            this.m_LblForeColorLblSettings.Size = new System.Drawing.Size(57, 13);
            this.m_LblForeColorLblSettings.TabIndex = 24;
            this.m_LblForeColorLblSettings.Text = "Fore Color";
            // 
            // m_LabelFontLblSettings
            // 
            this.m_LabelFontLblSettings.AutoSize = true;
            this.m_LabelFontLblSettings.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_LabelFontLblSettings.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelFontLblSettings.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelFontLblSettings.Location = new System.Drawing.Point(7, 23);
            this.m_LabelFontLblSettings.Name = "m_LabelFontLblSettings";
            this.m_LabelFontLblSettings.Size = new System.Drawing.Size(36, 13);
            this.m_LabelFontLblSettings.TabIndex = 22;
            this.m_LabelFontLblSettings.Text = "Font :";
            // 
            // m_LblBackColorLblSetting
            // 
            this.m_LblBackColorLblSetting.AutoSize = true;
            this.m_LblBackColorLblSetting.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_LblBackColorLblSetting.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LblBackColorLblSetting.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_LblBackColorLblSetting.Location = new System.Drawing.Point(135, 47);
            this.m_LblBackColorLblSetting.Name = "m_LblBackColorLblSetting";
            this.m_LblBackColorLblSetting.Size = new System.Drawing.Size(57, 13);
            this.m_LblBackColorLblSetting.TabIndex = 26;
            this.m_LblBackColorLblSetting.Text = "Back Color";
            // 
            // m_BtnRestoreDefault
            // 
            this.m_BtnRestoreDefault.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_BtnRestoreDefault.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_BtnRestoreDefault.Location = new System.Drawing.Point(3, 284);
            this.m_BtnRestoreDefault.Name = "m_BtnRestoreDefault";
            this.m_BtnRestoreDefault.Size = new System.Drawing.Size(115, 25);
            this.m_BtnRestoreDefault.TabIndex = 28;
            this.m_BtnRestoreDefault.Text = "Restore Default";
            this.m_BtnRestoreDefault.UseVisualStyleBackColor = true;
            this.m_BtnRestoreDefault.Click += new System.EventHandler(this.m_BtnRestoreDefault_Click);
            // 
            // m_BtnApply
            // 
            this.m_BtnApply.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_BtnApply.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_BtnApply.Location = new System.Drawing.Point(191, 284);
            this.m_BtnApply.Name = "m_BtnApply";
            this.m_BtnApply.Size = new System.Drawing.Size(67, 25);
            this.m_BtnApply.TabIndex = 30;
            this.m_BtnApply.Text = "Apply";
            this.m_BtnApply.UseVisualStyleBackColor = true;
            this.m_BtnApply.Click += new System.EventHandler(this.m_BtnApply_Click);
            // 
            // m_ChkBoxSave
            // 
            this.m_ChkBoxSave.AutoSize = true;
            this.m_ChkBoxSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_ChkBoxSave.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_ChkBoxSave.Location = new System.Drawing.Point(134, 289);
            this.m_ChkBoxSave.Name = "m_ChkBoxSave";
            this.m_ChkBoxSave.Size = new System.Drawing.Size(47, 17);
            this.m_ChkBoxSave.TabIndex = 29;
            this.m_ChkBoxSave.Text = "Save\r\n";
            this.m_ChkBoxSave.UseVisualStyleBackColor = true;
            // 
            // CFrmNewsVisualSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(263, 314);
            this.Controls.Add(this.m_GrpBoxLabel);
            this.Controls.Add(this.m_BtnRestoreDefault);
            this.Controls.Add(this.m_groupboxFontSetting);
            this.Controls.Add(this.m_BtnApply);
            this.Controls.Add(this.m_ChkBoxSave);
            this.Controls.Add(this.m_groupBoxSpecialNews);
            this.Controls.Add(this.m_groupBoxFlashNews);
            this.Controls.Add(this.m_groupBoxOddRow);
            this.Controls.Add(this.m_groupBoxEvenRow);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = TickerPlant_Common.CCommonFunctions.GetIcon();
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CFrmNewsVisualSetting";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "News Visual Setting";
            this.Load += new System.EventHandler(this.CFrmNewsVisualSetting_Load);
            this.m_groupBoxEvenRow.ResumeLayout(false);
            this.m_groupBoxEvenRow.PerformLayout();
            this.m_groupBoxOddRow.ResumeLayout(false);
            this.m_groupBoxOddRow.PerformLayout();
            this.m_groupBoxFlashNews.ResumeLayout(false);
            this.m_groupBoxFlashNews.PerformLayout();
            this.m_groupBoxSpecialNews.ResumeLayout(false);
            this.m_groupBoxSpecialNews.PerformLayout();
            this.m_groupboxFontSetting.ResumeLayout(false);
            this.m_groupboxFontSetting.PerformLayout();
            this.m_GrpBoxLabel.ResumeLayout(false);
            this.m_GrpBoxLabel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
