using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;

using TickerPlant_Common;
using TickerPlant_MCX_SE;
using TickerPlant_MCX;
using TickerPlant_TPContributors;
using TickerPlant_UI;
using FennoRel;

namespace TickerPlant_QueryModule
{
    public partial class FrmStrategyOptimizer : frmUIBaseAsync
    {
        const int m_nDurationMonthLimit = 6;
        const int m_nDurationLimit = 10;

        /// <summary>
        /// The default number of result rows used when no other count is given.
        /// </summary>
        private const int DEFAULT_NO_OF_RECORDS = 500;
        /// <summary>
        /// These literals are display and lookup text. If they are matched against combo box items
        /// or other strings, the two sides must stay identical, including case.
        /// </summary>
        private const string CURRENTDAY_STRING = "Current Day";
        private const string PREVIOUSDAY_STRING = "Previous Day";
        /// <summary>
        /// The interval names are upper case. A comparison against mixed-case text would fail
        /// unless it ignores case.
        /// </summary>
        private const string DAILY_STRING = "DAILY";
        private const string WEEKLY_STRING = "WEEKLY";
        private const string MONTHLY_STRING = "MONTHLY";
        private const string MINUTES_STRING = "MINUTES";
        
        /// <summary>
        /// Shown to the user when the minutes box is left empty. It goes with the MINUTES interval
        /// choice.
        /// </summary>
        private const string MINUTES_TEXTBOX_BLANK_STRING = "Please enter Duration value";
        /// <summary>
        /// The text promises a range of 1 to 60. Any check on the minutes value should keep the
        /// same bounds, or this message will mislead.
        /// </summary>
        private const string MINUTES_TEXTBOX_VALUE_RANGE_BETWEEN = "Please enter Duration value between 1 to 60";

        #region Variable Declarations
        public string m_strFolderPath;
        private ToolStripMenuItem m_ToolStripMenuItemPrint;
        private ToolStripMenuItem m_ToolStripMenuItemPrintPreview;
        private ToolStripMenuItem m_ToolStripMenuItemScrollBars;
        private ToolStripMenuItem m_ToolStripMenuItemScrollBarNone;
        private ToolStripMenuItem m_ToolStripMenuItemScrollBarHorizontal;
        private ToolStripMenuItem m_ToolStripMenuItemScrollBarVertical;
        private ToolStripMenuItem m_ToolStripMenuItemScrollBarBoth;
        private ToolStripMenuItem m_ToolStripMenuItemVisualSettings;
        private ToolStripMenuItem m_ToolStripMenuItemShowHide;
        private ToolStripMenuItem m_ToolStripMenuItemHeader;
        private ToolStripMenuItem m_ToolStripMenuItemTitle;
        private ToolStripMenuItem m_ToolStripMenuItemFloat;
        private ToolStripMenuItem m_ToolStripMenuItemLabel;
        private ToolStripMenuItem m_ToolStripMenuItemExportExcel;
        private ContextMenuStrip m_ContextMenuStrip;

        /// <summary>
        /// Created on demand. It is null until the builder is first opened.
        /// </summary>
        private CFrmStrategyBuilder m_objFrmStrategyBuilder = null;
        /// <summary>
        /// Null until the condition names are loaded. Code that fills the rule combo boxes must not
        /// run before then.
        /// </summary>
        private DataSet m_DataSetConditionNames = null;
        private Panel m_PanelLabel;
        private Panel m_panelBody;
        private Panel m_panelGrid;
        private Panel m_panelHeader;
        /// <summary>
        /// Null until loaded. It supplies the choices for the constant combo boxes.
        /// </summary>
        private DataTable m_ConstantNames = null;

