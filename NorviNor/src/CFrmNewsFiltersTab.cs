/*
 * Backs a WinForms dialog that creates, edits or views one saved news filter for a single news
 * source. The constructors record the user id, filter name, source and the modify and view flags,
 * then call AssignFilesPath to build the per-user NewsFilter.dat path and the master XML paths. On
 * Load the form hides source-specific group boxes, fills its combos, calls SelectFilterOption and
 * switches the colour groups on or off by source. When an existing filter is being modified it
 * calls ReadFilterXml, then sets the OK button from the name and the view flag. The two calendar
 * handlers write the chosen date into the From and To boxes in one shared text format.
 */
using System;
using System.Drawing;
using System.Xml; 
using System.Windows.Forms;
using System.ComponentModel;
using System.Data;
using System.Diagnostics.CodeAnalysis;

using Microsoft.Win32;

namespace NorviNor
{
    #region Frm_NewsFiltersTab

    public partial class CFrmNewsFiltersTab : System.Windows.Forms.Form
    {
        public const string TERMINAL_FILE_NAME_NEWS_FILTER_TAB = "FrmNewsFilterTab.cs";

        XmlDocument m_objXmldoc;

        /// <summary>
        /// A modify flag of 1 makes Load read an existing filter and skip SetDefaultColors, while 0
        /// means a new filter that gets default colours. A view flag of 1 keeps OK disabled and
        /// maps names that start with '#' to a "_predef" name.
        /// </summary>
        short m_nFilterModifyFlag,m_nFilterViewFlag;
        public event m_objCalenderProcess m_eventCalenderProcess;
        public event GetNewsserviceData   GetNewsserviceDataEvent;
        public event m_objAddPopupFilter m_eventAddPopupFilter;
        public event m_objDeleteFilterFromMappedHash m_eventDeleteFilterFromMappedHash;
        /// <summary>
        /// m_strFilterName can be rewritten in Load before ReadFilterXml uses it, so after Load it
        /// may differ from the constructor argument.
        /// </summary>
        string m_strFilterName,m_strNewsPreferenceFilePath;
        /// <summary>
        /// Both constructors append the source to this prefix for the window title, so a source of
        /// "PTI" gives "News Filter : PTI".
        /// </summary>
        string m_strFormTitle = "News Filter : ";
        string m_strNewsSource;
        string m_strUserID;
        string m_strNewsFilterFilePath;
        /// <summary>
        /// It stays empty unless the quick-search constructor sets it, and Load changes the period
        /// combo's selection only when it is non-empty.
        /// </summary>
        string m_strNumberOfDays = "";
        TickerPlant_UI.CFrmCalender m_objFrmCalender;
        /// <summary>
        /// These initializers hold only the startup folder plus a backslash. AssignFilesPath
        /// overwrites every one of these paths with a full file path, so nothing should read them
        /// before that call.
        /// </summary>
        string m_strDJNewsIndustryCodeFilePath = TickerPlant_Common.CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\";
        string m_strDJNewsSubjectCodeFilePath = TickerPlant_Common.CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\";
        string m_strDJNewsSubjectCategoriesFilePath = TickerPlant_Common.CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\";
        string m_strDJNewsRegionalCodesFilePath = TickerPlant_Common.CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\";
        string m_strDJNewsStatisticsCodesFilePath = TickerPlant_Common.CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\";

        string m_strPTINewsCategoryFilePath  = TickerPlant_Common.CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\";

        string m_strNorviNorCategoryFilePath     = TickerPlant_Common.CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\";
        string m_strNorviNorCompanyFilePath      = TickerPlant_Common.CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\";
        string m_strNorviNorSubCategoryFilePath  = TickerPlant_Common.CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\";
        string m_strLorvaDexSectorCodeFilePath       = TickerPlant_Common.CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\";
        string m_strLorvaDexHouseCodeFilePath        = TickerPlant_Common.CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\";
        string m_strLorvaDexSchemeCodeFilePath       = TickerPlant_Common.CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\";
        string m_strLorvaDexStateCodeFilePath        = TickerPlant_Common.CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\";

        string m_strLorvaDexCategoryInstrumentMappingFilePath = TickerPlant_Common.CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\";

        string m_strTPContentsCategoryMasterFilePath    = TickerPlant_Common.CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\";
        string m_strTPContentsSubCategoryMasterFilePath = TickerPlant_Common.CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\";

