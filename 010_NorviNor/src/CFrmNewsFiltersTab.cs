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

        short m_nFilterModifyFlag,m_nFilterViewFlag;
        public event m_objCalenderProcess m_eventCalenderProcess;
        public event GetNewsserviceData   GetNewsserviceDataEvent;
        public event m_objAddPopupFilter m_eventAddPopupFilter;
        public event m_objDeleteFilterFromMappedHash m_eventDeleteFilterFromMappedHash;
        string m_strFilterName,m_strNewsPreferenceFilePath;
        string m_strFormTitle = "News Filter : ";
        string m_strNewsSource;
        string m_strUserID;
        string m_strNewsFilterFilePath;
        string m_strNumberOfDays = "";
        LorvaDex_UI.CFrmCalender m_objFrmCalender;
        string m_strDJNewsIndustryCodeFilePath = LorvaDex_Common.CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\";
        string m_strDJNewsSubjectCodeFilePath = LorvaDex_Common.CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\";
        string m_strDJNewsSubjectCategoriesFilePath = LorvaDex_Common.CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\";
        string m_strDJNewsRegionalCodesFilePath = LorvaDex_Common.CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\";
        string m_strDJNewsStatisticsCodesFilePath = LorvaDex_Common.CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\";

        string m_strPTINewsCategoryFilePath  = LorvaDex_Common.CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\";

        string m_strNorviNorCategoryFilePath     = LorvaDex_Common.CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\";
        string m_strNorviNorCompanyFilePath      = LorvaDex_Common.CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\";
        string m_strNorviNorSubCategoryFilePath  = LorvaDex_Common.CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\";
        string m_strLorvaDexSectorCodeFilePath       = LorvaDex_Common.CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\";
        string m_strLorvaDexHouseCodeFilePath        = LorvaDex_Common.CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\";
        string m_strLorvaDexSchemeCodeFilePath       = LorvaDex_Common.CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\";
        string m_strLorvaDexStateCodeFilePath        = LorvaDex_Common.CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\";

        string m_strLorvaDexCategoryInstrumentMappingFilePath = LorvaDex_Common.CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\";

        string m_strTPContentsCategoryMasterFilePath    = LorvaDex_Common.CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\";
        string m_strTPContentsSubCategoryMasterFilePath = LorvaDex_Common.CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\";

        string m_strNorviNorTestFilePath = LorvaDex_Common.CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\";

        string m_strAgriNewsCategoryFilePath = LorvaDex_Common.CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\";
        string m_strAgriNewsSubCategoryFilePath = LorvaDex_Common.CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\";
        string m_strBSENewsCategoryFilePath     = LorvaDex_Common.CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\";

        string m_strAllNewsCategoryMappingFilePath = LorvaDex_Common.CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\";

        LorvaDex_Global.tagInfoFeedUserLogOnResponse m_stInfoFeedUserLogOnResponse;

        System.Drawing.Font m_objFontName;
        DataSet m_objNewsTypeDataset;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button m_BtnOk;
        private System.Windows.Forms.Button m_BtnCancel;
        private System.Windows.Forms.TabControl m_TabFilterOption;
        private System.Windows.Forms.TabPage m_TabPageFilters;
        private System.Windows.Forms.TabPage m_TabPageFont;
        private FennoRel.CLorvaDexDomainUpDown m_DomainUpDownFontSize;
        private FennoRel.CLorvaDexLabel m_LabelHeadlineSize;
        private FennoRel.CLorvaDexComboBox m_ComboFontName;
        private FennoRel.CLorvaDexLabel m_LabelHeadlineName;
        private FennoRel.CLorvaDexLabel m_LabelHeadlineEvenColour;
        private FennoRel.CLorvaDexCheckBox m_ChkBoxItalicFont;
        private FennoRel.CLorvaDexCheckBox m_ChkBoxFontBold;
        private System.Windows.Forms.TabPage m_TabPageDate;
        private FennoRel.CLorvaDexTextBoxAlphabet m_TxtBoxToDate;
        private FennoRel.CLorvaDexTextBoxAlphabet m_TxtBoxFromDate;
        private FennoRel.CLorvaDexButton m_BtnToDate;
        private FennoRel.CLorvaDexButton m_BtnFromDate;
        private FennoRel.CLorvaDexRadioButton m_RdBtnEnterDate;
        private FennoRel.CLorvaDexComboBox m_ComboSelectPeriod;
        private FennoRel.CLorvaDexRadioButton m_RdBtnSelectPeriod;
        private FennoRel.CLorvaDexLabel m_LabelDJNewsSubjectCode;
        private FennoRel.CLorvaDexComboBox m_ComboDJNewsSubjectCode;
        private FennoRel.CLorvaDexLabel     m_LabelDJRegion;
        private FennoRel.CLorvaDexComboBox m_ComboDJRegion;
        private FennoRel.CLorvaDexLabel m_LabelDJStatisticCode;
        private FennoRel.CLorvaDexComboBox m_ComboDJStatisticCode;
        private FennoRel.CLorvaDexComboBox m_ComboDJNewsSubjectCategory;
        private FennoRel.CLorvaDexLabel m_LabelDJIndustryCode;
        private FennoRel.CLorvaDexComboBox m_ComboDJIndustryCode;
        private System.Windows.Forms.GroupBox m_GroupBoxNewsBackgroundSetting;
        private FennoRel.CLorvaDexLabel m_LabelNewsBackgroundEvenColor;
        private System.Windows.Forms.GroupBox m_GroupBoxNewsHeadline;
        private System.Windows.Forms.GroupBox m_GroupBoxDateSetting;
        private System.Windows.Forms.ToolTip m_ToolTipNewsFilterTab;
        private FennoRel.CLorvaDexButton m_BtnNewsHeadlineEvenColor;
        private System.Windows.Forms.ColorDialog m_ColorDialogFilterOption;
        private FennoRel.CLorvaDexLabel m_LabelHeadlineOddColour;
        private FennoRel.CLorvaDexButton m_BtnNewsHeadlineOddColor;
        private FennoRel.CLorvaDexLabel m_LabelNewsBackgroundOddColor;
        private FennoRel.CLorvaDexButton m_BtnNewsBackgroundOddColor;
        private FennoRel.CLorvaDexButton m_BtnNewsBackgroundEvenColor;
        private System.Windows.Forms.GroupBox m_GroupBoxSpecialNews;
        private FennoRel.CLorvaDexButton m_BtnSpecialNewsBackColor;
        private FennoRel.CLorvaDexButton m_BtnSpecialNewsFontColor;
        private FennoRel.CLorvaDexLabel m_LabelSpecialNewsBackColor;
        private FennoRel.CLorvaDexLabel m_LabelSpecialNewsFontColor;
        private System.Windows.Forms.GroupBox m_GroupBoxFlashNews;
        private FennoRel.CLorvaDexButton m_BtnFlashNewsBackColor;
        private FennoRel.CLorvaDexButton m_BtnFlashNewsFontColor;
        private FennoRel.CLorvaDexLabel m_LabelFlashNewsBackColor;
        private FennoRel.CLorvaDexLabel m_LabelFlashNewsForeColor;
        private FennoRel.CLorvaDexComboBox m_ComboDJNewsType;
        private FennoRel.CLorvaDexLabel m_LabelDJNewsType;
        private System.Windows.Forms.GroupBox m_GroupBoxDJNewsFilter;
        private FennoRel.CLorvaDexLabel m_lblHouseCode;
        private FennoRel.CLorvaDexLabel m_lblCompany;
        private FennoRel.CLorvaDexLabel m_lblcategory;
        private FennoRel.CLorvaDexLabel m_lblSubCategory;

        private FennoRel.CLorvaDexComboBox m_ComboCompany;
        private FennoRel.CLorvaDexComboBox m_ComboHouseCode;
        // Mar16
        private FennoRel.CLorvaDexLabel m_lblSectorCode;
        private FennoRel.CLorvaDexComboBox m_ComboSectorCode;
        private FennoRel.CLorvaDexComboBox m_ComboSubCategory;

        private System.Windows.Forms.GroupBox m_GroupBoxNorviNor;
        private System.Windows.Forms.GroupBox m_GroupBoxPTINewsFilter;
        private FennoRel.CLorvaDexLabel m_LabelLorvaDexHouseCode;
        private FennoRel.CLorvaDexLabel m_LabelLorvaDexCompany;
        private FennoRel.CLorvaDexLabel m_LabelLorvaDexCategory;
        private FennoRel.CLorvaDexLabel m_LabelLorvaDexSubCategory;

        private FennoRel.CLorvaDexComboBox m_ComboTickerCompany;
        private FennoRel.CLorvaDexComboBox m_ComboTickerHouseCode;
        // Mar16
        private FennoRel.CLorvaDexLabel m_LabelLorvadexSectorCode;
        private FennoRel.CLorvaDexComboBox m_ComboTickerSectorCode;
        private FennoRel.CLorvaDexComboBox m_ComboTickerSubCategory;

        private FennoRel.CLorvaDexComboBox m_ComboPTICategory;

        private FennoRel.CLorvaDexLabel m_LabelPTICategory;

        private FennoRel.CLorvaDexLabel m_LabelHouseCode;
        private FennoRel.CLorvaDexComboBox m_ComboLorvaDexCompany;
        private FennoRel.CLorvaDexComboBox m_ComboLorvaDexCategory;
        private FennoRel.CLorvaDexComboBox m_ComboLorvaDexHouseCode;
        // Mar16
        private FennoRel.CLorvaDexComboBox m_ComboLorvaDexSectorCode;
        private FennoRel.CLorvaDexComboBox m_ComboLorvaDexSubCategory;
        private FennoRel.CLorvaDexLabel m_LabelDJNewSubjectCategory;
        private FennoRel.CLorvaDexLabel m_LabelAgriCategory;
        private FennoRel.CLorvaDexLabel m_LabelAgriSubCategory;
        private FennoRel.CLorvaDexComboBox m_ComboAgriCategory;
        private FennoRel.CLorvaDexComboBox m_ComboAgriSubCategory;
        private System.Windows.Forms.GroupBox m_GroupBoxAgriNewsFilter;
        private FennoRel.CLorvaDexLabel cLorvaDexLabel1;
        private FennoRel.CLorvaDexComboBox m_ComboTickerStateCode;
        private FennoRel.CLorvaDexLabel cLorvaDexLabel2;
        private FennoRel.CLorvaDexTextBoxNumeric m_TextBoxFixedStoryNumber;
        private System.Windows.Forms.GroupBox m_GroupBoxBSENewsFilter;
        private FennoRel.CLorvaDexLabel m_LabelBSENewsCategory;
        private FennoRel.CLorvaDexComboBox m_ComboBSENEWSCategory;
        private System.Windows.Forms.TextBox m_TxtBoxCategoryDetails;
        private FennoRel.CLorvaDexButton m_btnCategory;
        private System.Windows.Forms.GroupBox m_GroupBoxForeColorSetting;
        private FennoRel.CLorvaDexLabel m_lblNewsType;
        private FennoRel.CLorvaDexComboBox m_ComboBoxNewsType;
        private FennoRel.CLorvaDexButton m_BtnClear;
        private FennoRel.CLorvaDexLabel m_LabelCategoryEg;
        private System.Windows.Forms.TabPage m_TabPageAttribute;
        private System.Windows.Forms.Label m_lblMessage;
        private FennoRel.CLorvaDexCheckBox m_ChkBoxShowPopUp;
        private System.Windows.Forms.GroupBox m_GroupBoxAttributeSetting;
        private System.Windows.Forms.TextBox m_TxtBoxSearch;
        private FennoRel.CLorvaDexLabel m_LabelSearchText;
        private FennoRel.CLorvaDexTextBoxAlphaNum m_TxtBoxFilterName;
        private FennoRel.CLorvaDexLabel m_LabelFilterName;
        private FennoRel.CLorvaDexComboBox m_ComboNewsSource;
        private FennoRel.CLorvaDexLabel m_LabelNewsSorce;
        private System.Windows.Forms.GroupBox m_GroupBoxMoneyLife;
        private FennoRel.CLorvaDexLabel m_LabelMoneyLifeCategoriesEg;
        private FennoRel.CLorvaDexButton m_BtnMoneyLifeClear;
        private FennoRel.CLorvaDexButton m_BtnMoneyLifeCategories;
        private System.Windows.Forms.TextBox m_TxtBoxMoneyLifeCategories;
        private FennoRel.CLorvaDexLabel m_LabelMoneyLifeCategory;
        private FennoRel.CLorvaDexLabel m_LabelDJNewsCompanyCode;
        private FennoRel.CLorvaDexComboBox m_ComboDJNewsCompanyCode;
        private System.Windows.Forms.GroupBox m_GroupBoxAll;
        private FennoRel.CLorvaDexLabel m_LabelAllNewsCategories;
        private FennoRel.CLorvaDexButton m_BtnAllNewsClear;
        private FennoRel.CLorvaDexButton m_BtnAllNewsCategories;
        private System.Windows.Forms.TextBox m_TxtBoxAllNewsCategories;
        private FennoRel.CLorvaDexLabel m_LabelAllNewsCategory;
        //Initialization

        public CFrmNewsFiltersTab(LorvaDex_Global.tagInfoFeedUserLogOnResponse f_stInfoFeedUserLogOnResponse, string f_strFilterName, short f_nFilterModifyFlag, string f_strNewsSource,short f_nFilterViewFlag)
        {
            InitializeComponent();
            m_nFilterModifyFlag = f_nFilterModifyFlag;
            m_nFilterViewFlag = f_nFilterViewFlag;
            m_stInfoFeedUserLogOnResponse = f_stInfoFeedUserLogOnResponse;
            // The user ID comes from a fixed-length logon field, so trailing null characters are
            // removed before it is used as a folder name.
            m_strUserID = LorvaDex_Common.CCommonFunctions.RemoveTrailingNullChar(f_stInfoFeedUserLogOnResponse.UserId);
            m_strFilterName = f_strFilterName;
            m_strNewsSource = f_strNewsSource;

            // The window title is the fixed prefix followed by the source name, for example "News
            // Filter : PTI".
            this.Text = m_strFormTitle+m_strNewsSource;

            AssignFilesPath();
        }

        /// <summary>
        /// This constructor is for a quick search. The search text is fixed and read-only, the
        /// filter name is generated from it, and the period comes from the number of days. The
        /// modify flag is 0, so the form behaves as a new filter. The view flag and logon response
        /// are left at their defaults.
        /// </summary>
        public CFrmNewsFiltersTab(LorvaDex_Global.tagInfoFeedUserLogOnResponse f_stInfoFeedUserLogOnResponse, string f_strNewsSource, string f_strSearchText, string f_strNumberOfDays)
        {
            InitializeComponent();
            m_nFilterModifyFlag = 0;
            m_strUserID = LorvaDex_Common.CCommonFunctions.RemoveTrailingNullChar(f_stInfoFeedUserLogOnResponse.UserId);
            m_strNewsSource = f_strNewsSource;

            // Trim is called without a null check, so the search text must not be null.
            m_TxtBoxSearch.Text = f_strSearchText.Trim();
            m_TxtBoxSearch.ReadOnly = true;
            this.Text = m_strFormTitle + m_strNewsSource;
            string l_strFilterName = "";
            // The filter name keeps only ASCII letters and digits from the search text; every
            // other character, including spaces and punctuation, is dropped. For example, the
            // search text "Q3 results, 2024!" gives "Q3results2024", and the filter name becomes
            // "QsQ3results2024".
            foreach (char achar in f_strSearchText)
            {
                int aValue = (int)achar;
                if ( (aValue >= LorvaDex_UI.CUIConstants.VAL_ASCII_A && aValue <= LorvaDex_UI.CUIConstants.VAL_ASCII_Z) || ( aValue >= LorvaDex_UI.CUIConstants.VAL_ASCII_a && aValue <= LorvaDex_UI.CUIConstants.VAL_ASCII_z) || (aValue >= LorvaDex_UI.CUIConstants.VAL_ASCII_0 && aValue <= LorvaDex_UI.CUIConstants.VAL_ASCII_9))
                    l_strFilterName = l_strFilterName + achar;
            }
            // The "Qs" prefix marks a filter created from a quick search. The load handler checks
            // this prefix to keep the search text read-only when such a filter is reopened for
            // modification. If the search text has no letters or digits, the name is just "Qs".
            m_strFilterName = "Qs" + l_strFilterName;
            m_TxtBoxFilterName.Text = m_strFilterName;
            m_lblMessage.Text = "* Filter Name can have only Alphabets and Numeric";

            AssignFilesPath();

            // The period is stored after the paths are built and is only applied in the load
            // handler, because the period combo is empty until FillComboSelectPeriod runs.
            m_strNumberOfDays = f_strNumberOfDays;

        }
        
        public void AssignFilesPath()
        {
            // The saved filters live in a per-user folder named by the user ID, with its trailing
            // null characters already stripped. Both constructors must set m_strUserID before
            // calling this method, or the path lacks the user folder.
            m_strNewsFilterFilePath = LorvaDex_Common.CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + m_strUserID + "\\NewsFilter.dat";

            // Every master list is read from the MarketViewTerminalMasters folder under the
            // startup path. These assignments overwrite the bare-folder defaults given in the
            // field initialisers.
            m_strDJNewsIndustryCodeFilePath = LorvaDex_Common.CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + "MarketViewTerminalMasters\\DJNewsIndustryCode.xml";
            m_strDJNewsSubjectCodeFilePath  = LorvaDex_Common.CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + "MarketViewTerminalMasters\\DJNewsSubjectCode.xml";
            m_strDJNewsRegionalCodesFilePath= LorvaDex_Common.CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + "MarketViewTerminalMasters\\DJNewsRegionalCode.xml";
            m_strDJNewsSubjectCategoriesFilePath = LorvaDex_Common.CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + "MarketViewTerminalMasters\\DJNewsSubjectCategory.xml";
            m_strDJNewsStatisticsCodesFilePath = LorvaDex_Common.CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + "MarketViewTerminalMasters\\DJNewsStatisticsCode.xml";

            m_strPTINewsCategoryFilePath = LorvaDex_Common.CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + "MarketViewTerminalMasters\\PTINewsCategory.xml";

            m_strAgriNewsCategoryFilePath = LorvaDex_Common.CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + "MarketViewTerminalMasters\\AgriwatchNewsCategory.xml";
            m_strAgriNewsSubCategoryFilePath = LorvaDex_Common.CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + "MarketViewTerminalMasters\\AgriwatchNewsSubCategory.xml";

            m_strBSENewsCategoryFilePath = LorvaDex_Common.CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + "MarketViewTerminalMasters\\BSENewsCategory.xml";

            m_strNorviNorCategoryFilePath = LorvaDex_Common.CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + "MarketViewTerminalMasters\\NorviNorCategory.xml";
            m_strNorviNorCompanyFilePath = LorvaDex_Common.CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + "MarketViewTerminalMasters\\NorviNorCompany.xml";
            m_strNorviNorSubCategoryFilePath = LorvaDex_Common.CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + "MarketViewTerminalMasters\\NorviNorSubCategory.xml";
            m_strLorvaDexSectorCodeFilePath = LorvaDex_Common.CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + "MarketViewTerminalMasters\\NorviNorSectorCode.xml";
            m_strLorvaDexHouseCodeFilePath = LorvaDex_Common.CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + "MarketViewTerminalMasters\\NorviNorHouseCode.xml";
            m_strLorvaDexSchemeCodeFilePath = LorvaDex_Common.CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + "MarketViewTerminalMasters\\NorviNorSchemeCode.xml";
            m_strLorvaDexStateCodeFilePath = LorvaDex_Common.CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + "MarketViewTerminalMasters\\NorviNorStateCode.xml";

            m_strLorvaDexCategoryInstrumentMappingFilePath = LorvaDex_Common.CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + "MarketViewTerminalMasters\\NorviNorCategoryInstrumentMapping.xml";
            m_strNorviNorTestFilePath = LorvaDex_Common.CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + "MarketViewTerminalMasters\\Check.xml";

            m_strTPContentsCategoryMasterFilePath = LorvaDex_Common.CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + "MarketViewTerminalMasters\\TPContentsCategory.xml";
            m_strTPContentsSubCategoryMasterFilePath = LorvaDex_Common.CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + "MarketViewTerminalMasters\\TPContentsSubCategory.xml";

            m_strAllNewsCategoryMappingFilePath = LorvaDex_Common.CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + "MarketViewTerminalMasters\\AllNewsCommonCategory.xml";
            
        }

        #region CFrmNewsFiltersTab_Load

        public System.Drawing.Font FontSetting
        {
            get { return m_objFontName; }
            set { m_objFontName = value; }
        }

        private void CFrmNewsFiltersTab_Load(object sender, System.EventArgs e)
        {
            m_GroupBoxDJNewsFilter.Visible = false;
            m_GroupBoxPTINewsFilter.Visible = false;
            m_GroupBoxNorviNor.Visible = false;
            m_GroupBoxBSENewsFilter.Visible = false;
            m_GroupBoxMoneyLife.Visible = false;
            // The period combo must be filled before a saved period is selected into it.
            FillComboSelectPeriod();
            // Applied before the combo items are reused elsewhere; the saved period string is
            // selected only when the quick-search constructor supplied one, since the filter
            // constructor leaves m_strNumberOfDays empty.
            if (m_strNumberOfDays != ""){ m_ComboSelectPeriod.SelectedItem = m_strNumberOfDays; }
            FillComboNewsType();
            FillComboNewsSource();
            // This indexes Items[0] directly, so the fill methods above must add at least one
            // item, or the load throws.
            m_ComboDJNewsType.SelectedItem = m_ComboDJNewsType.Items[0];
            m_ComboNewsSource.SelectedItem = m_ComboNewsSource.Items[0];
            m_RdBtnSelectPeriod.Checked = true;
            m_RdBtnEnterDate.Checked = false;
            foreach(FontFamily oneFontFamily in FontFamily.Families)
            {
                m_ComboFontName.Items.Add(oneFontFamily.Name);
            }
            // Setting SelectedItem to "Tahoma" has no effect if no installed family has that exact
            // name; the combo then keeps no selection.
            m_ComboFontName.SelectedItem = "Tahoma";

            // Sizes are added from largest to smallest, so index 0 is 72. The domain control's
            // index therefore runs opposite to point size: index i means size 72 - i, which covers
            // the range 8 to 72.
            for(int i=72; i>=8; i--)
            {
                m_DomainUpDownFontSize.Items.Add(i);
            }
            m_DomainUpDownFontSize.SelectedIndex = 0;

            SelectFilterOption();
            // BSE, PTI and AgriWatch sources have both the flash and the special colour groups
            // disabled. TickerNews keeps flash enabled but disables special. Every other source
            // enables both. The source string must match these literals exactly, including case.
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

            // A saved filter is read only in modify mode with a non-empty name. The quick-search
            // constructor sets the modify flag to 0, so its generated name is never looked up
            // here.
            if (m_strFilterName != "" && m_strFilterName != null && m_nFilterModifyFlag == 1)
            {
                if (m_nFilterViewFlag == 1)
                {
                    // A view-only filter whose name starts with '#' is read under a different
                    // name: every '#' is removed and "_predef" is appended. For example,
                    // "#Markets" is read as "Markets_predef". The rename happens before
                    // ReadFilterXml, so the XML lookup uses the changed name.
                    if (m_strFilterName.StartsWith('#'.ToString()))
                        m_strFilterName = m_strFilterName.Replace('#'.ToString(), "") + "_predef";
                }
                ReadFilterXml(m_strFilterName);
            }
            // OK starts disabled when the name box is empty or the filter is view-only. In modify
            // mode this decision is made again below from the view flag alone, so a modified
            // filter's OK state does not depend on the name box.
            if (m_TxtBoxFilterName.Text.Length == 0) m_BtnOk.Enabled = false;
            else if (m_nFilterViewFlag == 1) m_BtnOk.Enabled = false;
            else m_BtnOk.Enabled = true;

            // Default colours are applied only for a new filter. In modify mode the colours are
            // expected to come from ReadFilterXml instead.
            if (this.m_nFilterModifyFlag == 0) this.SetDefaultColors();

            if (this.m_nFilterModifyFlag == 1)
            {
                // A filter whose name starts with "Qs" keeps its search text read-only when
                // reopened, matching how it was created from a quick search.
                if (m_strFilterName.StartsWith("Qs"))
                {
                    m_TxtBoxSearch.ReadOnly = true;
                }
                if (m_nFilterViewFlag == 1) m_BtnOk.Enabled = false;
                else m_BtnOk.Enabled = true;
            }

            this.m_TxtBoxFilterName.Focus();
        }

        #endregion //Frm_NewsFiltersTab_Load
        #region m_MonthCalendarFromDate_DateSelected

        private void m_MonthCalendarFromDate_DateSelected(System.Object sender, System.Windows.Forms.DateRangeEventArgs e)
        {
            string l_strSelectedDate;
            // e.End is used, so for a range selection the last day of the range is the one taken.
            l_strSelectedDate = e.End.ToShortDateString();
            // The selected date is turned into text and parsed back under the current culture,
            // then formatted as day, abbreviated month and four-digit year in upper case. For
            // example, 5 March 2024 becomes "05MAR2024". The month abbreviation comes from the
            // current culture.
            l_strSelectedDate = Convert.ToDateTime(l_strSelectedDate).ToString("ddMMMyyyy").ToUpper();
            m_TxtBoxFromDate.Text = l_strSelectedDate;
        }

        #endregion // m_MonthCalendarFromDate_DateSelected
        #region m_MonthCalendarToDate_DateSelected

        private void m_MonthCalendarToDate_DateSelected(System.Object sender, System.Windows.Forms.DateRangeEventArgs e)
        {
            string l_strSelectedDate;
            l_strSelectedDate = e.End.ToShortDateString();
            // The same date-to-text conversion is used as for the from-date, so both boxes hold
            // the same format.
            l_strSelectedDate = Convert.ToDateTime(l_strSelectedDate).ToString("ddMMMyyyy").ToUpper();
            m_TxtBoxToDate.Text = l_strSelectedDate;
        }

        #endregion // m_MonthCalendarToDate_DateSelected
    }

    #endregion // Frm_NewsFiltersTab
}
