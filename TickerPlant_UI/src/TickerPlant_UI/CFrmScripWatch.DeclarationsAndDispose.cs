using FennoRel;
using TickerPlant_Global;
using System.Windows.Forms;
using System.Data;
using TickerPlant_Common;
using TickerPlant_TPContributors;
using System.ComponentModel;
using System.Data.SqlClient;
using TickerPlant_PRECIOUSMETAL;
using TickerPlant_MoneyMarket;
using TickerPlant_MutualFund;
namespace TickerPlant_UI
{
    /// <summary>
    /// Scrip Watch Back-Up
    /// </summary>
    public partial class CFrmScripWatch : frmUIBaseAsync, IGeneralUIWindow
    {
        #region CONSTANTS
     
        //Hot Fix: For default number of records on screen scrip watch.
        private const int   DEFAULT_NO_OF_RECORDS = 500;
        //Period ComboBox Constant
        private const string CURRENTDAY_STRING = "Current Day";
        /// <summary>
        /// The period strings are the values shown in the period combo box. Code that compares the
        /// selected item against them matches on exact text, so renaming or recasing one changes
        /// which branch is taken.
        /// </summary>
        private const string PREVIOUSDAY_STRING = "Previous Day";
        private const string DAILY_STRING = "DAILY";
        private const string WEEKLY_STRING = "WEEKLY";
        private const string MONTHLY_STRING = "MONTHLY";
        /// <summary>
        /// MINUTES is the period for which the Duration value applies.
        /// </summary>
        private const string MINUTES_STRING = "MINUTES";
        //Duration textbox constants
        private const string MINUTES_TEXTBOX_BLANK_STRING = "Please enter Duration value";
        /// <summary>
        /// The text names the accepted Duration range, so any change to those bounds must be made
        /// to this message as well, or the user is told a range that is no longer enforced.
        /// </summary>
        private const string MINUTES_TEXTBOX_VALUE_RANGE_BETWEEN = "Please enter Duration value between 1 to 60";
        #endregion

        #region VARIABLE DECLARATION
        private DelegateOpenExcelTickWatch m_delOpenExcelTickWatch;
        #endregion