        string m_strNorviNorTestFilePath = TickerPlant_Common.CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\";

        string m_strAgriNewsCategoryFilePath = TickerPlant_Common.CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\";
        string m_strAgriNewsSubCategoryFilePath = TickerPlant_Common.CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\";
        string m_strBSENewsCategoryFilePath     = TickerPlant_Common.CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\";

        string m_strAllNewsCategoryMappingFilePath = TickerPlant_Common.CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\";

        /// <summary>
        /// Only the first constructor stores the logon response, so the quick-search constructor
        /// leaves this field at its default value.
        /// </summary>
        TickerPlant_Global.tagInfoFeedUserLogOnResponse m_stInfoFeedUserLogOnResponse;

        /// <summary>
        /// Backing field for FontSetting.
        /// </summary>
        System.Drawing.Font m_objFontName;
        DataSet m_objNewsTypeDataset;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button m_BtnOk;
        private System.Windows.Forms.Button m_BtnCancel;
        private System.Windows.Forms.TabControl m_TabFilterOption;
        private System.Windows.Forms.TabPage m_TabPageFilters;
        private System.Windows.Forms.TabPage m_TabPageFont;
        private FennoRel.CTickerPlantDomainUpDown m_DomainUpDownFontSize;
        private FennoRel.CTickerPlantLabel m_LabelHeadlineSize;
        private FennoRel.CTickerPlantComboBox m_ComboFontName;
        private FennoRel.CTickerPlantLabel m_LabelHeadlineName;
        private FennoRel.CTickerPlantLabel m_LabelHeadlineEvenColour;
        private FennoRel.CTickerPlantCheckBox m_ChkBoxItalicFont;
        private FennoRel.CTickerPlantCheckBox m_ChkBoxFontBold;
        private System.Windows.Forms.TabPage m_TabPageDate;
        private FennoRel.CTickerPlantTextBoxAlphabet m_TxtBoxToDate;
        private FennoRel.CTickerPlantTextBoxAlphabet m_TxtBoxFromDate;
        private FennoRel.CTickerPlantButton m_BtnToDate;
        private FennoRel.CTickerPlantButton m_BtnFromDate;
        private FennoRel.CTickerPlantRadioButton m_RdBtnEnterDate;
        private FennoRel.CTickerPlantComboBox m_ComboSelectPeriod;
        private FennoRel.CTickerPlantRadioButton m_RdBtnSelectPeriod;
        private FennoRel.CTickerPlantLabel m_LabelDJNewsSubjectCode;
        private FennoRel.CTickerPlantComboBox m_ComboDJNewsSubjectCode;
        private FennoRel.CTickerPlantLabel     m_LabelDJRegion;
        private FennoRel.CTickerPlantComboBox m_ComboDJRegion;
        private FennoRel.CTickerPlantLabel m_LabelDJStatisticCode;
        private FennoRel.CTickerPlantComboBox m_ComboDJStatisticCode;
        private FennoRel.CTickerPlantComboBox m_ComboDJNewsSubjectCategory;
        private FennoRel.CTickerPlantLabel m_LabelDJIndustryCode;
        private FennoRel.CTickerPlantComboBox m_ComboDJIndustryCode;
        private System.Windows.Forms.GroupBox m_GroupBoxNewsBackgroundSetting;
        private FennoRel.CTickerPlantLabel m_LabelNewsBackgroundEvenColor;
        private System.Windows.Forms.GroupBox m_GroupBoxNewsHeadline;
        private System.Windows.Forms.GroupBox m_GroupBoxDateSetting;
        private System.Windows.Forms.ToolTip m_ToolTipNewsFilterTab;
        private FennoRel.CTickerPlantButton m_BtnNewsHeadlineEvenColor;
        private System.Windows.Forms.ColorDialog m_ColorDialogFilterOption;
        private FennoRel.CTickerPlantLabel m_LabelHeadlineOddColour;
        private FennoRel.CTickerPlantButton m_BtnNewsHeadlineOddColor;
        private FennoRel.CTickerPlantLabel m_LabelNewsBackgroundOddColor;
        private FennoRel.CTickerPlantButton m_BtnNewsBackgroundOddColor;
        private FennoRel.CTickerPlantButton m_BtnNewsBackgroundEvenColor;
        private System.Windows.Forms.GroupBox m_GroupBoxSpecialNews;
        private FennoRel.CTickerPlantButton m_BtnSpecialNewsBackColor;
        private FennoRel.CTickerPlantButton m_BtnSpecialNewsFontColor;
        private FennoRel.CTickerPlantLabel m_LabelSpecialNewsBackColor;
        private FennoRel.CTickerPlantLabel m_LabelSpecialNewsFontColor;
        private System.Windows.Forms.GroupBox m_GroupBoxFlashNews;
        private FennoRel.CTickerPlantButton m_BtnFlashNewsBackColor;
        private FennoRel.CTickerPlantButton m_BtnFlashNewsFontColor;
        private FennoRel.CTickerPlantLabel m_LabelFlashNewsBackColor;
        private FennoRel.CTickerPlantLabel m_LabelFlashNewsForeColor;
        private FennoRel.CTickerPlantComboBox m_ComboDJNewsType;
        private FennoRel.CTickerPlantLabel m_LabelDJNewsType;
        private System.Windows.Forms.GroupBox m_GroupBoxDJNewsFilter;
        private FennoRel.CTickerPlantLabel m_lblHouseCode;
        private FennoRel.CTickerPlantLabel m_lblCompany;
        private FennoRel.CTickerPlantLabel m_lblcategory;
        private FennoRel.CTickerPlantLabel m_lblSubCategory;