        private CTickerPlantButton m_ButtonLinkUnlink;
        private Button m_BtnApply;
        private Button m_BtnZoomOut;
        private Button m_BtnZoomIn;
        private DateTimePicker m_ToDateTimePicker;
        private CTickerPlantLabel cTickerPlantLabel22;
        private DateTimePicker m_FromDateTimePicker;
        private CTickerPlantLabel cTickerPlantLabel21;
        private CTickerPlantComboBox m_TPComboBoxDuration;
        private CLorvaDexTextBoxNumeric m_MinuteTextBox;
        private CTickerPlantLabel cTickerPlantLabel19;
        private GroupBox m_grpBoxLongSetting;
        private CTickerPlantComboBox m_ParameterExitComboBox;
        private CTickerPlantComboBox m_LongExitComboBox;
        private CTickerPlantLabel cTickerPlantLabel8;
        private CTickerPlantComboBox m_ParameterEnterComboBox;
        private CTickerPlantComboBox m_StrategyEnterComboBox;
        private CTickerPlantLabel cTickerPlantLabelEnterLong;
        private TickerPlantPagingDataGridView m_PagingDataGridView;
        private GroupBox m_grpBoxShortSetting;
        private CTickerPlantComboBox m_ParameterShortExitComboBox;
        private CTickerPlantComboBox m_ShortExitComboBox;
        private CTickerPlantLabel cTickerPlantLabel13;
        private CTickerPlantLabel cTickerPlantLabel14;
        private CTickerPlantComboBox m_ParameterShortEnterComboBox;
        private CTickerPlantComboBox m_ShortEnterComboBox;
        private CTickerPlantLabel cTickerPlantLabel16;
        private CTickerPlantLabel cTickerPlantLabel17;
        private TextBox m_TextBoxLabel;
        private CheckBox m_chkSlipPer;
        private CheckBox m_chkStopLoss;
        private CheckBox m_chkTrailingStopLoss;
        private Button m_BtnBuilder;
        private GroupBox groupBox1;
        private CTickerPlantLabel cTickerPlantLabel18;
        private CLorvaDexTextBoxDecimal m_txtStepsEnLngC1;
        private CTickerPlantLabel cTickerPlantLabel23;
        private CLorvaDexTextBoxNumeric m_txtMaxEnLngC1;
        private CTickerPlantLabel cTickerPlantLabel25;
        private CLorvaDexTextBoxNumeric m_txtMinEnLngC1;
        private CTickerPlantLabel cTickerPlantLabel27;
        private CLorvaDexTextBoxDecimal m_txtStepsEnLngC2;
        private CTickerPlantLabel cTickerPlantLabel28;
        private CLorvaDexTextBoxNumeric m_txtMaxEnLngC2;
        private CTickerPlantLabel cTickerPlantLabel29;
        private CLorvaDexTextBoxNumeric m_txtMinEnLngC2;
        private CTickerPlantLabel cTickerPlantLabel3;
        private CTickerPlantLabel cTickerPlantLabel2;
        private ComboBox m_Const1ComboBox;
        private ComboBox m_Const2ComboBox;
        private CheckBox m_chkTargetProfit;
        private CheckBox m_chkShortSetting;
        private CheckBox m_chkLongSetting;
        private Label lblMinSlipRate;
        private CLorvaDexTextBoxDecimal m_txtTargetProfit;
        private CLorvaDexTextBoxDecimal m_txtSlipPer;
        private CLorvaDexTextBoxDecimal m_txtTrailingStopLoss;
        private CLorvaDexTextBoxDecimal m_txtStopLoss;
        private CLorvaDexTextBoxDecimal m_txtMinSlipRate;
        private CheckBox m_chkNoActivity;
        private CLorvaDexTextBoxNumeric m_txtNoActivity;
        private Label m_lblShort;
        private Label m_lblLong;
        private CTickerPlantLabel m_lblMinProfit;
        private CLorvaDexTextBoxDecimal m_txtMinProfit;
        private Label m_lblDateTime;
        private ToolStripMenuItem m_ToolStripMenuItemSelectField;
        private ToolStripMenuItem m_toolstrimMenuItemAlwaysOnTop;
        private GroupBox grpAdditionalSettings;
        private GroupBox grpType;
        #endregion

        #region Delegate Declarations
        /// <summary>
        /// This field is typed by the delegate declared on the next line. C# allows a member to use
        /// a type declared later in the same class, so these two lines can be reordered freely. The
        /// field stays null until a handler is assigned, so it must be checked before invoking.
        /// </summary>
        // These delegates (and the fields typed by them, which nothing uses) repeat those of FrmStrategyOptimizer.DelegatesAndValidation.cs in another form, on types
        // no part holds (CStrategyOptimizer, CallbackSetRowData, CFeedDictionary); the .9 forms are the ones 046 and the events fit.
#if OPTIMIZER_DELEGATES_REPEATED
        m_DelProcessStrategyOptimizerOnDragDrop m_delProcessStrategyOptimizerOnDragDrop;
        public delegate void m_DelProcessStrategyOptimizerOnDragDrop(string strDelToken, CStrategyOptimizer objStrategyOptimizer);

