/*
 * Builds the controls of the Preferences form in a fixed order of pieces that all work on the same
 * form fields. InitializeComponent runs Part1 first because it creates every control and component
 * that the later pieces configure; a piece run before it would find those fields null and throw a
 * NullReferenceException. Part1 also suspends layout on the form and its pages and group boxes,
 * and Part7 resumes it. Because of that, the locations, sizes and child lists set in between are
 * not laid out one by one but only once, when Part7 ends.
 */
using System.Windows.Forms;
using FennoRel;

namespace TickerPlant_UI
{
    public partial class CFrmPreferences
    {
        /// <summary>
        /// The designer's code of this form stands in six pieces, InitializeComponentPart2 to
        /// InitializeComponentPart7, each going on where the one before stops (Part7 ends with
        /// ResumeLayout); the constructor calls InitializeComponent. None of them makes the controls,
        /// so Part1 does first; none places the General and Market Watch pages, so PartGeneral does.
        /// </summary>
        private void InitializeComponent()
        {
            InitializeComponentPart1();
            InitializeComponentPartGeneral();
            InitializeComponentPart2();
            InitializeComponentPart3();
            InitializeComponentPart4();
            InitializeComponentPart5();
            InitializeComponentPart6();
            InitializeComponentPart7();
        }

        /// <summary>
        /// Makes every control and component that the designer's pieces set up, each of the type its
        /// field is declared with, and suspends the layout of those that Part7 resumes. The two text
        /// boxes the grids hand over while a cell is edited (m_TxtBoxCell, m_TxtBoxUserDefined) are
        /// left to their editing handlers.
        /// </summary>
        private void InitializeComponentPart1()
        {
            this.components = new System.ComponentModel.Container();
            this.m_dgvChartTime = new System.Windows.Forms.DataGridView();
            this.m_BtnOK = new CTickerPlantButton();
            this.m_BtnCancel = new CTickerPlantButton();
            this.m_TabPageGeneral = new System.Windows.Forms.TabPage();
            this.m_TabPageWorkSpace = new System.Windows.Forms.TabPage();
            this.m_GroupBoxColumnProfile = new System.Windows.Forms.GroupBox();
            this.m_LabelColumnProfileView = new CTickerPlantLabel();
            this.m_RdBtnLastUpdated = new CTickerPlantRadioButton();
            this.m_RdBtnDefaultProfile = new CTickerPlantRadioButton();
            this.m_RdBtnAllColumn = new CTickerPlantRadioButton();
            this.m_GroupBoxWorkSpace = new System.Windows.Forms.GroupBox();
            this.m_ComboWorkSpace = new CTickerPlantComboBox();
            this.m_LabelLocWorkStnInSec = new CTickerPlantLabel();
            this.m_LabelLocWorkStnInMin = new CTickerPlantLabel();
            this.m_LabelLocWorkStn = new CTickerPlantLabel();
            this.m_LabelSelectWorkSpace = new CTickerPlantLabel();
            this.m_ChkAutoLockWS = new CTickerPlantCheckBox();
            this.m_ChkShowDateTime = new CTickerPlantCheckBox();
            this.m_TxtNumLockWorkStnInMin = new CLorvaDexTextBoxNumeric();
            this.m_TxtNumLockWorkStnInSeconds = new CLorvaDexTextBoxNumeric();
            this.m_TabPagePortfolio = new System.Windows.Forms.TabPage();
            this.m_GroupBoxTicker = new System.Windows.Forms.GroupBox();
            this.m_LabelEquityTicker = new CTickerPlantLabel();
            this.m_ComboEquityTicker = new CTickerPlantComboBox();
            this.m_GroupBoxMarketWatch = new System.Windows.Forms.GroupBox();
            this.m_LabelSelectMarketwatch = new CTickerPlantLabel();
            this.m_ComboMarketWatch = new CTickerPlantComboBox();
            this.m_TabControlPreferences = new TabControl();
            this.m_GroupBoxGeneral = new System.Windows.Forms.GroupBox();
            this.m_BtnRestroreGeneral = new CTickerPlantButton();
            this.m_BtnRestoreWorkSpace = new CTickerPlantButton();
            this.m_ComboTimeFormat = new CTickerPlantComboBox();
            this.m_LabelTimeFormat = new CTickerPlantLabel();
            this.m_ComboPreferredExchange = new CTickerPlantComboBox();
            this.m_LabelPreferedExchange = new CTickerPlantLabel();
            this.m_TabPageColumnProfile = new System.Windows.Forms.TabPage();
            this.m_ComboColumnProfile = new CTickerPlantComboBox();
            this.m_LabelColumnProfile = new CTickerPlantLabel();
            this.m_GrpBoxColumnProfile = new System.Windows.Forms.GroupBox();
            this.m_LabelSelectColumnProfile = new CTickerPlantLabel();
            this.m_PreferencestoolTip = new ToolTip();
            this.m_ChkShowTicker = new CTickerPlantCheckBox();
            this.m_TabPageToolBars = new System.Windows.Forms.TabPage();
            this.m_ChkLargeIcons = new System.Windows.Forms.CheckBox();
            this.m_ChkToolTips = new System.Windows.Forms.CheckBox();
            this.m_ListViewToolBars = new CListViewControl();
            this.m_LabelToolBars = new System.Windows.Forms.Label();
            this.m_ChkAlertNotification = new CTickerPlantCheckBox();
            this.m_TabPageNewsSettings = new System.Windows.Forms.TabPage();
            this.m_GroupBoxSpecialNews = new System.Windows.Forms.GroupBox();
            this.m_BtnSpecialNewsBackColor = new CTickerPlantButton();
            this.m_BtnSpecialNewsFontColor = new CTickerPlantButton();
            this.m_LabelSpecialNewsBackColor = new CTickerPlantLabel();
            this.m_LabelSpecialNewsFontColor = new CTickerPlantLabel();
            this.m_GroupBoxFlashNews = new System.Windows.Forms.GroupBox();
            this.m_BtnFlashNewsBackColor = new CTickerPlantButton();
            this.m_BtnFlashNewsFontColor = new CTickerPlantButton();
            this.m_LabelFlashNewsBackColor = new CTickerPlantLabel();
            this.m_LabelFlashNewsForeColor = new CTickerPlantLabel();
            this.m_GroupBoxNewsHeadline = new System.Windows.Forms.GroupBox();
            this.m_BtnNewsHeadlineOddColor = new CTickerPlantButton();
            this.m_LabelHeadlineOddColour = new CTickerPlantLabel();
            this.m_BtnNewsHeadlineEvenColor = new CTickerPlantButton();
            this.m_ComboFontName = new CTickerPlantComboBox();
            this.m_LabelHeadlineSize = new CTickerPlantLabel();
            this.m_DomainUpDownFontSize = new CTickerPlantDomainUpDown();
            this.m_LabelHeadlineName = new CTickerPlantLabel();
            this.m_ChkBoxFontBold = new CTickerPlantCheckBox();
            this.m_ChkBoxItalicFont = new CTickerPlantCheckBox();
            this.m_LabelHeadlineEvenColour = new CTickerPlantLabel();
            this.m_GroupBoxNewsBackgroundSetting = new System.Windows.Forms.GroupBox();
            this.m_BtnNewsBackgroundOddColor = new CTickerPlantButton();
            this.m_BtnNewsBackgroundEvenColor = new CTickerPlantButton();
            this.m_LabelNewsBackgroundOddColor = new CTickerPlantLabel();
            this.m_LabelNewsBackgroundEvenColor = new CTickerPlantLabel();
            this.m_BtnDefaultNewsSettings = new CTickerPlantButton();
            this.m_ComboBoxWorkSheet = new CTickerPlantComboBox();
            this.m_LabelDefaultWorkSheet = new CTickerPlantLabel();
            this.m_CheckBoxSaveLastWrkSpace = new CTickerPlantCheckBox();
            this.m_TabPageVisualSettings = new System.Windows.Forms.TabPage();
            this.m_grpBoxColors = new System.Windows.Forms.GroupBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.cLorvaDexButton12 = new CTickerPlantButton();
            this.cLorvaDexButton13 = new CTickerPlantButton();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.cLorvaDexButton14 = new CTickerPlantButton();
            this.label13 = new System.Windows.Forms.Label();
            this.m_btnOddRowVS = new CTickerPlantButton();
            this.m_btnDownTickVS = new CTickerPlantButton();
            this.m_btnForeColorVS = new CTickerPlantButton();
            this.cLorvaDexButton5 = new CTickerPlantButton();
            this.cLorvaDexButton6 = new CTickerPlantButton();
            this.m_btnUpTickVS = new CTickerPlantButton();
            this.m_btnGridColorVS = new CTickerPlantButton();
            this.m_lblOddRowVS = new Label();
            this.m_lblDownTickVS = new Label();
            this.m_lblForeColorVS = new Label();
            this.label5 = new Label();
            this.label6 = new Label();
            this.m_lblUpTickVS = new Label();
            this.m_lblBackColorVS = new Label();
            this.m_btnEvenRowVS = new CTickerPlantButton();
            this.m_lblEvenRowVS = new Label();
            this.m_grpBoxLabelSettings = new System.Windows.Forms.GroupBox();
            this.m_btnLabelforeColorVS = new CTickerPlantButton();
            this.m_btnLabelBackColorVS = new CTickerPlantButton();
            this.m_lblLabelForeColorVS = new System.Windows.Forms.Label();
            this.m_lblLabelBackColorVS = new System.Windows.Forms.Label();
            this.m_btnLabelfontVS = new CTickerPlantButton();
            this.m_lblLabelFontVS = new System.Windows.Forms.Label();
            this.m_grpBoxFont = new System.Windows.Forms.GroupBox();
            this.m_btnFontVS = new CTickerPlantButton();
            this.m_lblFontVS = new System.Windows.Forms.Label();
            this.m_BtnDefault = new CTickerPlantButton();
            this.m_LabelRotationInterval = new CTickerPlantLabel();
            this.m_TxtBoxRotationInterval = new CTickerPlantTextBoxIPAddr();
            this.m_GroupBoxNewsLabelSetting = new System.Windows.Forms.GroupBox();
            this.m_BtnNewsLabelForeColor = new CTickerPlantButton();
            this.m_BtnNewsLabelBackColor = new CTickerPlantButton();
            this.m_LabelNewsLabel = new System.Windows.Forms.Label();
            this.m_LabelNewsLabelBackColor = new System.Windows.Forms.Label();
            this.m_BtnNewsLabelFont = new CTickerPlantButton();
            this.m_LabelNewsLabelFont = new System.Windows.Forms.Label();
            this.m_TabPageChartSettings = new System.Windows.Forms.TabPage();
            this.m_dgvColumnSegment = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_dgvColumnTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_dgvColumnKey = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_dgvColEndTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_GroupBoxReadingPane = new System.Windows.Forms.GroupBox();
            this.m_RadioButtonRightPane = new CTickerPlantRadioButton();
            this.m_RadioButtonOff = new CTickerPlantRadioButton();
            this.m_RadioButtonBottomPane = new CTickerPlantRadioButton();
            this.m_GrpBoxSelection = new System.Windows.Forms.GroupBox();
            this.m_BtnSelectionBackColor = new CTickerPlantButton();
            this.m_LabelBackColor = new System.Windows.Forms.Label();
            this.m_LabelForeColor = new System.Windows.Forms.Label();
            this.m_BtnSelectionForeColor = new CTickerPlantButton();
            this.m_ChkBoxTransparentSelection = new System.Windows.Forms.CheckBox();
            this.m_ChkBoxAlertON = new CTickerPlantCheckBox();
            this.m_ChkBoxHighlightFlashNews = new CTickerPlantCheckBox();
            this.m_TabPageMktWatch = new System.Windows.Forms.TabPage();
            this.m_GrpBoxColumnHeader = new System.Windows.Forms.GroupBox();
            this.m_BtnColForeColor = new CTickerPlantButton();
            this.m_BtnColBackColor = new CTickerPlantButton();
            this.m_LabelColumnForeColor = new Label();
            this.m_LabelColumnBackColor = new Label();
            this.m_LabelStaticNewsCount = new CTickerPlantLabel();
            this.m_GrpBoxMKtWatchSymbol = new System.Windows.Forms.GroupBox();
            this.m_BtnSymbolColor = new CTickerPlantButton();
            this.m_LabelSymbolColor = new CTickerPlantLabel();
            this.m_RadioBtnVertical = new CTickerPlantRadioButton();
            this.m_RadioBtnHorizontal = new CTickerPlantRadioButton();
            this.m_LabelExceFormat = new CTickerPlantLabel();
            this.m_GroupBoxNewsSearchType = new System.Windows.Forms.GroupBox();
            this.m_RadioButtonExactWord = new CTickerPlantRadioButton();
            this.m_RadioButtonMultiple = new CTickerPlantRadioButton();
            this.m_TabPageFWDRateCalcSettings = new System.Windows.Forms.TabPage();
            this.m_GroupBoxFormat = new System.Windows.Forms.GroupBox();
            this.m_LabelQuoteFormat = new Label();
            this.m_TPQuoteFormatComboBox = new CTickerPlantComboBox();
            this.m_ChkShowNewsTicker = new CTickerPlantCheckBox();
            this.m_GroupBoxNewsAlert = new System.Windows.Forms.GroupBox();
            this.m_ChkBoxNewsAlert = new CTickerPlantCheckBox();
            this.m_ChkToolBarLocked = new System.Windows.Forms.CheckBox();
            this.m_GrpBoxChartSessionTime = new System.Windows.Forms.GroupBox();
            this.m_BtnChartDefaultSettings = new CTickerPlantButton();
            this.m_ChkShowMaxSymbolInTicker = new CTickerPlantCheckBox();
            this.m_GroupBoxMultipleSource = new System.Windows.Forms.GroupBox();
            this.m_BtnMultipleSource = new Button();
            this.m_ContextMenuMultipleSource = new ContextMenuStrip();
            this.m_objDetailNewsGroupBox = new GroupBox();
            this.m_lblBodySize = new CTickerPlantLabel();
            this.m_lblHeaderFont = new CTickerPlantLabel();
            this.m_DomainUpDownDeatilNewsBodyFontSize = new CTickerPlantDomainUpDown();
            this.m_DomainUpDownDeatilNewsHeaderFontSize = new CTickerPlantDomainUpDown();
            this.m_checkboxNewsDetailAllowPrefrance = new CTickerPlantCheckBox();
            this.m_ComboExcelProfile = new CTickerPlantComboBox();
            this.m_LabelExcelProfile = new CTickerPlantLabel();
            this.m_DomainUpDownStaticNewsCount = new NumericUpDown();
            this.m_LabelPreferedExchangeForCorpInfo = new CTickerPlantLabel();
            this.m_ComboPreferredExchangeForCorpInfo = new CTickerPlantComboBox();
            this.m_ChkShowChat = new CTickerPlantCheckBox();
            this.m_ContextMenuAssetClasses = new ContextMenuStrip();
            this.m_ToolStripMenuItemAll = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemEquity = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemCommodity = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemForex = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemInsurance = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemMutualFund = new System.Windows.Forms.ToolStripMenuItem();
            this.m_GroupBoxSymbolSearch = new GroupBox();
            this.m_btnAssetClasses = new Button();
            this.m_TabPageMktDepth = new TabPage();
            this.groupBox1 = new GroupBox();
            this.m_ChkBoxHighlightBidAsk = new CTickerPlantCheckBox();
            this.m_ChkBoxMDepthTPPrecision = new CTickerPlantCheckBox();
            this.m_ChkBoxShowOrder = new CTickerPlantCheckBox();
            this.m_LabelMarketDepth = new CTickerPlantLabel();
            this.m_ComboBoxMarketDepth = new CTickerPlantComboBox();
            this.m_BtnMktDepthDefaults = new CTickerPlantButton();
            this.m_TabPageUserDefined = new TabPage();
            this.m_BtnUserDefinedDefaultSettings = new CTickerPlantButton();
            this.groupBox2 = new GroupBox();
            this.m_dgvUserDefined = new DataGridView();
            this.dataGridViewTextBoxColumn1 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new DataGridViewTextBoxColumn();
            this.m_GrpBoxChartTime = new GroupBox();
            this.m_LabelChartDaysToIgnore = new CTickerPlantLabel();
            this.m_LabelChartEndTime = new CTickerPlantLabel();
            this.m_LabelChartStartTime = new CTickerPlantLabel();
            this.m_CkhListBoxDaysToIgnor = new CTickerPlantCheckComboBoxMVT();
            this.m_LabelDaysSelectedText = new CTickerPlantLabel();
            this.m_TxtBoxChartStartTime = new TextBox();
            this.m_TxtBoxChartEndTime = new TextBox();
            this.m_groupBoxChartColors = new GroupBox();
            this.m_butChartExitShortColor = new CTickerPlantButton();
            this.m_butChartShortColor = new CTickerPlantButton();
            this.m_butChartSellColor = new CTickerPlantButton();
            this.m_butChartBuyColor = new CTickerPlantButton();
            this.m_lblExitShort = new Label();
            this.m_lblShort = new Label();
            this.m_lblSell = new Label();
            this.m_lblBuy = new Label();
            this.m_checkBoxAllowColors = new CheckBox();
            this.m_ButtonProfitStop = new CTickerPlantButton();
            this.m_ButtonStopLoss = new CTickerPlantButton();
            this.m_labelProfitStop = new Label();
            this.m_labelStopLoss = new Label();
            this.m_ButtonInActivityStop = new CTickerPlantButton();
            this.m_ButtonTrailingStop = new CTickerPlantButton();
            this.m_labelInActivityStop = new Label();
            this.m_labelTrailingStop = new Label();
            this.m_checkBoxSignalAllowed = new CheckBox();
            this.m_grpboxChartType = new GroupBox();
            this.m_radioButtonContract = new RadioButton();
            this.m_radioButtonContinuous = new RadioButton();
            this.m_TabPageExcelDump = new TabPage();
            this.m_groupBoxExcelDump = new GroupBox();
            this.m_LabelSelectMarketwatchPortfolio = new CTickerPlantLabel();
            this.m_ComboMarketWatchPortfolio = new CTickerPlantCheckComboBoxMVT();
            this.m_TPDateTimeExcelDump = new CTickerPlantDateTimePicker();
            this.m_TPDateTimeExcelDump1 = new CTickerPlantDateTimePicker();
            this.m_TPDateTimeExcelDump2 = new CTickerPlantDateTimePicker();
            this.m_TPDateTimeExcelDump3 = new CTickerPlantDateTimePicker();
            this.m_TPDateTimeExcelDump4 = new CTickerPlantDateTimePicker();
            this.m_LabelSelectDateTime = new CTickerPlantLabel();
            this.m_LabelSelectDateTime1 = new CTickerPlantLabel();
            this.m_LabelSelectDateTime2 = new CTickerPlantLabel();
            this.m_LabelSelectDateTime3 = new CTickerPlantLabel();
            this.m_LabelSelectDateTime4 = new CTickerPlantLabel();
            this.m_LabelSelectReport = new CTickerPlantLabel();
            this.m_TPComboBoxDumpForexReport = new CTickerPlantCheckComboBoxMVT();
            this.m_SelectDumpPathDialog = new FolderBrowserDialog();
            this.m_BtnSelectDumpPath = new CTickerPlantButton();
            this.m_TxtSelectedDumpPath = new CLorvaDexTextBoxAlphaNum();
            this.m_LblSelectDumpPath = new CTickerPlantLabel();
            this.m_ChkBoxActivateExcelDump = new CTickerPlantCheckBox();
            this.cLorvaDexLabel1 = new CTickerPlantLabel();
            this.m_TabPageMail = new TabPage();
            this.m_GroupBoxProxy = new GroupBox();
            this.m_TxtBoxSMTPIP = new TextBox();
            this.m_TxtBoxSMTPPort = new CLorvaDexTextBoxNumeric();
            this.m_LabelEg = new Label();
            this.m_LabelPort_Proxy = new Label();
            this.m_LabelAddress = new Label();
            this.m_TxtBoxToMailAddress = new TextBox();
            this.m_TxtBoxFromAddress = new TextBox();
            this.label4 = new Label();
            this.label3 = new Label();
            this.m_checkBoxSSL = new CheckBox();
            this.m_TextBoxSignature = new TextBox();
            this.m_labelSignature = new Label();
            this.label8 = new Label();
            this.m_TxtBoxPassword = new TextBox();
            this.m_checkBoxNewsSendMail = new CheckBox();
            this.label9 = new Label();
            this.label7 = new Label();
            this.m_TextBoxBccMailAdress = new TextBox();
            this.m_TextBoxCcMailAdress = new TextBox();
            this.m_checkBoxPricemail = new CheckBox();
            this.m_lblSemicolon = new Label();
            this.groupBox5 = new GroupBox();
            this.m_TxtBoxToNewsMailAddress = new TextBox();
            this.m_TextBoxCcNewsMailAdress = new TextBox();
            this.m_TextBoxBccNewsMailAdress = new TextBox();
            this.label10 = new Label();
            this.label14 = new Label();
            this.label15 = new Label();
            this.groupBox3 = new GroupBox();
            this.label16 = new Label();
            this.m_checkBoxBacktestAllow = new CheckBox();
            this.dataGridViewTextBoxColumn5 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn6 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn7 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn8 = new DataGridViewTextBoxColumn();
            this.m_GrpBoxMktWatchSettings = new GroupBox();
            this.m_ComboSearchMktWatch = new CTickerPlantComboBox();
            this.m_LblSearchMktWatch = new CTickerPlantLabel();
            this.m_ChkBoxTPPrecision = new CTickerPlantCheckBox();
            this.m_ComboNetchgPerchgColor = new CTickerPlantComboBox();
            this.m_LblNetchgPerchgColor = new CTickerPlantLabel();
            this.m_BtnMktWatchDefaults = new CTickerPlantButton();
            this.m_LabelFieldsTooltip = new Label();
            this.m_ListViewTooltipFields = new ListView();
            this.m_ChkBoxShowMktWatchToolTip = new CTickerPlantCheckBox();
            this.m_ComboDateTime4MktWatch = new CTickerPlantComboBox();
            this.m_labelDateTime4MktWatch = new CTickerPlantLabel();
            this.m_ComboTimeFormatInMktWatch = new CTickerPlantComboBox();
            this.m_LabelTimeFormatInMktWatch = new CTickerPlantLabel();
            this.m_ChkBoxTrailinngZeros = new CTickerPlantCheckBox();
            this.m_ChkShowGrid = new CTickerPlantCheckBox();
            this.m_RadioBtnTickColorFont = new CTickerPlantRadioButton();
            this.m_RadioBtnTickColorCell = new CTickerPlantRadioButton();
            this.m_LabelTickColorMktWatch = new CTickerPlantLabel();
            this.m_TabPageHistoricalEOD = new TabPage();
            this.m_TPGroupBoxHistoricalEOD = new GroupBox();
            this.m_TPGroupNSEFAO = new GroupBox();
            this.m_TPRadioNSEFAOExpiryDate = new RadioButton();
            this.m_TPRadioNSEFAOLastExpiry = new RadioButton();
            this.m_TPDTNSEFAODate = new CTickerPlantDateTimePicker();
            this.m_TPCheckMCX = new CTickerPlantCheckBox();
            this.m_TPCheckNSECUR = new CTickerPlantCheckBox();
            this.m_TPCheckNSEFAO = new CTickerPlantCheckBox();
            this.m_TPCheckBoxSave = new CTickerPlantCheckBox();
            this.m_TPbtnApply = new CTickerPlantButton();
            this.m_TPGroupMCX = new GroupBox();
            this.m_TPRadioMCXExpiryDate = new RadioButton();
            this.m_TPRadioMCXLastExpiry = new RadioButton();
            this.m_TPDTMCXDate = new CTickerPlantDateTimePicker();
            this.m_TPGroupNSECUR = new GroupBox();
            this.m_TPRadioNCXFAOExpiryDate = new RadioButton();
            this.m_TPRadioNCXFAOLastExpiry = new RadioButton();
            this.m_TPDTNCXFAODate = new CTickerPlantDateTimePicker();
            this.m_TPlblStatus = new CTickerPlantLabel();
            this.m_checkBoxBacktestmail = new CheckBox();
            this.m_TPCheckBoxLTPColorChange = new CTickerPlantCheckBox();
            this.m_TabPageDatedColumn = new TabPage();
            this.m_ComboBox4 = new ComboBox();
            this.m_TextBox1 = new TextBox();
            this.m_TextBox5 = new TextBox();
            this.m_TextBox3 = new TextBox();
            this.m_TextBox2 = new TextBox();
            this.m_TextBox4 = new TextBox();
            this.m_comboBox5 = new ComboBox();
            this.m_comboBox3 = new ComboBox();
            this.m_comboBox2 = new ComboBox();
            this.m_comboBox1 = new ComboBox();
            this.m_RadioButtonT1 = new RadioButton();
            this.m_radioButton1 = new RadioButton();
            this.m_RadioButtonT4 = new RadioButton();
            this.m_RadioButtonT3 = new RadioButton();
            this.m_RadioButtonT5 = new RadioButton();
            this.m_RadioButtonT2 = new RadioButton();
            this.m_radioButton4 = new RadioButton();
            this.m_radioButton3 = new RadioButton();
            this.m_radioButton2 = new RadioButton();
            this.m_GroupBoxDatedColumn = new GroupBox();
            this.cLorvaDexButtonDatedColumnApply = new CTickerPlantButton();
            this.m_radioButton5 = new RadioButton();
            this.groupBox7 = new GroupBox();
            this.groupBox6 = new GroupBox();
            this.groupBox9 = new GroupBox();
            this.groupBox8 = new GroupBox();
            this.groupBox10 = new GroupBox();
            this.m_LabelDatedColumn = new CTickerPlantLabel();
            this.cLorvaDexDateTimePickerColumn1 = new CTickerPlantDateTimePicker();
            this.cLorvaDexDateTimePickerColumn2 = new CTickerPlantDateTimePicker();
            this.cLorvaDexDateTimePickerColumn3 = new CTickerPlantDateTimePicker();
            this.cLorvaDexDateTimePickerColumn4 = new CTickerPlantDateTimePicker();
            this.cLorvaDexDateTimePickerColumn5 = new CTickerPlantDateTimePicker();
            this.cLorvaDexCheckBoxAutoLoad = new CTickerPlantCheckBox();
            this.cLorvaDexLabel2 = new CTickerPlantLabel();
            this.cLorvaDexLabel3 = new CTickerPlantLabel();
            this.m_TPDateTimeExcelDumpfirst = new CTickerPlantDateTimePicker();
            this.cLorvaDexLabel4 = new CTickerPlantLabel();
            this.m_LabelSelectDateTimefirst = new CTickerPlantLabel();
            this.m_LabelSelectDateTimethird = new CTickerPlantLabel();
            this.m_LabelSelectDateTimeforth = new CTickerPlantLabel();
            this.m_LabelSelectDateTimesecond = new CTickerPlantLabel();
            this.m_TPDateTimeExcelDumpforth = new CTickerPlantDateTimePicker();
            this.m_TPDateTimeExcelDumpthird = new CTickerPlantDateTimePicker();
            this.m_TPDateTimeExcelDumpsecond = new CTickerPlantDateTimePicker();
            this.cLorvaDexLabel9 = new CTickerPlantLabel();
            this.cLorvaDexLabel11 = new CTickerPlantLabel();
            this.cLorvaDexLabel10 = new CTickerPlantLabel();
            this.m_TabPageGeneral.SuspendLayout();
            this.m_GroupBoxGeneral.SuspendLayout();
            this.m_GroupBoxSymbolSearch.SuspendLayout();
            this.m_ContextMenuAssetClasses.SuspendLayout();
            this.m_TabPageMktWatch.SuspendLayout();
            this.m_GrpBoxMktWatchSettings.SuspendLayout();
            this.m_TabPageWorkSpace.SuspendLayout();
            this.m_GroupBoxWorkSpace.SuspendLayout();
            this.m_GroupBoxColumnProfile.SuspendLayout();
            this.m_TabPageColumnProfile.SuspendLayout();
            this.m_GrpBoxColumnProfile.SuspendLayout();
            this.m_TabPagePortfolio.SuspendLayout();
            this.m_GroupBoxTicker.SuspendLayout();
            this.m_GroupBoxMarketWatch.SuspendLayout();
            this.m_TabControlPreferences.SuspendLayout();
            this.m_TabPageToolBars.SuspendLayout();
            this.m_TabPageNewsSettings.SuspendLayout();
            this.m_objDetailNewsGroupBox.SuspendLayout();
            this.m_GroupBoxMultipleSource.SuspendLayout();
            this.m_GroupBoxNewsAlert.SuspendLayout();
            this.m_GroupBoxNewsSearchType.SuspendLayout();
            this.m_GroupBoxNewsLabelSetting.SuspendLayout();
            this.m_GroupBoxSpecialNews.SuspendLayout();
            this.m_GroupBoxFlashNews.SuspendLayout();
            this.m_GroupBoxNewsHeadline.SuspendLayout();
            this.m_GroupBoxNewsBackgroundSetting.SuspendLayout();
            this.m_GroupBoxReadingPane.SuspendLayout();
            this.m_TabPageVisualSettings.SuspendLayout();
            this.m_GrpBoxMKtWatchSymbol.SuspendLayout();
            this.m_GrpBoxColumnHeader.SuspendLayout();
            this.m_GrpBoxSelection.SuspendLayout();
            this.m_grpBoxFont.SuspendLayout();
            this.m_grpBoxLabelSettings.SuspendLayout();
            this.m_grpBoxColors.SuspendLayout();
            this.m_TabPageChartSettings.SuspendLayout();
            this.m_grpboxChartType.SuspendLayout();
            this.m_groupBoxChartColors.SuspendLayout();
            this.m_GrpBoxChartTime.SuspendLayout();
            this.m_GrpBoxChartSessionTime.SuspendLayout();
            this.m_TabPageFWDRateCalcSettings.SuspendLayout();
            this.m_GroupBoxFormat.SuspendLayout();
            this.m_TabPageMktDepth.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.m_TabPageUserDefined.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.m_TabPageMail.SuspendLayout();
            this.m_GroupBoxProxy.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.m_TabPageExcelDump.SuspendLayout();
            this.m_groupBoxExcelDump.SuspendLayout();
            this.m_TabPageHistoricalEOD.SuspendLayout();
            this.m_TPGroupMCX.SuspendLayout();
            this.m_TPGroupBoxHistoricalEOD.SuspendLayout();
            this.m_TPGroupNSECUR.SuspendLayout();
            this.m_TPGroupNSEFAO.SuspendLayout();
            this.m_TabPageDatedColumn.SuspendLayout();
            this.m_GroupBoxDatedColumn.SuspendLayout();
            this.groupBox10.SuspendLayout();
            this.groupBox9.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.SuspendLayout();
        }