        private FennoRel.CTickerPlantComboBox m_ComboCompany;
        private FennoRel.CTickerPlantComboBox m_ComboHouseCode;
        // Mar16
        private FennoRel.CTickerPlantLabel m_lblSectorCode;
        private FennoRel.CTickerPlantComboBox m_ComboSectorCode;
        private FennoRel.CTickerPlantComboBox m_ComboSubCategory;

        private System.Windows.Forms.GroupBox m_GroupBoxNorviNor;
        private System.Windows.Forms.GroupBox m_GroupBoxPTINewsFilter;
        private FennoRel.CTickerPlantLabel m_LabelLorvaDexHouseCode;
        private FennoRel.CTickerPlantLabel m_LabelLorvaDexCompany;
        private FennoRel.CTickerPlantLabel m_LabelLorvaDexCategory;
        private FennoRel.CTickerPlantLabel m_LabelLorvaDexSubCategory;

        private FennoRel.CTickerPlantComboBox m_ComboTickerCompany;
        private FennoRel.CTickerPlantComboBox m_ComboTickerHouseCode;
        // Mar16
        private FennoRel.CTickerPlantLabel m_LabelLorvadexSectorCode;
        private FennoRel.CTickerPlantComboBox m_ComboTickerSectorCode;
        private FennoRel.CTickerPlantComboBox m_ComboTickerSubCategory;

        private FennoRel.CTickerPlantComboBox m_ComboPTICategory;

        private FennoRel.CTickerPlantLabel m_LabelPTICategory;