        public delegate void DelegateOpenExcelTickWatch(CCommonFeedDataInfo objFeedInfo, CallbackSetRowData obj);
        DelegateOpenExcelTickWatch m_delOpenExcelTickWatch;
        private delegate void SendEventBCastRequest(CCommonFeedDataInfo objFeedInfo, CallbackSetRowData del);
        SendEventBCastRequest m_delSendEventBCastRequest;
        private delegate void SendEventDelBCastRequest(CCommonFeedDataInfo objFeedInfo, CallbackSetRowData del);
        SendEventDelBCastRequest m_delSendEventDelBCastRequest;
        private delegate CFeedDictionary GetSymbolDetailFromKey(String strFeedKey);
        GetSymbolDetailFromKey m_delGetSymbolDetailFromKey;
        private delegate void GetEventBCastRequest(CCommonFeedDataInfo objFeedInfo, ref ArrayList aryDataRequest);
        GetEventBCastRequest m_delGetEventBCastRequest;

        private delegate string[] m_objGetExpiryDates();
        m_objGetExpiryDates m_delGetExpiryDates;
        private delegate string[] m_objGetSortedExpiryDates();
        m_objGetSortedExpiryDates m_delGetSortedExpiryDates;
        private delegate string[] m_objGetArrExpiryDates(string strDateList);
        m_objGetArrExpiryDates m_delGetArrExpiryDates;
        private delegate string m_objGetCSVString();
        m_objGetCSVString m_delGetCSVString;

        private delegate string m_objGetChartTitle();
        m_objGetChartTitle m_delGetChartTitle;
#endif
        #endregion

        #region class members

        /// <summary>
        /// Created when the form is constructed, so it is never null. Code that fills it for a new
        /// request may need to reset values left over from the previous one.
        /// </summary>
        tagInfoFeedRequestStructure m_stRequestStructure = new tagInfoFeedRequestStructure();

        CFrmUISelectFields m_objFrmUISelectFields = null;
        DataTable m_objDataTable;
        /// <summary>
        /// Holds the last feed selection. It is null until the first one is made, so readers must
        /// handle null.
        /// </summary>
        CCommonFeedDataInfo m_objPrevCommonFeedDataInfo = null;
        /// <summary>
        /// The start and end of the chosen date range, kept as doubles rather than DateTime values.
        /// Both must be set in the same units before they are compared.
        /// </summary>
        double m_nFromDate;
        double m_nToDate;
        /// <summary>
        /// This Delegate holding Form the Candle Data to Graph.
        /// </summary>
        // delegate m_objFormCandle: declared once, in FrmStrategyOptimizer.DelegatesAndValidation.cs (the void form that TickerPlant_QueryModule/FrmStrategyOptimizer.OptimizationRequestAndFormCandle.cs FormCandle fits); this piece repeated it in another form
#if OPTIMIZER_DELEGATES_REPEATED
        private delegate DataTable m_objFormCandle();
#endif
        /// <summary>
        /// Null until a candle-building method is assigned. Invoking it before then throws a
        /// NullReferenceException.
        /// </summary>
        m_objFormCandle m_objDel = null;


        private DataView m_objDataView;

        /// <summary>
        /// These fields Holding the value to do Drag&drop instacall.
        /// </summary>
        int m_nApplySegmentId, m_nApplyInstrumentType, m_nApplyMsgType;
        /// <summary>
        /// The key paired with the segment, instrument type and message type above it.
        /// </summary>
        string m_strApplyKey;


        private DataTable m_objCandles;
        private DataRow m_objDatarow;
        private DataView l_objDataview;
        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit Dispose call. On the finalizer
            // path (disposing false), other managed objects may already be finalized, so they are
            // left untouched.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // This always runs, even when there are no components, so the base form can free its
            // window handle and its own resources.
            base.Dispose(disposing);
        }

    }
}