        #region DELEGATE DECLARATION
        /// <summary>
        /// The broadcast request and removal delegates are used to subscribe this window to online
        /// updates and to unsubscribe it again.
        /// </summary>
        private SendEventBCastRequest m_delSendEventBCastRequest;
        private SendEventDelBCastRequest m_delSendEventDelBCastRequest;
        private GetSymbolDetailFromKey m_delGetSymbolDetailFromKey;
        private GetEventBCastRequest m_delGetEventBCastRequest;
        private m_objGetExpiryDates m_delGetExpiryDates;
        private m_objGetSortedExpiryDates m_delGetSortedExpiryDates;
        private m_objGetArrExpiryDates m_delGetArrExpiryDates;
        private m_objGetCSVString m_delGetCSVString;
        private m_objGetChartTitle m_delGetChartTitle;
        #endregion
        #region PRIVATE VARIABLES
        /// <summary>
        /// Holds the request parameters sent for the history data shown in the grid.
        /// </summary>
        private tagInfoFeedRequestStructure m_stRequestStructure;
        public int m_nContractInfo;
        /// <summary>
        /// C# is case-sensitive, so this is a separate field from m_nSegmentId declared below. Each
        /// holds its own value, and setting one does not update the other.
        /// </summary>
        private int m_nSegmentID;
        private System.ComponentModel.IContainer components;
        private FennoRel.DataGridViewControl m_dgvGridView;
        // repeats m_PanelHeader of TickerPlant_UI/CFrmScripWatch.DelegatesFilterAndApply.cs: private System.Windows.Forms.Panel m_PanelHeader;
        private System.Windows.Forms.Panel m_PanelDataGrid;
        private ContextMenuStrip m_ContextMenuStrip;
        private ToolStripMenuItem m_ToolStripMenuItemPrintPreview;
        private ToolStripMenuItem m_ToolStripMenuItemPint;
        private ToolStripMenuItem m_ToolStripMenuItemVisualSettings;
        private ToolStripMenuItem m_ToolStripMenuItemExportExcel;
        private ToolStripMenuItem m_ToolStripMenuItemSelectField;
        private ToolStripMenuItem m_ToolStripMenuItemSaveColumnProfile;
        private CFrmUISelectFields m_objFrmUISelectFields;
        private Button m_btnZoomOut;
        private Button m_btnZoomIn;
        private ToolStripMenuItem m_ToolStripMenuItemScrollBars;
        private ToolStripMenuItem m_ToolStripMenuItemScrollBarNone;
        private ToolStripMenuItem m_ToolStripMenuItemScrollBarHorizontal;
        private ToolStripMenuItem m_ToolStripMenuItemScrollBarVertical;
        private ToolStripMenuItem m_ToolStripMenuItemScrollBarBoth;
        private Panel m_PanelLabel;
        private TextBox m_TxtBoxLabel;
        private double l_nPreviousTickVolume1;
        private double l_PrvCummLTP1;
        private int m_nCurrentFont;
        private int m_nSelectedRowIndex;
        /// <summary>
        /// Backing table for the grid, which is why its columns follow the selected field profile
        /// rather than a fixed layout.
        /// </summary>
        private System.Data.DataTable m_objDataTable;
        /// <summary>
        /// Distinct from m_nSegmentID above despite differing only in letter case.
        /// </summary>
        // repeats m_nSegmentId of TickerPlant_UI/CFrmScripWatch.DelegatesFilterAndApply.cs: private int m_nSegmentId;
        // repeats m_nInstrumentType of TickerPlant_UI/CFrmScripWatch.DelegatesFilterAndApply.cs: private int m_nInstrumentType;
        // repeats m_nMsgType of TickerPlant_UI/CFrmScripWatch.DelegatesFilterAndApply.cs: private int m_nMsgType;
        private Panel m_PanelBody;
        private CCommonFeedDataInfo m_objPrevCommonFeedDataInfo;
        private ToolStripMenuItem m_ToolStripMenuItemExportToMarketWatch;
        private ToolStripMenuItem m_ToolStripMenuItemChart;
        private ToolStripMenuItem m_ToolStripMenuItemGetQuote;
        private ToolStripMenuItem m_ToolStripMenuItemTimeAndSales;
        private ToolStripMenuItem m_ToolStripMenuItemShowHide;
        private ToolStripMenuItem m_ToolStripMenuItemHeader;
        private ToolStripMenuItem m_ToolStripMenuItemTitle;
        private ToolStripMenuItem m_ToolStripMenuItemFloat;
        private ToolStripMenuItem m_ToolStripMenuItemLabel;
        private ToolStripMenuItem m_ToolStripMenuItemWindowOption;
        private ToolStripMenuItem m_ToolStripMenuItemClose;
        private Button m_btnRefresh;
        private ToolStripMenuItem m_ToolStripMenuItemMinimize;
        private ToolStripMenuItem m_ToolStripMenuItemMaximize;
        private ToolStripMenuItem m_ToolStripMenuItemRestore;
        private ToolStripMenuItem m_ToolStripMenuItemManageObject;
        private ToolStripMenuItem m_ToolStripMenuItemCopyObject;
        private ToolStripMenuItem m_ToolStripMenuItemCutObject;
        private Panel m_panelFooter;
        private GroupBox groupBox2;
        private CTickerPlantButton m_BtnLastPosition;
        private TextBox m_TxtBoxCounter;
        private CTickerPlantButton m_BtnFirstPosition;
        private CTickerPlantButton m_BtnPrevious;
        private CTickerPlantButton m_BtnNext;
        private GroupBox m_GroupBoxExcel;
        private Label m_LabelDays;
        private CLorvaDexTextBoxNumeric m_TPTextBoxNoOfRecords;
        private Label m_LabelNoOfRecords;
        private CheckBox m_CheckBoxIsOnline;
        // repeats m_ComboBoxDays of TickerPlant_UI/CFrmScripWatch.DelegatesFilterAndApply.cs: private CTickerPlantComboBox m_ComboBoxDays;
        private bool m_bIsRunningWebServiceReq;
        /// <summary>
        /// Paging state. The current page is expected to stay between the first and the last page,
        /// both inclusive, for the first, previous, next and last buttons to be consistent.
        /// </summary>
        private int m_nTotalPageCount;
        private int m_nCurrentPage;
        private bool m_bIsOnlineCheckBoxChecked;
        private int m_nColumnIndex;
        private int m_nRowIndex;
        private int m_nCurrentOI;
        private ToolStripMenuItem m_toolstrimMenuItemAlwaysOnTop;
        private int m_nFormType;
        private CTickerPlantDateTimePicker m_TPDateTimePickerToDate;
        private Label m_LabelTo;
        private CTickerPlantDateTimePicker m_TPDateTimePickerFromDate;
        private Label m_labelStartDate;
        private CLorvaDexTextBoxNumeric m_TPTextBoxDuration;
        private CTickerPlantComboBox m_TPComboBoxDuration;
        private Label m_labelDuration;
        // repeats m_BtnMultipleSource of TickerPlant_UI/CFrmScripWatch.DelegatesFilterAndApply.cs: private Button m_BtnMultipleSource;
        // repeats m_RadioBtnContractData of TickerPlant_UI/CFrmScripWatch.DelegatesFilterAndApply.cs: private CTickerPlantRadioButton m_RadioBtnContractData;
        // repeats m_RadioBtnContinuousData of TickerPlant_UI/CFrmScripWatch.DelegatesFilterAndApply.cs: private CTickerPlantRadioButton m_RadioBtnContinuousData;
        private int m_nDurationValue;
        // repeats m_BtnApply of TickerPlant_UI/CFrmScripWatch.DelegatesFilterAndApply.cs: private Button m_BtnApply;
        // repeats m_TPDateTimePickerFilterFromDate of TickerPlant_UI/CFrmScripWatch.DelegatesFilterAndApply.cs: private FennoRel.CTickerPlantDateTimePicker m_TPDateTimePickerFilterFromDate;
        // repeats m_labelFilterStartDate of TickerPlant_UI/CFrmScripWatch.DelegatesFilterAndApply.cs: private Label m_labelFilterStartDate;
        // repeats m_CheckBoxFilter of TickerPlant_UI/CFrmScripWatch.DelegatesFilterAndApply.cs: private CheckBox m_CheckBoxFilter;
        /// <summary>
        /// Tracks whether the date filter area is currently collapsed, so that toggling the filter
        /// check box can restore the previous layout.
        /// </summary>
        // repeats m_bIsFilterCollapsed of TickerPlant_UI/CFrmScripWatch.DelegatesFilterAndApply.cs: private bool m_bIsFilterCollapsed;
        // repeats m_TPDateTimePickerFilterToDate of TickerPlant_UI/CFrmScripWatch.DelegatesFilterAndApply.cs: private CTickerPlantDateTimePicker m_TPDateTimePickerFilterToDate;
        // repeats m_LabelFilterTo of TickerPlant_UI/CFrmScripWatch.DelegatesFilterAndApply.cs: private Label m_LabelFilterTo;
        // repeats m_TPCheckBoxGridFilter of TickerPlant_UI/CFrmScripWatch.DelegatesFilterAndApply.cs: private CheckBox m_TPCheckBoxGridFilter;
        // repeats m_ChkGridFilter of TickerPlant_UI/CFrmScripWatch.DelegatesFilterAndApply.cs: private bool m_ChkGridFilter;
        // repeats m_ChkExcelFilter of TickerPlant_UI/CFrmScripWatch.DelegatesFilterAndApply.cs: private bool m_ChkExcelFilter;
        
        //For labels to appear which days filter options are applied
        private Label m_lblApplyTo;
        #endregion




        #region PROTECTED DISPOSE FUNCTION - To Free all resouces and also resources taken by derived class
        /// <summary>
        /// This runs both from an explicit Dispose or Close call (disposing true) and from the
        /// finalizer (disposing false). Managed clean-up added here belongs inside the disposing
        /// branch.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The components container is null when the designer placed no components on the form.
            // It is disposed only when disposing is true, because on the finalizer path the
            // managed objects it holds may already have been collected.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Always reached, whether or not components exists and whether disposing is true or
            // false, so the base form still releases its own window handle and resources.
            base.Dispose(disposing);
        }
        #endregion
    }
}