        private FennoRel.CTickerPlantLabel m_LabelHouseCode;
        private FennoRel.CTickerPlantComboBox m_ComboLorvaDexCompany;
        private FennoRel.CTickerPlantComboBox m_ComboLorvaDexCategory;
        private FennoRel.CTickerPlantComboBox m_ComboLorvaDexHouseCode;
        // Mar16
        private FennoRel.CTickerPlantComboBox m_ComboLorvaDexSectorCode;
        private FennoRel.CTickerPlantComboBox m_ComboLorvaDexSubCategory;
        private FennoRel.CTickerPlantLabel m_LabelDJNewSubjectCategory;
        private FennoRel.CTickerPlantLabel m_LabelAgriCategory;
        private FennoRel.CTickerPlantLabel m_LabelAgriSubCategory;
        private FennoRel.CTickerPlantComboBox m_ComboAgriCategory;
        private FennoRel.CTickerPlantComboBox m_ComboAgriSubCategory;
        private System.Windows.Forms.GroupBox m_GroupBoxAgriNewsFilter;
        private FennoRel.CTickerPlantLabel cLorvaDexLabel1;
        private FennoRel.CTickerPlantComboBox m_ComboTickerStateCode;
        private FennoRel.CTickerPlantLabel cLorvaDexLabel2;
        private FennoRel.CLorvaDexTextBoxNumeric m_TextBoxFixedStoryNumber;
        private System.Windows.Forms.GroupBox m_GroupBoxBSENewsFilter;
        private FennoRel.CTickerPlantLabel m_LabelBSENewsCategory;
        private FennoRel.CTickerPlantComboBox m_ComboBSENEWSCategory;
        private System.Windows.Forms.TextBox m_TxtBoxCategoryDetails;
        private FennoRel.CTickerPlantButton m_btnCategory;
        private System.Windows.Forms.GroupBox m_GroupBoxForeColorSetting;
        private FennoRel.CTickerPlantLabel m_lblNewsType;
        private FennoRel.CTickerPlantComboBox m_ComboBoxNewsType;
        private FennoRel.CTickerPlantButton m_BtnClear;
        private FennoRel.CTickerPlantLabel m_LabelCategoryEg;
        private System.Windows.Forms.TabPage m_TabPageAttribute;
        private System.Windows.Forms.Label m_lblMessage;
        private FennoRel.CTickerPlantCheckBox m_ChkBoxShowPopUp;
        private System.Windows.Forms.GroupBox m_GroupBoxAttributeSetting;
        private System.Windows.Forms.TextBox m_TxtBoxSearch;
        private FennoRel.CTickerPlantLabel m_LabelSearchText;
        private FennoRel.CLorvaDexTextBoxAlphaNum m_TxtBoxFilterName;
        private FennoRel.CTickerPlantLabel m_LabelFilterName;
        private FennoRel.CTickerPlantComboBox m_ComboNewsSource;
        private FennoRel.CTickerPlantLabel m_LabelNewsSorce;
        private System.Windows.Forms.GroupBox m_GroupBoxMoneyLife;
        private FennoRel.CTickerPlantLabel m_LabelMoneyLifeCategoriesEg;
        private FennoRel.CTickerPlantButton m_BtnMoneyLifeClear;
        private FennoRel.CTickerPlantButton m_BtnMoneyLifeCategories;
        private System.Windows.Forms.TextBox m_TxtBoxMoneyLifeCategories;
        private FennoRel.CTickerPlantLabel m_LabelMoneyLifeCategory;
        private FennoRel.CTickerPlantLabel m_LabelDJNewsCompanyCode;
        private FennoRel.CTickerPlantComboBox m_ComboDJNewsCompanyCode;
        private System.Windows.Forms.GroupBox m_GroupBoxAll;
        private FennoRel.CTickerPlantLabel m_LabelAllNewsCategories;
        private FennoRel.CTickerPlantButton m_BtnAllNewsClear;
        private FennoRel.CTickerPlantButton m_BtnAllNewsCategories;
        private System.Windows.Forms.TextBox m_TxtBoxAllNewsCategories;
        private FennoRel.CTickerPlantLabel m_LabelAllNewsCategory;
        //Initialization

        public CFrmNewsFiltersTab(TickerPlant_Global.tagInfoFeedUserLogOnResponse f_stInfoFeedUserLogOnResponse, string f_strFilterName, short f_nFilterModifyFlag, string f_strNewsSource,short f_nFilterViewFlag)
        {
            // Both constructors call InitializeComponent first, because the steps that follow
            // write to controls such as the title and text boxes.
            InitializeComponent();
            m_nFilterModifyFlag = f_nFilterModifyFlag;
            m_nFilterViewFlag = f_nFilterViewFlag;
            m_stInfoFeedUserLogOnResponse = f_stInfoFeedUserLogOnResponse;
            // The trimmed id becomes the folder name in the NewsFilter.dat path, so it has to be
            // set before AssignFilesPath runs.
            m_strUserID = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_stInfoFeedUserLogOnResponse.UserId);
            m_strFilterName = f_strFilterName;
            m_strNewsSource = f_strNewsSource;

            this.Text = m_strFormTitle+m_strNewsSource;

            // Called last, after m_strUserID is set, because it builds the filter file path from
            // the user id.
            AssignFilesPath();
        }

