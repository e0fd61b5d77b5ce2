/*
 * Declares the state of the preferences dialog, a Form split into tab pages. It holds short, bool,
 * string, Font and Color fields that cache preference values while the dialog is open, plus fields
 * of the m_obj… types, and it keeps references to the designer-built controls, most named after
 * the tab or group they sit in. The declarations carry no logic, so they impose no call order. No
 * field but m_nToolBarLocked has an initialiser, so the rest start at their type's default: null
 * for references, false for bools, zero for numbers and Color.Empty for Color. Three bools are
 * static (m_bTransparentSelection, m_bChartSignalAllowed and m_bLoadActiveWorksheet), so each is
 * one value shared by every instance and kept after a dialog closes.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Net.Mail;
using System.Net.Sockets;

using TickerPlant_Global;
using FennoRel;
using Microsoft.Win32;


namespace TickerPlant_UI
{
    //==================================================================================================
    // Class:       CFrmPreferences
    // Base Class:  Form
    // Description: This is the class for Implements the Preferences window for SolveLia
    //              Window. Gives the options for General, WorkSpace, ColumnProfile,
    //              NewsSettings, Visualsettings, Marketwatch, MarketDepth,
    //              PortFolioPreference and FWD rate calculator settings
    //==================================================================================================
    public partial class CFrmPreferences : Form
    {
        #region Constants
        // constants
        public const string TERMINAL_FILE_NAME_PREFERENCES = "FrmPreferences.cs";
        #endregion

        #region Variables
        // variables
        private short m_nShowDate;      // store the value of ShowDate from CPreference object
        /// <summary>
        /// These preference values are held as short rather than bool, so code reading them must
        /// compare against numbers, and a value other than 0 or 1 can be stored without any
        /// conversion error.
        /// </summary>
        private short m_nLockWorkStn;   // store the value of LockWorkStn from CPreference object
        private short m_nColumnProfile;   // store the value of ColumnProfile from CPreference object
        private short m_nShowGrid;      // store the value of ShowGrid from CPreference object
        private short m_nAllowSizeColumn; // store the value of AllowSizeColumn from CPreference object
        /// <summary>
        /// Kept as a short like the flags above it, so an exchange choice stored here is a number,
        /// not the text shown in m_ComboPreferredExchangeForCorpInfo.
        /// </summary>
        private short m_nPreferredExcForCorpInfo; // store the value of PreferedExchange from CPreference object
        /// <summary>
        /// A single ColorDialog instance keeps its Color property between ShowDialog calls, so
        /// reusing this one object starts each pick from the last colour chosen through it, not
        /// from the colour of the button being edited.
        /// </summary>
        private ColorDialog m_ColorDialogFilterOption; // Variable to hold color dialog object
        /// <summary>
        /// Starts null; nothing here assigns it, so any use that needs a user id depends on it
        /// being set first.
        /// </summary>
        private string m_strUserId;                                        // to hold user id
        /// <summary>
        /// Declared without an initialiser, so it holds the default for its type until a log-on
        /// response is stored.
        /// </summary>
        private tagInfoFeedUserLogOnResponse m_stInfoFeedLogOnResponse;    // to hold login response
        /// <summary>
        /// Starts null until assigned; code that reads allowed segments before that point has
        /// nothing to read.
        /// </summary>
        private CLorvaDexSegmentAllowed m_objLorvaDexSegmentAllowed; // to hold all the segment for which data has been requested

        // variables to store toolbar name
        private ListViewItem m_ListViewItemModuleList;
        /// <summary>
        /// Together with m_ListViewItemModuleList, these seven ListViewItem fields are one per
        /// toolbar entry. A ListViewItem can belong to only one ListView at a time, and adding one
        /// that is already in another list throws ArgumentException, so these items can be placed
        /// in m_ListViewToolBars but not in a second list without being removed or cloned first.
        /// </summary>
        private ListViewItem m_ListViewItemChart;
        private ListViewItem m_ListViewItemQuickWatch;
        private ListViewItem m_ListViewItemMessageBar;
        private ListViewItem m_ListViewItemStatusBar;
        private ListViewItem m_ListViewItemTimeWatch;
        private ListViewItem m_ListViewItemIndexWatch;

        /// <summary>
        /// Declared outside the designer region with no initialiser, so it is null until some code
        /// creates or assigns it.
        /// </summary>
        private TextBox m_TxtBoxCell;

        /// <summary>
        /// Like m_TxtBoxCell, a loose TextBox reference that stays null until assigned, separate
        /// from the designer-held controls.
        /// </summary>
        private TextBox m_TxtBoxUserDefined;

        /// <summary>
        /// Defaults to false; by its name it pairs with m_CheckBoxSaveLastWrkSpace, but nothing
        /// here links the two.
        /// </summary>
        private bool m_bIsLastWorkSpaceSave;

        /// <summary>
        /// An int, not a bool, even though the matching control m_ChkToolBarLocked is a CheckBox;
        /// the explicit 0 equals the default, so it starts unlocked in numeric form.
        /// </summary>
        private int m_nToolBarLocked = 0;


        // default settings for LIF chart datetime
        private bool m_bChartDefaultSettings;

        // variable to toggle select and unselect all checkboxes of asset classes
        private bool m_bIsAllSelected;

        // Variables for asset classes
        private bool m_bIsEquity;
        /// <summary>
        /// m_bIsEquity and these four flags give five asset-class bools, the same five classes as
        /// the menu items m_ToolStripMenuItemEquity through m_ToolStripMenuItemMutualFund;
        /// m_bIsAllSelected stands apart as the toggle for the whole set, and all six start false.
        /// </summary>
        private bool m_bIsCommodity;
        private bool m_bIsForex;
        private bool m_bIsInsurance;
        private bool m_bIsMutualFund;

        // objects associated with the class
        private m_objProcessMenuItemWindow m_delProcessMenuItemWindow;
        /// <summary>
        /// m_delProcessMenuItemWindow and these ten fields make eleven fields typed by the m_obj…
        /// types. None has an initialiser, so each holds its type's default until set from outside
        /// this declaration list, and a call through one must wait until it has been assigned.
        /// </summary>
        private m_objProcessToolBarPreferences m_delProcessToolBarPreferences;
        private m_objProcessToolBarProperties m_delProcessToolBarProperties;
        private m_objGetToolBarProperties m_delGetToolBarProperties;
        private m_objGetToolBarSequence m_delGetToolBarSequence;
        private m_objLastWorkSpaceSave m_delLastWorkSpaceSave;
        private m_objFrmPreferencesSettingProcess m_delFrmPreferencesSettingProcess;
        private m_objCallHistoricalEOD m_delCallHistoricalEOD;
        private m_objCallDatedColumn m_delCallDatedColumn;
        private m_objGetFAOExpiryDates m_delGetFAOExpiryDates;
        private m_objGetTradingDates m_delGetTradingDates;

        #region Visual Setting data objects
        /// <summary>
        /// Ten Visual Settings values: two Fonts, which start null, and eight Colors, which start
        /// as Color.Empty (IsEmpty is true), so an unloaded colour can be told apart from an
        /// explicit Black by checking IsEmpty.
        /// </summary>
        private Font m_objButtonFontVS;
        private Color m_objGridcolorVS;
        private Color m_objForeColorVS;
        private Color m_objUptickVS;
        private Color m_objDownTickVS;
        private Color m_objEvenRowVS;
        private Color m_objOddRowVS;
        private Font m_objLblButtonFontVS;
        private Color m_objLblForeColorVS;
        private Color m_objLblBackColorVS;
        #endregion

        #region NEWS DATA OBJECTS
        // to store News Label settings
        private Color m_objLblBackColorNewsLabel;
        /// <summary>
        /// With m_objLblBackColorNewsLabel above, the news label's two colours;
        /// m_objLblButtonFontNewsLabel, declared after the region ends, completes the set as a Font
        /// that starts null.
        /// </summary>
        private Color m_objLblForeColorNewsLabel;

        // Variable stores News searching type
        private short m_nNewsSearchType;

        // Variable stores time format changes in Mktwatch window
        private string m_StrTimeFormatInMktWatch;
        #endregion

        // to store News Label settings
        private Font m_objLblButtonFontNewsLabel;

        // variable to store background color and text color for selection
        private static bool m_bTransparentSelection;
        /// <summary>
        /// Instance colours kept next to the static m_bTransparentSelection: the transparency flag
        /// survives across dialog instances while these two colours start as Color.Empty in each
        /// new instance.
        /// </summary>
        private Color m_objSelBackColorVS;
        private Color m_objSelForeColorVS;

        // variables to hold and store the column back global setting color
        private Color m_objColBackColor;

        // variables to hold and store the column fore global setting color
        private Color m_objColForeColor;

        // variable to hold and store the symbol fore global setting color
        private Color m_objSymbolForeColor;

        #region CHART COLOR STUFF

        // variables to hold signal allowed in Charts or not
        private static bool m_bChartSignalAllowed;

        // variables to check if chart color allowed or not
        private bool m_bChartColorAllowed;

        // variables to store the colors
        private Color m_objChartBuyBackColor;
        /// <summary>
        /// m_objChartBuyBackColor and these seven fields make eight chart colours, matching one to
        /// one the eight chart colour buttons m_butChartBuyColor through m_ButtonInActivityStop
        /// declared below; each starts as Color.Empty.
        /// </summary>
        private Color m_objChartSellBackColor;
        private Color m_objChartShortColor;
        private Color m_objChartExitShortColor;
        private Color m_objChartStopLossColor;
        private Color m_objChartProfitStopColor;
        private Color m_objChartTrailingStopColor;
        private Color m_objChartInActivityStopColor;
        #endregion

        #region Excel Dump
        // Variable to hold Excel Dump Off On info
        private static bool m_bLoadActiveWorksheet;
        #endregion

        // variables to hold and store already or new opened chart type.
        private bool m_bIsChartContract;

        #region MESSAGEOUT
        /// <summary>
        /// A plain bool defaulting to false; the checkbox of the same theme is
        /// m_TPCheckBoxLTPColorChange.
        /// </summary>
        private bool m_bIsLTPColorChange;
        #endregion

        #endregion

        # region Windows designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Declared as a field so it lives as long as the form; which columns it shows is not fixed
        /// by this declaration.
        /// </summary>
        private System.Windows.Forms.DataGridView m_dgvChartTime;
        /// <summary>
        /// The OK and Cancel buttons use CTickerPlantButton rather than Button; whether they are
        /// wired as the form's AcceptButton or CancelButton is not set by these declarations.
        /// </summary>
        private CTickerPlantButton m_BtnOK;
        private CTickerPlantButton m_BtnCancel;
        /// <summary>
        /// These fields name the tab pages and the groups placed on the General and WorkSpace
        /// pages.
        /// </summary>
        private System.Windows.Forms.TabPage m_TabPageGeneral;
        private System.Windows.Forms.TabPage m_TabPageWorkSpace;
        private System.Windows.Forms.GroupBox m_GroupBoxColumnProfile;
        private CTickerPlantLabel m_LabelColumnProfileView;
        /// <summary>
        /// Three radio buttons for the column profile view; radio buttons sharing one container
        /// clear each other when one is checked, so only one of the three can be on at a time
        /// within m_GroupBoxColumnProfile.
        /// </summary>
        private CTickerPlantRadioButton m_RdBtnLastUpdated;
        private CTickerPlantRadioButton m_RdBtnDefaultProfile;
        private CTickerPlantRadioButton m_RdBtnAllColumn;
        private System.Windows.Forms.GroupBox m_GroupBoxWorkSpace;
        private CTickerPlantComboBox m_ComboWorkSpace;
        private CTickerPlantLabel m_LabelLocWorkStnInSec;
        private CTickerPlantLabel m_LabelLocWorkStnInMin;
        private CTickerPlantLabel m_LabelLocWorkStn;
        private CTickerPlantLabel m_LabelSelectWorkSpace;
        private CTickerPlantCheckBox m_ChkAutoLockWS;
        private CTickerPlantCheckBox m_ChkShowDateTime;
        /// <summary>
        /// Minutes and seconds are split across two CLorvaDexTextBoxNumeric controls, so an
        /// auto-lock time is read from both; for example 2 and 30 together mean 150 seconds.
        /// </summary>
        private CLorvaDexTextBoxNumeric m_TxtNumLockWorkStnInMin;
        private CLorvaDexTextBoxNumeric m_TxtNumLockWorkStnInSeconds;
        private System.Windows.Forms.TabPage m_TabPagePortfolio;
        private System.Windows.Forms.GroupBox m_GroupBoxTicker;
        private CTickerPlantLabel m_LabelEquityTicker;
        private CTickerPlantComboBox m_ComboEquityTicker;
        private System.Windows.Forms.GroupBox m_GroupBoxMarketWatch;
        private CTickerPlantLabel m_LabelSelectMarketwatch;
        private CTickerPlantComboBox m_ComboMarketWatch;
        /// <summary>
        /// The TabControl that hosts the m_TabPage… pages declared throughout this list.
        /// </summary>
        private TabControl m_TabControlPreferences;
        private System.Windows.Forms.GroupBox m_GroupBoxGeneral;
        /// <summary>
        /// Separate restore buttons per tab (General here, WorkSpace next) keep resets local to one
        /// page.
        /// </summary>
        private CTickerPlantButton m_BtnRestroreGeneral;
        private CTickerPlantButton m_BtnRestoreWorkSpace;
        private CTickerPlantComboBox m_ComboTimeFormat;
        private CTickerPlantLabel m_LabelTimeFormat;
        private CTickerPlantComboBox m_ComboPreferredExchange;
        private CTickerPlantLabel m_LabelPreferedExchange;
        private System.Windows.Forms.TabPage m_TabPageColumnProfile;
        private CTickerPlantComboBox m_ComboColumnProfile;
        private CTickerPlantLabel m_LabelColumnProfile;
        /// <summary>
        /// Not the same group as m_GroupBoxColumnProfile above, despite the near-identical name;
        /// the two are distinct fields.
        /// </summary>
        private System.Windows.Forms.GroupBox m_GrpBoxColumnProfile;
        private CTickerPlantLabel m_LabelSelectColumnProfile;
        private ToolTip m_PreferencestoolTip;
        private CTickerPlantCheckBox m_ChkShowTicker;
        private System.Windows.Forms.TabPage m_TabPageToolBars;
        /// <summary>
        /// Public, unlike almost every other control here, so other classes can read or set these
        /// checkboxes directly on the form instance.
        /// </summary>
        public System.Windows.Forms.CheckBox m_ChkLargeIcons;
        public System.Windows.Forms.CheckBox m_ChkToolTips;
        /// <summary>
        /// Public like the checkboxes above, so other classes may fill or read the toolbar list
        /// directly.
        /// The toolbar list is a plain ListView while the base's CListViewControl stays out with the
        /// market watch windows whose it casts its parent to; its reorder and sort
        /// settings in InitializeComponentPart3 wait for it.
        /// </summary>
        public CListViewControl m_ListViewToolBars;
        /// <summary>
        /// A plain Label, whereas most captions on the form use CTickerPlantLabel.
        /// </summary>
        private System.Windows.Forms.Label m_LabelToolBars;
        private CTickerPlantCheckBox m_ChkAlertNotification;
        /// <summary>
        /// Controls of the News Settings tab: special news, flash news, headline font and colours,
        /// and background colours, each a group with its own colour buttons and labels.
        /// </summary>
        private System.Windows.Forms.TabPage m_TabPageNewsSettings;
        private System.Windows.Forms.GroupBox m_GroupBoxSpecialNews;
        private CTickerPlantButton m_BtnSpecialNewsBackColor;
        private CTickerPlantButton m_BtnSpecialNewsFontColor;
        private CTickerPlantLabel m_LabelSpecialNewsBackColor;
        private CTickerPlantLabel m_LabelSpecialNewsFontColor;
        private System.Windows.Forms.GroupBox m_GroupBoxFlashNews;
        private CTickerPlantButton m_BtnFlashNewsBackColor;
        private CTickerPlantButton m_BtnFlashNewsFontColor;
        private CTickerPlantLabel m_LabelFlashNewsBackColor;
        private CTickerPlantLabel m_LabelFlashNewsForeColor;
        private System.Windows.Forms.GroupBox m_GroupBoxNewsHeadline;
        private CTickerPlantButton m_BtnNewsHeadlineOddColor;
        private CTickerPlantLabel m_LabelHeadlineOddColour;
        private CTickerPlantButton m_BtnNewsHeadlineEvenColor;
        /// <summary>
        /// The headline font name, size, bold and italic come from four separate controls, so a
        /// headline Font can be built only after all four are read.
        /// </summary>
        private CTickerPlantComboBox m_ComboFontName;
        private CTickerPlantLabel m_LabelHeadlineSize;
        private CTickerPlantDomainUpDown m_DomainUpDownFontSize;
        private CTickerPlantLabel m_LabelHeadlineName;
        private CTickerPlantCheckBox m_ChkBoxFontBold;
        private CTickerPlantCheckBox m_ChkBoxItalicFont;
        private CTickerPlantLabel m_LabelHeadlineEvenColour;
        private System.Windows.Forms.GroupBox m_GroupBoxNewsBackgroundSetting;
        private CTickerPlantButton m_BtnNewsBackgroundOddColor;
        private CTickerPlantButton m_BtnNewsBackgroundEvenColor;
        private CTickerPlantLabel m_LabelNewsBackgroundOddColor;
        private CTickerPlantLabel m_LabelNewsBackgroundEvenColor;
        private CTickerPlantButton m_BtnDefaultNewsSettings;
        /// <summary>
        /// Workspace sheet choice and the save-last-workspace checkbox; m_bIsLastWorkSpaceSave
        /// holds a matching bool.
        /// </summary>
        private CTickerPlantComboBox m_ComboBoxWorkSheet;
        private CTickerPlantLabel m_LabelDefaultWorkSheet;
        private CTickerPlantCheckBox m_CheckBoxSaveLastWrkSpace;
        /// <summary>
        /// The Visual Settings tab; buttons and labels ending in VS correspond by name to the Color
        /// and Font fields ending in VS above.
        /// </summary>
        private System.Windows.Forms.TabPage m_TabPageVisualSettings;
        private System.Windows.Forms.GroupBox m_grpBoxColors;
        /// <summary>
        /// Generically named controls (groupBox4, cLorvaDexButton12 to 14, label11 to 13,
        /// cLorvaDexButton5 and 6, label5 and 6) sit among the named ones; their role is known only
        /// from the layout and handlers that use them.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBox4;
        private CTickerPlantButton cLorvaDexButton12;
        private CTickerPlantButton cLorvaDexButton13;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private CTickerPlantButton cLorvaDexButton14;
        private System.Windows.Forms.Label label13;
        private CTickerPlantButton m_btnOddRowVS;
        private CTickerPlantButton m_btnDownTickVS;
        private CTickerPlantButton m_btnForeColorVS;
        private CTickerPlantButton cLorvaDexButton5;
        private CTickerPlantButton cLorvaDexButton6;
        private CTickerPlantButton m_btnUpTickVS;
        private CTickerPlantButton m_btnGridColorVS;
        private Label m_lblOddRowVS;
        private Label m_lblDownTickVS;
        private Label m_lblForeColorVS;
        private Label label5;
        private Label label6;
        private Label m_lblUpTickVS;
        private Label m_lblBackColorVS;
        private CTickerPlantButton m_btnEvenRowVS;
        private Label m_lblEvenRowVS;
        /// <summary>
        /// Label settings group: fore colour, back colour and font, matching m_objLblForeColorVS,
        /// m_objLblBackColorVS and m_objLblButtonFontVS.
        /// </summary>
        private System.Windows.Forms.GroupBox m_grpBoxLabelSettings;
        private CTickerPlantButton m_btnLabelforeColorVS;
        private CTickerPlantButton m_btnLabelBackColorVS;
        private System.Windows.Forms.Label m_lblLabelForeColorVS;
        private System.Windows.Forms.Label m_lblLabelBackColorVS;
        private CTickerPlantButton m_btnLabelfontVS;
        private System.Windows.Forms.Label m_lblLabelFontVS;
        private System.Windows.Forms.GroupBox m_grpBoxFont;
        private CTickerPlantButton m_btnFontVS;
        private System.Windows.Forms.Label m_lblFontVS;
        private CTickerPlantButton m_BtnDefault;
        private CTickerPlantLabel m_LabelRotationInterval;
        /// <summary>
        /// The rotation interval is held in a CTickerPlantTextBoxIPAddr control, not the
        /// CLorvaDexTextBoxNumeric type used for the lock times above, so its text needs its own
        /// parsing.
        /// </summary>
        private CTickerPlantTextBoxIPAddr m_TxtBoxRotationInterval;
        /// <summary>
        /// Controls for the news label fore colour, back colour and font, one per field in the news
        /// label settings above.
        /// </summary>
        private System.Windows.Forms.GroupBox m_GroupBoxNewsLabelSetting;
        private CTickerPlantButton m_BtnNewsLabelForeColor;
        private CTickerPlantButton m_BtnNewsLabelBackColor;
        private System.Windows.Forms.Label m_LabelNewsLabel;
        private System.Windows.Forms.Label m_LabelNewsLabelBackColor;
        private CTickerPlantButton m_BtnNewsLabelFont;
        private System.Windows.Forms.Label m_LabelNewsLabelFont;
        /// <summary>
        /// Chart settings tab; the four DataGridViewTextBoxColumn fields that follow are columns
        /// whose owning grid is set at layout time, not here.
        /// </summary>
        private System.Windows.Forms.TabPage m_TabPageChartSettings;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_dgvColumnSegment;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_dgvColumnTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_dgvColumnKey;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_dgvColEndTime;
        private System.Windows.Forms.GroupBox m_GroupBoxReadingPane;
        /// <summary>
        /// Three reading-pane positions as radio buttons in one group, so exactly one of right,
        /// bottom or off can be checked at a time.
        /// </summary>
        private CTickerPlantRadioButton m_RadioButtonRightPane;
        private CTickerPlantRadioButton m_RadioButtonOff;
        private CTickerPlantRadioButton m_RadioButtonBottomPane;
        private System.Windows.Forms.GroupBox m_GrpBoxSelection;
        private CTickerPlantButton m_BtnSelectionBackColor;
        private System.Windows.Forms.Label m_LabelBackColor;
        private System.Windows.Forms.Label m_LabelForeColor;
        private CTickerPlantButton m_BtnSelectionForeColor;
        /// <summary>
        /// A plain CheckBox beside the two selection colour buttons; it relates to the static
        /// m_bTransparentSelection field.
        /// </summary>
        private System.Windows.Forms.CheckBox m_ChkBoxTransparentSelection;
        private CTickerPlantCheckBox m_ChkBoxAlertON;
        private CTickerPlantCheckBox m_ChkBoxHighlightFlashNews;
        /// <summary>
        /// Market watch tab: column header colours and symbol colour, matching m_objColBackColor,
        /// m_objColForeColor and m_objSymbolForeColor.
        /// </summary>
        private System.Windows.Forms.TabPage m_TabPageMktWatch;
        private System.Windows.Forms.GroupBox m_GrpBoxColumnHeader;
        private CTickerPlantButton m_BtnColForeColor;
        private CTickerPlantButton m_BtnColBackColor;
        private Label m_LabelColumnForeColor;
        private Label m_LabelColumnBackColor;
        private CTickerPlantLabel m_LabelStaticNewsCount;
        private System.Windows.Forms.GroupBox m_GrpBoxMKtWatchSymbol;
        private CTickerPlantButton m_BtnSymbolColor;
        private CTickerPlantLabel m_LabelSymbolColor;
        /// <summary>
        /// Vertical and horizontal export layout radios; only one of the pair can be on within the
        /// same container.
        /// </summary>
        private CTickerPlantRadioButton m_RadioBtnVertical;
        private CTickerPlantRadioButton m_RadioBtnHorizontal;
        private CTickerPlantLabel m_LabelExceFormat;
        private System.Windows.Forms.GroupBox m_GroupBoxNewsSearchType;
        /// <summary>
        /// Two news search modes as radios; m_nNewsSearchType holds the choice as a short.
        /// </summary>
        private CTickerPlantRadioButton m_RadioButtonExactWord;
        private CTickerPlantRadioButton m_RadioButtonMultiple;
        /// <summary>
        /// Forward rate calculator settings tab with one quote-format combo.
        /// </summary>
        private System.Windows.Forms.TabPage m_TabPageFWDRateCalcSettings;
        private System.Windows.Forms.GroupBox m_GroupBoxFormat;
        private Label m_LabelQuoteFormat;
        private CTickerPlantComboBox m_TPQuoteFormatComboBox;
        private CTickerPlantCheckBox m_ChkShowNewsTicker;
      
  	/// <summary>
  	/// News alert group and checkbox, separate from m_ChkBoxAlertON and m_ChkAlertNotification.
  	/// </summary>
  	private System.Windows.Forms.GroupBox m_GroupBoxNewsAlert;
        private CTickerPlantCheckBox m_ChkBoxNewsAlert;
        /// <summary>
        /// Public like m_ChkLargeIcons and m_ChkToolTips, so the toolbar lock state can be set or
        /// read from outside; the int m_nToolBarLocked holds the stored form of it.
        /// </summary>
        public System.Windows.Forms.CheckBox m_ChkToolBarLocked;
        private System.Windows.Forms.GroupBox m_GrpBoxChartSessionTime;
        /// <summary>
        /// Resets chart session times; m_bChartDefaultSettings holds the related flag.
        /// </summary>
        private CTickerPlantButton m_BtnChartDefaultSettings;
        private CTickerPlantCheckBox m_ChkShowMaxSymbolInTicker;
        private System.Windows.Forms.GroupBox m_GroupBoxMultipleSource;
        /// <summary>
        /// A plain Button paired by name with m_ContextMenuMultipleSource.
        /// </summary>
        private Button m_BtnMultipleSource;
        private ContextMenuStrip m_ContextMenuMultipleSource;
        /// <summary>
        /// Detail news group: header and body font sizes come from two separate up-down controls
        /// plus an allow checkbox.
        /// </summary>
        private GroupBox m_objDetailNewsGroupBox;
        private CTickerPlantLabel m_lblBodySize;
        private CTickerPlantLabel m_lblHeaderFont;
        private CTickerPlantDomainUpDown m_DomainUpDownDeatilNewsBodyFontSize;
        private CTickerPlantDomainUpDown m_DomainUpDownDeatilNewsHeaderFontSize;
        private CTickerPlantCheckBox m_checkboxNewsDetailAllowPrefrance;
        /// <summary>
        /// Excel profile combo and its label on the same page as the workspace controls.
        /// </summary>
        private CTickerPlantComboBox m_ComboExcelProfile;
        private CTickerPlantLabel m_LabelExcelProfile;
        /// <summary>
        /// A NumericUpDown, unlike the CLorvaDexDomainUpDown font-size controls, so its Value is a
        /// decimal and needs a conversion before use as an integer count.
        /// </summary>
        private NumericUpDown m_DomainUpDownStaticNewsCount;
        /// <summary>
        /// Corporate information exchange choice; m_nPreferredExcForCorpInfo holds the value as a
        /// short.
        /// </summary>
        private CTickerPlantLabel m_LabelPreferedExchangeForCorpInfo;
        private CTickerPlantComboBox m_ComboPreferredExchangeForCorpInfo;
        private CTickerPlantCheckBox m_ChkShowChat;
        /// <summary>
        /// Asset-class menu: one All item plus five class items, matching m_bIsAllSelected and the
        /// five m_bIs… flags.
        /// </summary>
        private ContextMenuStrip m_ContextMenuAssetClasses;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemAll;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemEquity;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemCommodity;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemForex;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemInsurance;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemMutualFund;
        /// <summary>
        /// The symbol search group whose button m_btnAssetClasses is named like the asset classes
        /// menu.
        /// </summary>
        private GroupBox m_GroupBoxSymbolSearch;
        private Button m_btnAssetClasses;
        /// <summary>
        /// Market depth tab: bid/ask highlight, precision and show-order checkboxes, a depth combo
        /// and a defaults button.
        /// </summary>
        private TabPage m_TabPageMktDepth;
        private GroupBox groupBox1;
        private CTickerPlantCheckBox m_ChkBoxHighlightBidAsk;
        private CTickerPlantCheckBox m_ChkBoxMDepthTPPrecision;
        private CTickerPlantCheckBox m_ChkBoxShowOrder;
        private CTickerPlantLabel m_LabelMarketDepth;
        private CTickerPlantComboBox m_ComboBoxMarketDepth;
        private CTickerPlantButton m_BtnMktDepthDefaults;
        /// <summary>
        /// User-defined tab: a grid with four generically named text columns and a defaults button.
        /// </summary>
        private TabPage m_TabPageUserDefined;
        private CTickerPlantButton m_BtnUserDefinedDefaultSettings;
        private GroupBox groupBox2;
        private DataGridView m_dgvUserDefined;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        /// <summary>
        /// Chart time group: days to ignore, start and end time.
        /// </summary>
        private GroupBox m_GrpBoxChartTime;
        private CTickerPlantLabel m_LabelChartDaysToIgnore;
        private CTickerPlantLabel m_LabelChartEndTime;
        private CTickerPlantLabel m_LabelChartStartTime;
        /// <summary>
        /// Uses the same CLorvaDexCheckComboBoxMVT control type as the spreadsheet-export combos, so
        /// it allows more than one entry to be selected at once.
        /// </summary>
        private CTickerPlantCheckComboBoxMVT m_CkhListBoxDaysToIgnor;
        /// <summary>
        /// A label that sits with the days-to-ignore check combo in the chart time group.
        /// </summary>
        private CTickerPlantLabel m_LabelDaysSelectedText;
        /// <summary>
        /// Start and end times are plain TextBoxes, not pickers, so their text must be parsed as
        /// times before use.
        /// </summary>
        private TextBox m_TxtBoxChartStartTime;
        private TextBox m_TxtBoxChartEndTime;
        /// <summary>
        /// Chart colours group: eight colour buttons and labels, plus the allow-colours and
        /// signal-allowed checkboxes that sit alongside m_bChartColorAllowed and the static
        /// m_bChartSignalAllowed.
        /// </summary>
        private GroupBox m_groupBoxChartColors;
        private CTickerPlantButton m_butChartExitShortColor;
        private CTickerPlantButton m_butChartShortColor;
        private CTickerPlantButton m_butChartSellColor;
        private CTickerPlantButton m_butChartBuyColor;
        private Label m_lblExitShort;
        private Label m_lblShort;
        private Label m_lblSell;
        private Label m_lblBuy;
        private CheckBox m_checkBoxAllowColors;
        private CTickerPlantButton m_ButtonProfitStop;
        private CTickerPlantButton m_ButtonStopLoss;
        private Label m_labelProfitStop;
        private Label m_labelStopLoss;
        private CTickerPlantButton m_ButtonInActivityStop;
        private CTickerPlantButton m_ButtonTrailingStop;
        private Label m_labelInActivityStop;
        private Label m_labelTrailingStop;
        private CheckBox m_checkBoxSignalAllowed;
        private GroupBox m_grpboxChartType;
        /// <summary>
        /// Contract and continuous chart types; m_bIsChartContract holds the choice as a single
        /// bool, so false stands for continuous.
        /// </summary>
        private RadioButton m_radioButtonContract;
        private RadioButton m_radioButtonContinuous;
        /// <summary>
        /// Spreadsheet dump tab; the static m_bLoadActiveWorksheet keeps its on or off state across
        /// dialog instances.
        /// </summary>
        private TabPage m_TabPageExcelDump;
        private GroupBox m_groupBoxExcelDump;
        private CTickerPlantLabel m_LabelSelectMarketwatchPortfolio;
        private CTickerPlantCheckComboBoxMVT m_ComboMarketWatchPortfolio;
        /// <summary>
        /// Five date-time pickers, each with its own label, giving five separately set dump times.
        /// </summary>
        private CTickerPlantDateTimePicker m_TPDateTimeExcelDump;
        private CTickerPlantDateTimePicker m_TPDateTimeExcelDump1;
        private CTickerPlantDateTimePicker m_TPDateTimeExcelDump2;
        private CTickerPlantDateTimePicker m_TPDateTimeExcelDump3;
        private CTickerPlantDateTimePicker m_TPDateTimeExcelDump4;
        private CTickerPlantLabel m_LabelSelectDateTime;
        private CTickerPlantLabel m_LabelSelectDateTime1;
        private CTickerPlantLabel m_LabelSelectDateTime2;
        private CTickerPlantLabel m_LabelSelectDateTime3;
        private CTickerPlantLabel m_LabelSelectDateTime4;
        private CTickerPlantLabel m_LabelSelectReport;
        private CTickerPlantCheckComboBoxMVT m_TPComboBoxDumpForexReport;
        /// <summary>
        /// The folder dialog chooses the dump path that m_TxtSelectedDumpPath shows; the text box
        /// uses an alphanumeric control type.
        /// </summary>
        private FolderBrowserDialog m_SelectDumpPathDialog;
        private CTickerPlantButton m_BtnSelectDumpPath;
        private CLorvaDexTextBoxAlphaNum m_TxtSelectedDumpPath;
        private CTickerPlantLabel m_LblSelectDumpPath;
        private CTickerPlantCheckBox m_ChkBoxActivateExcelDump;
        private CTickerPlantLabel cLorvaDexLabel1;
        /// <summary>
        /// Mail tab: SMTP host as a plain TextBox and port as CLorvaDexTextBoxNumeric, so only the
        /// port is limited to numeric input.
        /// </summary>
        private TabPage m_TabPageMail;
        private GroupBox m_GroupBoxProxy;
        private TextBox m_TxtBoxSMTPIP;
        private CLorvaDexTextBoxNumeric m_TxtBoxSMTPPort;
        private Label m_LabelEg;
        private Label m_LabelPort_Proxy;
        private Label m_LabelAddress;
        /// <summary>
        /// To, From, Cc and Bcc addresses for price mail; m_lblSemicolon sits with them as a
        /// caption.
        /// </summary>
        private TextBox m_TxtBoxToMailAddress;
        private TextBox m_TxtBoxFromAddress;
        private Label label4;
        private Label label3;
        private CheckBox m_checkBoxSSL;
        private TextBox m_TextBoxSignature;
        private Label m_labelSignature;
        private Label label8;
        private TextBox m_TxtBoxPassword;
        /// <summary>
        /// Separate checkboxes choose which mails go out: news, price and backtest.
        /// </summary>
        private CheckBox m_checkBoxNewsSendMail;
        private Label label9;
        private Label label7;
        private TextBox m_TextBoxBccMailAdress;
        private TextBox m_TextBoxCcMailAdress;
        private CheckBox m_checkBoxPricemail;
		private Label m_lblSemicolon;
		/// <summary>
		/// News mail To, Cc and Bcc boxes in their own group, apart from the price mail addresses
		/// above.
		/// </summary>
		private GroupBox groupBox5;
		private TextBox m_TxtBoxToNewsMailAddress;
		private TextBox m_TextBoxCcNewsMailAdress;
		private TextBox m_TextBoxBccNewsMailAdress;
		private Label label10;
		private Label label14;
		private Label label15;
        /// <summary>
        /// The backtest allow checkbox and its label.
        /// </summary>
        private GroupBox groupBox3;
        private Label label16;
        private CheckBox m_checkBoxBacktestAllow;
        /// <summary>
        /// Four more generically named text columns, numbered on from those of m_dgvUserDefined.
        /// </summary>
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn7;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn8;
        /// <summary>
        /// Market watch settings: search mode, precision, change-colour mode, tooltip fields, date
        /// and time formats, trailing zeros, grid and tick colour target; m_StrTimeFormatInMktWatch
        /// holds the time format as a string.
        /// </summary>
        private GroupBox m_GrpBoxMktWatchSettings;
        private CTickerPlantComboBox m_ComboSearchMktWatch;
        private CTickerPlantLabel m_LblSearchMktWatch;
        private CTickerPlantCheckBox m_ChkBoxTPPrecision;
        private CTickerPlantComboBox m_ComboNetchgPerchgColor;
        private CTickerPlantLabel m_LblNetchgPerchgColor;
        private CTickerPlantButton m_BtnMktWatchDefaults;
        private Label m_LabelFieldsTooltip;
        private ListView m_ListViewTooltipFields;
        private CTickerPlantCheckBox m_ChkBoxShowMktWatchToolTip;
        private CTickerPlantComboBox m_ComboDateTime4MktWatch;
        private CTickerPlantLabel m_labelDateTime4MktWatch;
        private CTickerPlantComboBox m_ComboTimeFormatInMktWatch;
        private CTickerPlantLabel m_LabelTimeFormatInMktWatch;
        private CTickerPlantCheckBox m_ChkBoxTrailinngZeros;
        private CTickerPlantCheckBox m_ChkShowGrid;
        /// <summary>
        /// Tick colour applied to the font or to the cell; only one radio of the pair can be
        /// checked in a shared container.
        /// </summary>
        private CTickerPlantRadioButton m_RadioBtnTickColorFont;
        private CTickerPlantRadioButton m_RadioBtnTickColorCell;
        private CTickerPlantLabel m_LabelTickColorMktWatch;
        /// <summary>
        /// Historical EOD tab: three segment groups, each with an "expiry date" radio, a "last
        /// expiry" radio and its own date picker, plus one checkbox per segment.
        /// </summary>
        private TabPage m_TabPageHistoricalEOD;
        private GroupBox m_TPGroupBoxHistoricalEOD;
        private GroupBox m_TPGroupNSEFAO;
        private RadioButton m_TPRadioNSEFAOExpiryDate;
        private RadioButton m_TPRadioNSEFAOLastExpiry;
        private CTickerPlantDateTimePicker m_TPDTNSEFAODate;
        private CTickerPlantCheckBox m_TPCheckMCX;
        private CTickerPlantCheckBox m_TPCheckNSECUR;
        private CTickerPlantCheckBox m_TPCheckNSEFAO;
        /// <summary>
        /// Save checkbox, apply button and status label, shared by all three segment groups.
        /// </summary>
        private CTickerPlantCheckBox m_TPCheckBoxSave;
        private CTickerPlantButton m_TPbtnApply;
        private GroupBox m_TPGroupMCX;
        private RadioButton m_TPRadioMCXExpiryDate;
        private RadioButton m_TPRadioMCXLastExpiry;
        private CTickerPlantDateTimePicker m_TPDTMCXDate;
        private GroupBox m_TPGroupNSECUR;
        private RadioButton m_TPRadioNCXFAOExpiryDate;
        private RadioButton m_TPRadioNCXFAOLastExpiry;
        private CTickerPlantDateTimePicker m_TPDTNCXFAODate;
        private CTickerPlantLabel m_TPlblStatus;
        /// <summary>
        /// Backtest mail checkbox, separate from m_checkBoxBacktestAllow on the same page.
        /// </summary>
        private CheckBox m_checkBoxBacktestmail;
        private CTickerPlantCheckBox m_TPCheckBoxLTPColorChange;
        /// <summary>
        /// Dated column tab: five text boxes, five combo boxes, ten radio buttons (T1 to T5 and
        /// radioButton1 to 5), five group boxes and five date pickers, giving five of each kind.
        /// </summary>
        private TabPage m_TabPageDatedColumn;
        private ComboBox m_ComboBox4;

        private TextBox m_TextBox1;
        private TextBox m_TextBox5;
        private TextBox m_TextBox3;
        private TextBox m_TextBox2;
        private TextBox m_TextBox4;
        private ComboBox m_comboBox5;
        private ComboBox m_comboBox3;
        private ComboBox m_comboBox2;
        private ComboBox m_comboBox1;
        private RadioButton m_RadioButtonT1;
        private RadioButton m_radioButton1;
        private RadioButton m_RadioButtonT4;
        private RadioButton m_RadioButtonT3;
        private RadioButton m_RadioButtonT5;
        private RadioButton m_RadioButtonT2;
        private RadioButton m_radioButton4;
        private RadioButton m_radioButton3;
        private RadioButton m_radioButton2;
        /// <summary>
        /// Groups the dated column controls; the apply button commits them as one action.
        /// </summary>
        private GroupBox m_GroupBoxDatedColumn;
        private CTickerPlantButton cLorvaDexButtonDatedColumnApply;
        private RadioButton m_radioButton5;
        private GroupBox groupBox7;
        private GroupBox groupBox6;
        private GroupBox groupBox9;
        private GroupBox groupBox8;
        private GroupBox groupBox10;
        private CTickerPlantLabel m_LabelDatedColumn;
        /// <summary>
        /// One date picker per dated column, numbered 1 to 5 to match the five text and combo
        /// controls.
        /// </summary>
        private CTickerPlantDateTimePicker cLorvaDexDateTimePickerColumn1;
        private CTickerPlantDateTimePicker cLorvaDexDateTimePickerColumn2;
        private CTickerPlantDateTimePicker cLorvaDexDateTimePickerColumn3;
        private CTickerPlantDateTimePicker cLorvaDexDateTimePickerColumn4;
        private CTickerPlantDateTimePicker cLorvaDexDateTimePickerColumn5;
        /// <summary>
        /// Auto-load checkbox for dated columns, with two labels next to it.
        /// </summary>
        private CTickerPlantCheckBox cLorvaDexCheckBoxAutoLoad;
        private CTickerPlantLabel cLorvaDexLabel2;
        private CTickerPlantLabel cLorvaDexLabel3;
        /// <summary>
        /// Four more dump time pickers with labels, named first to forth, apart from the five
        /// pickers above.
        /// </summary>
        private CTickerPlantDateTimePicker m_TPDateTimeExcelDumpfirst;
        private CTickerPlantLabel cLorvaDexLabel4;
        private CTickerPlantLabel m_LabelSelectDateTimefirst;
        private CTickerPlantLabel m_LabelSelectDateTimethird;
        private CTickerPlantLabel m_LabelSelectDateTimeforth;
        private CTickerPlantLabel m_LabelSelectDateTimesecond;
        private CTickerPlantDateTimePicker m_TPDateTimeExcelDumpforth;
        private CTickerPlantDateTimePicker m_TPDateTimeExcelDumpthird;
        private CTickerPlantDateTimePicker m_TPDateTimeExcelDumpsecond;
        /// <summary>
        /// Three further labels, numbered 9 to 11, completing the generically named labels on the
        /// form.
        /// </summary>
        private CTickerPlantLabel cLorvaDexLabel9;
        private CTickerPlantLabel cLorvaDexLabel11;
        private CTickerPlantLabel cLorvaDexLabel10;
        #endregion
    }
}