        /// <summary>
        /// Places the General page's settings (the General section of Preferences.dat that
        /// LoadPreferencesSettings and SavePreferences read and write) and the Market Watch page's
        /// group (laid out in Part2), with their texts, the time formats that CUIFunctions.SetTimeFormat
        /// reads, the asset classes of the symbol search in the order SavePreferences numbers them,
        /// and the form's handlers for them.
        /// </summary>
        private void InitializeComponentPartGeneral()
        {
            // 
            // m_TabPageGeneral
            // 
            this.m_TabPageGeneral.BackColor = System.Drawing.SystemColors.Control;
            // Adding the group box makes the page its parent, so the group box's location (3, 5)
            // is measured from the page's top left corner.
            this.m_TabPageGeneral.Controls.Add(this.m_GroupBoxGeneral);
            // The Market Watch page below gets the same location and size (4, 22 and 417 by 365),
            // so the two pages cover the same area of the tab control.
            this.m_TabPageGeneral.Location = new System.Drawing.Point(4, 22);
            this.m_TabPageGeneral.Name = "m_TabPageGeneral";
            this.m_TabPageGeneral.Padding = new System.Windows.Forms.Padding(3);
            this.m_TabPageGeneral.Size = new System.Drawing.Size(417, 365);
            // A tab page's TabIndex does not decide where its tab appears in the row. That follows
            // the order in which pages sit in the tab control's TabPages collection.
            this.m_TabPageGeneral.TabIndex = 2;
            // Mono takes the tab row's height from the first tab's text: without it the row is 6 pixels high.
            this.m_TabPageGeneral.Text = "General";
            // 
            // m_GroupBoxGeneral
            // 
            this.m_GroupBoxGeneral.Controls.Add(this.m_LabelTimeFormat);
            // The children get TabIndex values 0 to 16 in the same order they are added here.
            // Keyboard focus therefore runs down the rows, and on each row the left control comes
            // before the right one.
            this.m_GroupBoxGeneral.Controls.Add(this.m_ComboTimeFormat);
            this.m_GroupBoxGeneral.Controls.Add(this.m_LabelPreferedExchange);
            this.m_GroupBoxGeneral.Controls.Add(this.m_ComboPreferredExchange);
            this.m_GroupBoxGeneral.Controls.Add(this.m_LabelPreferedExchangeForCorpInfo);
            this.m_GroupBoxGeneral.Controls.Add(this.m_ComboPreferredExchangeForCorpInfo);
            this.m_GroupBoxGeneral.Controls.Add(this.m_LabelExceFormat);
            this.m_GroupBoxGeneral.Controls.Add(this.m_RadioBtnVertical);
            this.m_GroupBoxGeneral.Controls.Add(this.m_RadioBtnHorizontal);
            this.m_GroupBoxGeneral.Controls.Add(this.m_ChkShowTicker);
            this.m_GroupBoxGeneral.Controls.Add(this.m_ChkShowNewsTicker);
            this.m_GroupBoxGeneral.Controls.Add(this.m_ChkShowMaxSymbolInTicker);
            this.m_GroupBoxGeneral.Controls.Add(this.m_ChkShowChat);
            this.m_GroupBoxGeneral.Controls.Add(this.m_ChkAlertNotification);
            this.m_GroupBoxGeneral.Controls.Add(this.m_ChkBoxAlertON);
            // The symbol search group is nested inside this group, so the location (12, 18) of its
            // asset classes button is measured from the nested group, which itself sits at (9,
            // 205).
            this.m_GroupBoxGeneral.Controls.Add(this.m_GroupBoxSymbolSearch);
            this.m_GroupBoxGeneral.Controls.Add(this.m_BtnRestroreGeneral);
            // Children that set no font of their own inherit this Tahoma 8.25 regular font from
            // the group box. The restore button sets a bold one instead.
            this.m_GroupBoxGeneral.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_GroupBoxGeneral.Location = new System.Drawing.Point(3, 5);
            this.m_GroupBoxGeneral.Name = "m_GroupBoxGeneral";
            this.m_GroupBoxGeneral.Size = new System.Drawing.Size(405, 285);
            this.m_GroupBoxGeneral.TabIndex = 0;
            // A group box takes no focus itself. With TabStop off, Tab moves straight to its
            // children.
            this.m_GroupBoxGeneral.TabStop = false;
            this.m_GroupBoxGeneral.Text = "General";
            // 
            // m_LabelTimeFormat
            // 
            this.m_LabelTimeFormat.AutoSize = true;
            // With a transparent background the label shows the group box's color behind its text.
            this.m_LabelTimeFormat.BackColor = System.Drawing.Color.Transparent;
            // Labels sit at x 12 and inputs at x 200, with rows 29 pixels apart. Each label is 4
            // pixels lower than its combo so the text is centred on it. For example, the combo at
            // y 16 is 21 high, so its middle is 26.5, and the label at y 20 is 13 high, giving the
            // same middle of 26.5.
            this.m_LabelTimeFormat.Location = new System.Drawing.Point(12, 20);
            this.m_LabelTimeFormat.Name = "m_LabelTimeFormat";
            this.m_LabelTimeFormat.Size = new System.Drawing.Size(73, 13);
            this.m_LabelTimeFormat.TabIndex = 0;
            this.m_LabelTimeFormat.Text = "Time Format :";
            // 
            // m_ComboTimeFormat
            // 
            this.m_ComboTimeFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboTimeFormat.FormattingEnabled = true;
            // The order of these two items fixes their indexes: 0 is the 24-hour format and 1 is
            // the 12-hour format. Swapping them changes what index 0 and index 1 mean to any code
            // that reads SelectedIndex.
            this.m_ComboTimeFormat.Items.AddRange(new object[] {
            "Time in 24 - Hour Format",
            "Time in 12 - Hour Format"});
            // The combo starts at 200 and is 192 wide, so its right edge is 392. That matches the
            // restore button's right edge of 269 + 123.
            this.m_ComboTimeFormat.Location = new System.Drawing.Point(200, 16);
            this.m_ComboTimeFormat.Name = "m_ComboTimeFormat";
            this.m_ComboTimeFormat.Size = new System.Drawing.Size(192, 21);
            this.m_ComboTimeFormat.TabIndex = 1;
            // The tooltip component was created in Part1. SetToolTip attaches this text so it is
            // shown when the pointer rests over the combo.
            this.m_PreferencestoolTip.SetToolTip(this.m_ComboTimeFormat, "Time Format");
            // 
            // m_LabelPreferedExchange
            // 
            this.m_LabelPreferedExchange.AutoSize = true;
            this.m_LabelPreferedExchange.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelPreferedExchange.Location = new System.Drawing.Point(12, 49);
            this.m_LabelPreferedExchange.Name = "m_LabelPreferedExchange";
            this.m_LabelPreferedExchange.Size = new System.Drawing.Size(109, 13);
            this.m_LabelPreferedExchange.TabIndex = 2;
            this.m_LabelPreferedExchange.Text = "Preferred Exchange :";
            this.m_LabelPreferedExchange.Click += new System.EventHandler(this.m_LabelPreferedExchange_Click);
            // 
            // m_ComboPreferredExchange
            // 
            this.m_ComboPreferredExchange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // No items are added to this combo here, so it is empty when the form is built and
            // shows nothing to choose until items are added at run time.
            this.m_ComboPreferredExchange.FormattingEnabled = true;
            this.m_ComboPreferredExchange.Location = new System.Drawing.Point(200, 45);
            this.m_ComboPreferredExchange.Name = "m_ComboPreferredExchange";
            this.m_ComboPreferredExchange.Size = new System.Drawing.Size(192, 21);
            this.m_ComboPreferredExchange.TabIndex = 3;
            this.m_PreferencestoolTip.SetToolTip(this.m_ComboPreferredExchange, "Preferred Exchange");
            // 
            // m_LabelPreferedExchangeForCorpInfo
            // 
            this.m_LabelPreferedExchangeForCorpInfo.AutoSize = true;
            this.m_LabelPreferedExchangeForCorpInfo.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelPreferedExchangeForCorpInfo.Location = new System.Drawing.Point(12, 78);
            this.m_LabelPreferedExchangeForCorpInfo.Name = "m_LabelPreferedExchangeForCorpInfo";
            this.m_LabelPreferedExchangeForCorpInfo.Size = new System.Drawing.Size(181, 13);
            this.m_LabelPreferedExchangeForCorpInfo.TabIndex = 4;
            this.m_LabelPreferedExchangeForCorpInfo.Text = "Preferred Exchange for Corp. Info :";
            // 
            // m_ComboPreferredExchangeForCorpInfo
            // 
            this.m_ComboPreferredExchangeForCorpInfo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboPreferredExchangeForCorpInfo.FormattingEnabled = true;
            this.m_ComboPreferredExchangeForCorpInfo.Location = new System.Drawing.Point(200, 74);
            this.m_ComboPreferredExchangeForCorpInfo.Name = "m_ComboPreferredExchangeForCorpInfo";
            // At 90 wide this combo ends at 290, narrower than the 192-wide combos above it.
            this.m_ComboPreferredExchangeForCorpInfo.Size = new System.Drawing.Size(90, 21);
            this.m_ComboPreferredExchangeForCorpInfo.TabIndex = 5;
            // SelectedIndexChanged is raised both when the user picks an item and when code sets
            // the selection.
            this.m_ComboPreferredExchangeForCorpInfo.SelectedIndexChanged += new System.EventHandler(this.m_ComboPreferredExchangeForCorpInfo_SelectedIndexChanged);
            // 
            // m_LabelExceFormat
            // 
            this.m_LabelExceFormat.AutoSize = true;
            this.m_LabelExceFormat.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelExceFormat.Location = new System.Drawing.Point(12, 105);
            this.m_LabelExceFormat.Name = "m_LabelExceFormat";
            this.m_LabelExceFormat.Size = new System.Drawing.Size(121, 13);
            this.m_LabelExceFormat.TabIndex = 6;
            this.m_LabelExceFormat.Text = "Chart Export To Excel :";
            // 
            // m_RadioBtnVertical
            // 
            this.m_RadioBtnVertical.AutoSize = true;
            // Vertical starts checked and Horizontal does not. These two are the only radio
            // buttons placed directly in this group box, so they act as one choice of two.
            this.m_RadioBtnVertical.Checked = true;
            this.m_RadioBtnVertical.Location = new System.Drawing.Point(200, 103);
            this.m_RadioBtnVertical.Name = "m_RadioBtnVertical";
            this.m_RadioBtnVertical.Size = new System.Drawing.Size(60, 17);
            this.m_RadioBtnVertical.TabIndex = 7;
            // Only the checked radio button is a tab stop, so keyboard focus enters the pair at
            // the current choice.
            this.m_RadioBtnVertical.TabStop = true;
            this.m_RadioBtnVertical.Text = "Vertical";
            this.m_RadioBtnVertical.UseVisualStyleBackColor = true;
            // 
            // m_RadioBtnHorizontal
            // 
            this.m_RadioBtnHorizontal.AutoSize = true;
            // Horizontal sits on the same row as Vertical, at y 103, 80 pixels to its right.
            this.m_RadioBtnHorizontal.Location = new System.Drawing.Point(280, 103);
            this.m_RadioBtnHorizontal.Name = "m_RadioBtnHorizontal";
            this.m_RadioBtnHorizontal.Size = new System.Drawing.Size(74, 17);
            this.m_RadioBtnHorizontal.TabIndex = 8;
            this.m_RadioBtnHorizontal.Text = "Horizontal";
            this.m_RadioBtnHorizontal.UseVisualStyleBackColor = true;
            // 
            // m_ChkShowTicker
            // 
            this.m_ChkShowTicker.AutoSize = true;
            // The check boxes form three rows at y 130, 153 and 176, 23 pixels apart, with the
            // left column at x 15 and the right column at x 200.
            this.m_ChkShowTicker.Location = new System.Drawing.Point(15, 130);
            this.m_ChkShowTicker.Name = "m_ChkShowTicker";
            this.m_ChkShowTicker.Size = new System.Drawing.Size(82, 17);
            this.m_ChkShowTicker.TabIndex = 9;
            this.m_ChkShowTicker.Text = "Show Ticker";
            this.m_ChkShowTicker.UseVisualStyleBackColor = true;
            // 
            // m_ChkShowNewsTicker
            // 
            this.m_ChkShowNewsTicker.AutoSize = true;
            // This is the right-hand box of the first check box row.
            this.m_ChkShowNewsTicker.Location = new System.Drawing.Point(200, 130);
            this.m_ChkShowNewsTicker.Name = "m_ChkShowNewsTicker";
            this.m_ChkShowNewsTicker.Size = new System.Drawing.Size(111, 17);
            this.m_ChkShowNewsTicker.TabIndex = 10;
            this.m_ChkShowNewsTicker.Text = "Show News Ticker";
            this.m_ChkShowNewsTicker.UseVisualStyleBackColor = true;
            // 
            // m_ChkShowMaxSymbolInTicker
            // 
            this.m_ChkShowMaxSymbolInTicker.AutoSize = true;
            // This is the left-hand box of the second row.
            this.m_ChkShowMaxSymbolInTicker.Location = new System.Drawing.Point(15, 153);
            this.m_ChkShowMaxSymbolInTicker.Name = "m_ChkShowMaxSymbolInTicker";
            this.m_ChkShowMaxSymbolInTicker.Size = new System.Drawing.Size(163, 17);
            this.m_ChkShowMaxSymbolInTicker.TabIndex = 11;
            this.m_ChkShowMaxSymbolInTicker.Text = "Show Max Symbols In Ticker";
            this.m_ChkShowMaxSymbolInTicker.UseVisualStyleBackColor = true;
            // 
            // m_ChkShowChat
            // 
            this.m_ChkShowChat.AutoSize = true;
            // This is the right-hand box of the second row.
            this.m_ChkShowChat.Location = new System.Drawing.Point(200, 153);
            this.m_ChkShowChat.Name = "m_ChkShowChat";
            this.m_ChkShowChat.Size = new System.Drawing.Size(74, 17);
            this.m_ChkShowChat.TabIndex = 12;
            this.m_ChkShowChat.Text = "Show Chat";
            this.m_ChkShowChat.UseVisualStyleBackColor = true;
            // 
            // m_ChkAlertNotification
            // 
            this.m_ChkAlertNotification.AutoSize = true;
            // This is the left-hand box of the third row.
            this.m_ChkAlertNotification.Location = new System.Drawing.Point(15, 176);
            this.m_ChkAlertNotification.Name = "m_ChkAlertNotification";
            this.m_ChkAlertNotification.Size = new System.Drawing.Size(113, 17);
            this.m_ChkAlertNotification.TabIndex = 13;
            this.m_ChkAlertNotification.Text = "Alert Notifications";
            this.m_ChkAlertNotification.UseVisualStyleBackColor = true;
            // 
            // m_ChkBoxAlertON
            // 
            this.m_ChkBoxAlertON.AutoSize = true;
            // This is the right-hand box of the third row, the last check box before the symbol
            // search group.
            this.m_ChkBoxAlertON.Location = new System.Drawing.Point(200, 176);
            this.m_ChkBoxAlertON.Name = "m_ChkBoxAlertON";
            this.m_ChkBoxAlertON.Size = new System.Drawing.Size(128, 17);
            this.m_ChkBoxAlertON.TabIndex = 14;
            this.m_ChkBoxAlertON.Text = "Set Alerts ON Always";
            this.m_ChkBoxAlertON.UseVisualStyleBackColor = true;
            // 
            // m_GroupBoxSymbolSearch
            // 
            this.m_GroupBoxSymbolSearch.Controls.Add(this.m_btnAssetClasses);
            // The group runs from y 205 to 255, and the restore button runs from 246 to 271. They
            // share rows but do not overlap, because the group ends at x 189 and the button starts
            // at 269.
            this.m_GroupBoxSymbolSearch.Location = new System.Drawing.Point(9, 205);
            this.m_GroupBoxSymbolSearch.Name = "m_GroupBoxSymbolSearch";
            this.m_GroupBoxSymbolSearch.Size = new System.Drawing.Size(180, 50);
            this.m_GroupBoxSymbolSearch.TabIndex = 15;
            this.m_GroupBoxSymbolSearch.TabStop = false;
            this.m_GroupBoxSymbolSearch.Text = "Symbol Search";
            // 
            // m_btnAssetClasses
            // 
            this.m_btnAssetClasses.Location = new System.Drawing.Point(12, 18);
            this.m_btnAssetClasses.Name = "m_btnAssetClasses";
            this.m_btnAssetClasses.Size = new System.Drawing.Size(110, 23);
            this.m_btnAssetClasses.TabIndex = 0;
            this.m_btnAssetClasses.Text = "Asset Classes";
            this.m_PreferencestoolTip.SetToolTip(this.m_btnAssetClasses, "Asset Classes of the Symbol Search");
            this.m_btnAssetClasses.UseVisualStyleBackColor = true;
            // MouseClick, unlike Click, is raised only for mouse clicks, so pressing Enter or
            // Space on the focused button does not run this handler.
            this.m_btnAssetClasses.MouseClick += new System.Windows.Forms.MouseEventHandler(this.m_btnAssetClasses_MouseClick);
            // 
            // m_ContextMenuAssetClasses
            // 
            this.m_ContextMenuAssetClasses.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemAll,
            this.m_ToolStripMenuItemEquity,
            this.m_ToolStripMenuItemCommodity,
            this.m_ToolStripMenuItemForex,
            this.m_ToolStripMenuItemInsurance,
            this.m_ToolStripMenuItemMutualFund});
            // The menu gets its own MouseLeave handler. The menu is not a child of any group box
            // or page.
            this.m_ContextMenuAssetClasses.Name = "m_ContextMenuAssetClasses";
            this.m_ContextMenuAssetClasses.MouseLeave += new System.EventHandler(this.m_ContextMenuAssetClasses_MouseLeave);
            // With CheckOnClick, each click on an item toggles its Checked value and raises its
            // CheckedChanged event. That event is also raised when code sets Checked, so a handler
            // that changes another item's Checked runs that item's handler as well.
            this.m_ToolStripMenuItemAll.CheckOnClick = true;
            this.m_ToolStripMenuItemAll.Name = "m_ToolStripMenuItemAll";
            this.m_ToolStripMenuItemAll.Text = "ALL";
            this.m_ToolStripMenuItemAll.CheckedChanged += new System.EventHandler(this.m_ToolStripMenuItemAll_CheckedChanged);
            // Every item from here on follows the same pattern as ALL: it checks on click and has
            // a handler of its own.
            this.m_ToolStripMenuItemEquity.CheckOnClick = true;
            this.m_ToolStripMenuItemEquity.Name = "m_ToolStripMenuItemEquity";
            this.m_ToolStripMenuItemEquity.Text = "Equity";
            this.m_ToolStripMenuItemEquity.CheckedChanged += new System.EventHandler(this.m_ToolStripMenuItemEquity_CheckedChanged);
            // The item's visible text is "Cmdty", while its field name reads Commodity.
            this.m_ToolStripMenuItemCommodity.CheckOnClick = true;
            this.m_ToolStripMenuItemCommodity.Name = "m_ToolStripMenuItemCommodity";
            this.m_ToolStripMenuItemCommodity.Text = "Cmdty";
            this.m_ToolStripMenuItemCommodity.CheckedChanged += new System.EventHandler(this.m_ToolStripMenuItemCommodity_CheckedChanged);
            // The item's visible text is "FX", while its field name reads Forex.
            this.m_ToolStripMenuItemForex.CheckOnClick = true;
            this.m_ToolStripMenuItemForex.Name = "m_ToolStripMenuItemForex";
            this.m_ToolStripMenuItemForex.Text = "FX";
            this.m_ToolStripMenuItemForex.CheckedChanged += new System.EventHandler(this.m_ToolStripMenuItemForex_CheckedChanged);
            this.m_ToolStripMenuItemInsurance.CheckOnClick = true;
            this.m_ToolStripMenuItemInsurance.Name = "m_ToolStripMenuItemInsurance";
            this.m_ToolStripMenuItemInsurance.Text = "Insurance";
            this.m_ToolStripMenuItemInsurance.CheckedChanged += new System.EventHandler(this.m_ToolStripMenuItemInsurance_CheckedChanged);
            // The item's visible text is "MF", while its field name reads MutualFund.
            this.m_ToolStripMenuItemMutualFund.CheckOnClick = true;
            this.m_ToolStripMenuItemMutualFund.Name = "m_ToolStripMenuItemMutualFund";
            this.m_ToolStripMenuItemMutualFund.Text = "MF";
            this.m_ToolStripMenuItemMutualFund.CheckedChanged += new System.EventHandler(this.m_ToolStripMenuItemMutualFund_CheckedChanged);
            // 
            // m_BtnRestroreGeneral
            // 
            this.m_BtnRestroreGeneral.BackColor = System.Drawing.SystemColors.ButtonFace;
            // The bold font set below overrides the regular font the button would otherwise
            // inherit from the group box.
            this.m_BtnRestroreGeneral.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_BtnRestroreGeneral.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // The button runs from x 269 to 392 and from y 246 to 271. That keeps it inside the
            // group box, which is 285 high, with 14 pixels to spare below it.
            this.m_BtnRestroreGeneral.Location = new System.Drawing.Point(269, 246);
            this.m_BtnRestroreGeneral.Name = "m_BtnRestroreGeneral";
            this.m_BtnRestroreGeneral.Size = new System.Drawing.Size(123, 25);
            this.m_BtnRestroreGeneral.TabIndex = 16;
            this.m_BtnRestroreGeneral.Text = "Restore Defaults";
            this.m_PreferencestoolTip.SetToolTip(this.m_BtnRestroreGeneral, "Restore Defaults");
            this.m_BtnRestroreGeneral.UseVisualStyleBackColor = true;
            // This is the General page's restore button. Its handler is
            // m_BtnRestroreGeneral_Click.
            this.m_BtnRestroreGeneral.Click += new System.EventHandler(this.m_BtnRestroreGeneral_Click);
            // 
            // m_TabPageMktWatch
            // 
            this.m_TabPageMktWatch.Controls.Add(this.m_GrpBoxMktWatchSettings);
            // Only the settings group is added to this page here.
            this.m_TabPageMktWatch.Location = new System.Drawing.Point(4, 22);
            this.m_TabPageMktWatch.Name = "m_TabPageMktWatch";
            this.m_TabPageMktWatch.Padding = new System.Windows.Forms.Padding(3);
            this.m_TabPageMktWatch.Size = new System.Drawing.Size(417, 365);
            // TabIndex 8 here, like 2 on the General page, does not set where the tab appears in
            // the row.
            this.m_TabPageMktWatch.TabIndex = 8;
            this.m_TabPageMktWatch.Text = "Market Watch";
        }
    }
}