        /// <summary>
        /// Quick-search constructor that builds a new filter from search text. The modify flag is 0
        /// and the view flag keeps its default of 0, so Load applies default colours, reads no
        /// existing filter and enables OK while the name is non-empty.
        /// </summary>
        public CFrmNewsFiltersTab(TickerPlant_Global.tagInfoFeedUserLogOnResponse f_stInfoFeedUserLogOnResponse, string f_strNewsSource, string f_strSearchText, string f_strNumberOfDays)
        {
            InitializeComponent();
            m_nFilterModifyFlag = 0;
            m_strUserID = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_stInfoFeedUserLogOnResponse.UserId);
            m_strNewsSource = f_strNewsSource;

            // The search box shows the trimmed text and is locked, but the name loop below reads
            // the untrimmed argument. Spaces are dropped there anyway.
            m_TxtBoxSearch.Text = f_strSearchText.Trim();
            m_TxtBoxSearch.ReadOnly = true;
            this.Text = m_strFormTitle + m_strNewsSource;
            string l_strFilterName = "";
            // It keeps only characters that fall in the three ranges given by the A–Z, a–z and 0–9
            // constants, dropping everything else. With those ranges, the search text "Oil & Gas"
            // yields "OilGas".
            foreach (char achar in f_strSearchText)
            {
                int aValue = (int)achar;
                if ( (aValue >= TickerPlant_UI.CUIConstants.VAL_ASCII_A && aValue <= TickerPlant_UI.CUIConstants.VAL_ASCII_Z) || ( aValue >= TickerPlant_UI.CUIConstants.VAL_ASCII_a && aValue <= TickerPlant_UI.CUIConstants.VAL_ASCII_z) || (aValue >= TickerPlant_UI.CUIConstants.VAL_ASCII_0 && aValue <= TickerPlant_UI.CUIConstants.VAL_ASCII_9))
                    l_strFilterName = l_strFilterName + achar;
            }
            // Load checks the "Qs" prefix in modify mode to keep the search box read-only. An
            // empty or all-symbol search still yields the non-empty name "Qs", so OK stays
            // enabled.
            m_strFilterName = "Qs" + l_strFilterName;
            m_TxtBoxFilterName.Text = m_strFilterName;
            m_lblMessage.Text = "* Filter Name can have only Alphabets and Numeric";

            AssignFilesPath();

            // Stored after the controls exist, and Load uses it to select the matching entry in
            // the period combo.
            m_strNumberOfDays = f_strNumberOfDays;

        }
        
        /// <summary>
        /// Rebuilds every file path from the startup path. The per-user filter file goes in a
        /// folder named by the user id, and the master lists go under MarketViewTerminalMasters.
        /// For a user id "U1" the filter file is the startup path plus "\U1\NewsFilter.dat". A null
        /// user id joins as an empty string, which leaves an empty folder segment.
        /// </summary>
        public void AssignFilesPath()
        {
            m_strNewsFilterFilePath = TickerPlant_Common.CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + m_strUserID + "\\NewsFilter.dat";

            m_strDJNewsIndustryCodeFilePath = TickerPlant_Common.CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + "MarketViewTerminalMasters\\DJNewsIndustryCode.xml";
            m_strDJNewsSubjectCodeFilePath  = TickerPlant_Common.CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + "MarketViewTerminalMasters\\DJNewsSubjectCode.xml";
            m_strDJNewsRegionalCodesFilePath= TickerPlant_Common.CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + "MarketViewTerminalMasters\\DJNewsRegionalCode.xml";
            m_strDJNewsSubjectCategoriesFilePath = TickerPlant_Common.CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + "MarketViewTerminalMasters\\DJNewsSubjectCategory.xml";
            m_strDJNewsStatisticsCodesFilePath = TickerPlant_Common.CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + "MarketViewTerminalMasters\\DJNewsStatisticsCode.xml";

            m_strPTINewsCategoryFilePath = TickerPlant_Common.CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + "MarketViewTerminalMasters\\PTINewsCategory.xml";

            m_strAgriNewsCategoryFilePath = TickerPlant_Common.CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + "MarketViewTerminalMasters\\AgriwatchNewsCategory.xml";
            m_strAgriNewsSubCategoryFilePath = TickerPlant_Common.CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + "MarketViewTerminalMasters\\AgriwatchNewsSubCategory.xml";

            m_strBSENewsCategoryFilePath = TickerPlant_Common.CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + "MarketViewTerminalMasters\\BSENewsCategory.xml";

            m_strNorviNorCategoryFilePath = TickerPlant_Common.CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + "MarketViewTerminalMasters\\NorviNorCategory.xml";
            m_strNorviNorCompanyFilePath = TickerPlant_Common.CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + "MarketViewTerminalMasters\\NorviNorCompany.xml";
            m_strNorviNorSubCategoryFilePath = TickerPlant_Common.CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + "MarketViewTerminalMasters\\NorviNorSubCategory.xml";
            // The LorvaDex sector, house, scheme and state paths point at files whose names begin
            // with NorviNor.
            m_strLorvaDexSectorCodeFilePath = TickerPlant_Common.CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + "MarketViewTerminalMasters\\NorviNorSectorCode.xml";
            m_strLorvaDexHouseCodeFilePath = TickerPlant_Common.CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + "MarketViewTerminalMasters\\NorviNorHouseCode.xml";
            m_strLorvaDexSchemeCodeFilePath = TickerPlant_Common.CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + "MarketViewTerminalMasters\\NorviNorSchemeCode.xml";
            m_strLorvaDexStateCodeFilePath = TickerPlant_Common.CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + "MarketViewTerminalMasters\\NorviNorStateCode.xml";

            m_strLorvaDexCategoryInstrumentMappingFilePath = TickerPlant_Common.CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + "MarketViewTerminalMasters\\NorviNorCategoryInstrumentMapping.xml";
            m_strNorviNorTestFilePath = TickerPlant_Common.CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + "MarketViewTerminalMasters\\Check.xml";

            m_strTPContentsCategoryMasterFilePath = TickerPlant_Common.CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + "MarketViewTerminalMasters\\TPContentsCategory.xml";
            m_strTPContentsSubCategoryMasterFilePath = TickerPlant_Common.CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + "MarketViewTerminalMasters\\TPContentsSubCategory.xml";

            m_strAllNewsCategoryMappingFilePath = TickerPlant_Common.CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + "MarketViewTerminalMasters\\AllNewsCommonCategory.xml";
            
        }

        #region CFrmNewsFiltersTab_Load

        /// <summary>
        /// Plain get and set over m_objFontName with no checks, so a null value passes straight
        /// through.
        /// </summary>
        public System.Drawing.Font FontSetting
        {
            get { return m_objFontName; }
            set { m_objFontName = value; }
        }

        /// <summary>
        /// The order matters here. Each combo is filled before an item in it is selected, and
        /// SelectFilterOption runs only after all the lists and defaults are in place.
        /// </summary>
        private void CFrmNewsFiltersTab_Load(object sender, System.EventArgs e)
        {
            // These source-specific group boxes start hidden here, before SelectFilterOption is
            // called further down.
            m_GroupBoxDJNewsFilter.Visible = false;
            m_GroupBoxPTINewsFilter.Visible = false;
            m_GroupBoxNorviNor.Visible = false;
            m_GroupBoxBSENewsFilter.Visible = false;
            m_GroupBoxMoneyLife.Visible = false;
            // The period list is filled before the saved number of days is applied, so the
            // matching item can exist when SelectedItem is set.
            FillComboSelectPeriod();
            if (m_strNumberOfDays != ""){ m_ComboSelectPeriod.SelectedItem = m_strNumberOfDays; }
            FillComboNewsType();
            FillComboNewsSource();
            // Items[0] needs at least one entry from the fill calls above, and an empty list would
            // throw ArgumentOutOfRangeException.
            m_ComboDJNewsType.SelectedItem = m_ComboDJNewsType.Items[0];
            m_ComboNewsSource.SelectedItem = m_ComboNewsSource.Items[0];
            // New dialogs default to choosing a period rather than entering explicit dates.
            m_RdBtnSelectPeriod.Checked = true;
            m_RdBtnEnterDate.Checked = false;
            // Every installed font family is listed, and Tahoma is then requested as the initial
            // choice.
            foreach(FontFamily oneFontFamily in FontFamily.Families)
            {
                m_ComboFontName.Items.Add(oneFontFamily.Name);
            }
            m_ComboFontName.SelectedItem = "Tahoma";

            // Adds sizes from 72 down to 8, which is 72 - 8 + 1 = 65 entries. Index 0 is therefore
            // 72, and that becomes the initial size.
            for(int i=72; i>=8; i--)
            {
                m_DomainUpDownFontSize.Items.Add(i);
            }
            m_DomainUpDownFontSize.SelectedIndex = 0;

            SelectFilterOption();
            // Source names are compared case-sensitively. BSE, PTI and AgriWatch disable both the
            // flash and special colour groups. TickerNews disables only the special group, and
            // every other source enables both.
            if (m_strNewsSource == "BSE" || m_strNewsSource == "PTI" || m_strNewsSource == "AgriWatch")
            {
                m_GroupBoxFlashNews.Enabled = false;
                m_GroupBoxSpecialNews.Enabled = false;
            }
            else
            {
                if (m_strNewsSource == "TickerNews")
                {
                    m_GroupBoxSpecialNews.Enabled = false;
                }
                else
                {
                    m_GroupBoxSpecialNews.Enabled = true;
                }
                m_GroupBoxFlashNews.Enabled = true;
            }

            // An existing filter is read only when the name is non-null and non-empty and the
            // modify flag is 1. In view mode, Replace strips every '#', not just the first, and
            // then appends "_predef", so "#Top" is read as "Top_predef".
            if (m_strFilterName != "" && m_strFilterName != null && m_nFilterModifyFlag == 1)
            {
                if (m_nFilterViewFlag == 1)
                {
                    if (m_strFilterName.StartsWith('#'.ToString()))
                        m_strFilterName = m_strFilterName.Replace('#'.ToString(), "") + "_predef";
                }
                ReadFilterXml(m_strFilterName);
            }
            // These rules disable OK for an empty name or in view mode. In modify mode the block
            // further down overrides this: with view 0 and an empty name, OK ends up enabled.
            if (m_TxtBoxFilterName.Text.Length == 0) m_BtnOk.Enabled = false;
            else if (m_nFilterViewFlag == 1) m_BtnOk.Enabled = false;
            else m_BtnOk.Enabled = true;

            // Only new filters get default colours. In modify mode the colours come from whatever
            // ReadFilterXml applied.
            if (this.m_nFilterModifyFlag == 0) this.SetDefaultColors();

            if (this.m_nFilterModifyFlag == 1)
            {
                // A reopened filter built from quick search, marked by the "Qs" prefix, keeps its
                // search text read-only.
                if (m_strFilterName.StartsWith("Qs"))
                {
                    m_TxtBoxSearch.ReadOnly = true;
                }
                if (m_nFilterViewFlag == 1) m_BtnOk.Enabled = false;
                else m_BtnOk.Enabled = true;
            }

            // Focus goes to the name box, because a name is needed before OK is enabled for a new
            // filter.
            this.m_TxtBoxFilterName.Focus();
        }

        #endregion //Frm_NewsFiltersTab_Load
        #region m_MonthCalendarFromDate_DateSelected

        /// <summary>
        /// Uses e.End, the last day of the selected range. The date is turned into a short date
        /// string and parsed back with Convert.ToDateTime under the current culture. It is then
        /// formatted as a two-digit day, abbreviated month name and four-digit year with no
        /// separators, all in upper case.
        /// </summary>
        private void m_MonthCalendarFromDate_DateSelected(System.Object sender, System.Windows.Forms.DateRangeEventArgs e)
        {
            string l_strSelectedDate;
            l_strSelectedDate = e.End.ToShortDateString();
            l_strSelectedDate = Convert.ToDateTime(l_strSelectedDate).ToString("ddMMMyyyy").ToUpper();
            m_TxtBoxFromDate.Text = l_strSelectedDate;
        }

        #endregion // m_MonthCalendarFromDate_DateSelected
        #region m_MonthCalendarToDate_DateSelected

        /// <summary>
        /// Uses the same formatting as the From handler, so both date boxes always hold text in one
        /// format.
        /// </summary>
        private void m_MonthCalendarToDate_DateSelected(System.Object sender, System.Windows.Forms.DateRangeEventArgs e)
        {
            string l_strSelectedDate;
            l_strSelectedDate = e.End.ToShortDateString();
            l_strSelectedDate = Convert.ToDateTime(l_strSelectedDate).ToString("ddMMMyyyy").ToUpper();
            m_TxtBoxToDate.Text = l_strSelectedDate;
        }

        #endregion // m_MonthCalendarToDate_DateSelected
    }

    #endregion // Frm_NewsFiltersTab
}
