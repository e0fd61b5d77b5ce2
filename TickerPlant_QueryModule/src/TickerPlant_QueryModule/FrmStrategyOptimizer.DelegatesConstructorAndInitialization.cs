using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using TickerPlant_Common ;
using TickerPlant_UI;
using FennoRel;
using TickerPlant_QueryModule.Indicators;
using System.Collections;
using TickerPlant_QueryModule;

namespace TickerPlant_QueryModule
{
    /// <summary>
    /// StrategyOptimizer class inherit from Form
    /// base class is frmUIBaseAsync
    /// In this class for calculating Strategy Optimizer 
    /// all the methods are defined  
    /// </summary>
    public partial class FrmStrategyOptimizer : frmUIBaseAsync
    {

        #region EVENTS

        // delegate m_DelProcessStrategyOptimizerOnDragDrop: declared once, in TickerPlant_QueryModule/FrmStrategyOptimizer.DelegatesAndValidation.cs (the form 046 fits); this piece repeated it in another form
#if OPTIMIZER_DELEGATES_REPEATED
        public delegate void m_DelProcessStrategyOptimizerOnDragDrop(DragEventArgs e, TickerDrapDropClass f_objTickerDrapDropClass);
#endif
        public event m_DelProcessStrategyOptimizerOnDragDrop m_EvntProcessStrategyOptimizerOnDragDrop;

        //Event for opening tick watch for a key
        // delegate DelegateOpenExcelTickWatch: declared once, in TickerPlant_QueryModule/FrmStrategyOptimizer.DelegatesAndValidation.cs (the form 046 fits); this piece repeated it in another form
#if OPTIMIZER_DELEGATES_REPEATED
        public delegate void DelegateOpenExcelTickWatch(string strKey);
#endif
        public event DelegateOpenExcelTickWatch m_objDelegateOpenExcelTickWatch;

        //Event for seding backcast request
        // delegate SendEventBCastRequest: declared once, in TickerPlant_QueryModule/FrmStrategyOptimizer.DelegatesAndValidation.cs (the form 046 fits); this piece repeated it in another form
#if OPTIMIZER_DELEGATES_REPEATED
        public delegate void SendEventBCastRequest(object f_objRequestStructure, FormType f_enumFormType);
#endif
        public event SendEventBCastRequest SendEventBCastRequestEvnt;

        // Event for seding delete backcast request
        // delegate SendEventDelBCastRequest: declared once, in TickerPlant_QueryModule/FrmStrategyOptimizer.DelegatesAndValidation.cs (the form 046 fits); this piece repeated it in another form
#if OPTIMIZER_DELEGATES_REPEATED
        public delegate void SendEventDelBCastRequest(string f_strKeyID, int formType);
#endif
        public event SendEventDelBCastRequest SendEventDelBCastRequestEvnt;

        //Event for gettting symbol detail on key
        // delegate GetSymbolDetailFromKey: declared once, in TickerPlant_QueryModule/FrmStrategyOptimizer.DelegatesAndValidation.cs (the form 046 fits); this piece repeated it in another form
#if OPTIMIZER_DELEGATES_REPEATED
        public delegate void GetSymbolDetailFromKey(string key, out DataSet f_objDs);
#endif
        public event GetSymbolDetailFromKey GetEventSymbolDetailFromKey;

        //Event for gettting symbol details from BLL
        // delegate GetEventBCastRequest: declared once, in TickerPlant_QueryModule/FrmStrategyOptimizer.DelegatesAndValidation.cs (the form 046 fits); this piece repeated it in another form
#if OPTIMIZER_DELEGATES_REPEATED
        public delegate void GetEventBCastRequest(string f_strKeyID, int nRecordCount, TickerPlant_Common.CUpdateInfo f_objUpdateInfo, int nEndDate, int nFromTime, int nToTime, int nDayType, FormType f_enumFormType, int nDataPrecision);
#endif
        public event GetEventBCastRequest GetEventBCastRequestEvnt;

        // delegate m_objGetExpiryDates: declared once, in TickerPlant_QueryModule/FrmStrategyOptimizer.DelegatesAndValidation.cs (the form 046 fits); this piece repeated it in another form
#if OPTIMIZER_DELEGATES_REPEATED
        public delegate Dictionary<string, DateTime> m_objGetExpiryDates(string f_strSymbolAndInstrumentType);
#endif
        public event m_objGetExpiryDates m_objEventGetExpiryDates;

        // delegate m_objGetSortedExpiryDates: declared once, in TickerPlant_QueryModule/FrmStrategyOptimizer.DelegatesAndValidation.cs (the form 046 fits); this piece repeated it in another form
#if OPTIMIZER_DELEGATES_REPEATED
        public delegate List<string> m_objGetSortedExpiryDates(string strInstType, string f_ddmmmyy, Boolean f_bIsWS);
#endif
        public event m_objGetSortedExpiryDates m_objEventGetSortedExpiryDates;

        // delegate m_objGetArrExpiryDates: declared once, in TickerPlant_QueryModule/FrmStrategyOptimizer.DelegatesAndValidation.cs (the form 046 fits); this piece repeated it in another form
#if OPTIMIZER_DELEGATES_REPEATED
        public delegate string[] m_objGetArrExpiryDates(string f_strUnderlyingSymbol, string f_strinstrumentType);
#endif
        public event m_objGetArrExpiryDates m_objEventGetArrExpiryDates;

        // delegate m_objGetCSVString: declared once, in TickerPlant_QueryModule/FrmStrategyOptimizer.DelegatesAndValidation.cs (the form 046 fits); this piece repeated it in another form
#if OPTIMIZER_DELEGATES_REPEATED
        public delegate string m_objGetCSVString(string f_Filepath, int nMsg);
#endif
        public event m_objGetCSVString m_objEventGetCSVString;

        // delegate m_objGetChartTitle: declared once, in TickerPlant_QueryModule/FrmStrategyOptimizer.DelegatesAndValidation.cs (the form 046 fits); this piece repeated it in another form
#if OPTIMIZER_DELEGATES_REPEATED
        public delegate string m_objGetChartTitle(string f_Formulaname);
#endif
        public event m_objGetChartTitle m_objEventGetChartTitle;

        public string m_strFileNameQueryIndicator = "";
        public string m_strFileNamePeriodX = "";
        public string m_strFileNamePeriodY = "";
        public string m_strFileNameInputX = "";
        public string m_strFileNameInputY = "";
        public string m_strFileNameStudyTypeX = "";
        public string m_strFileNameStudyTypeY = "";
        public string m_strFileNameMovAvgX = "";
        public string m_strFileNameMovAvgY = "";
        public string m_strFileNameDataFreq = "";
        public string m_strFileNameCondition = "";
        public string m_strFileNamePercentageZ = "";
        public string m_strFileNamePercentageZ2 = "";
        public string m_strFileNamePercentageN2 = "";
        public string m_strFileNameFieldType1 = "";
        public string m_strFileNameApplyOn = "";
        public string m_strFileNameNoOfBars = "";
        public string m_strFileNameVolumePeriodX = "";
        public string m_strFileNameVolumePeriodY = "";
        public string m_strFileNameOIPeriodX = "";
        public string m_strFileNameOIPeriodY = "";
        public string m_strFileNameBolStdDev = "";
        public string m_strFileNameMACDShort = "";
        public string m_strFileNameMACDLong = "";
        public string m_strFileNameMACDSignal = "";
        public string m_strFileNamePeriod = "";
        public string m_strFileNameFieldType = "";
        public string m_strFileNameMinAcc = "";
        public string m_strFileNameAccStep = "";
        public string m_strFileNameMaxAcc = "";
        public string m_strFileNameMultiplier = "";
        public string m_strFileNameRSIPeriod = "";
        public string m_strFileNameRSIOverBought = "";
        public string m_strFileNameRSIOverSold = "";
        public string m_strFileNameRSIValue = "";
        public string m_strFileNameROCPeriod = "";
        public string m_strFileNameROCValue = "";
        public string m_strFileNameROCFieldType = "";
        public string m_strFileNameCCIPeriod = "";
        public string m_strFileNameCCIOverBought = "";
        public string m_strFileNameCCIOverSold = "";
        public string m_strFileNameCCIValue = "";
        public string m_strFileNameTRIXPeriod = "";
        public string m_strFileNameTRIXValue = "";
        public string m_strFileNameTRIXFieldType = "";
        public string m_strFileNameStochasticPeriod = "";
        public string m_strFileNameStochasticSmoothPeriod = "";
        public string m_strFileNameStochasticOverBought = "";
        public string m_strFileNameStochasticOverSold = "";
        public string m_strFileNameKeltnerFactor = "";
        public string m_strFileNameADXPeriod = "";
        public string m_strFileNameADXValue = "";
        public string m_strFileNameWilliamsPeriod = "";
        public string m_strFileNameWilliamsOverBought = "";
        public string m_strFileNameWilliamsOverSold = "";
        public string m_strFileNameWilliamsValue = "";
        public string m_strFileNamePivotPointFieldType = "";
        public string m_strFileNameFormulaType = "";
        public string m_strFileNameSwingFieldType = "";
        public string m_strFileNameSwingPercent = "";
        public string m_strFileNameMinValue = "";
        public string m_strFileNameMaxValue = "";
        public string m_strFileNameAlligatorTypeX = "";
        public string m_strFileNameAlligatorTypeY = "";

        public bool m_bIsLong = false;
        public bool m_bIsShort = false;
        public string m_strEnterLongStrategy = "";
        public string m_strExitLongStrategy = "";
        private bool m_bIsStrategyTrackerAllowed = true;
        private bool m_bIsStrategyReportAllowed = true;

        public string m_strTitle = "";
        public string m_strStrategyEnterLong = "";
        public string m_strStrategyExitLong = "";
        public string m_strSlipPercent = "";
        public string m_strMinSlipRate = "";
        public string m_strTargetProfitPercent = "";
        public string m_strStopLossPercent = "";
        public string m_strTrailingStopLossPercent = "";
        public string m_strMinProfitPercent = "";
        public string m_strNoActivityBar = "";
        public bool m_bIsTraillingStopLossChecked = false;
        public string m_strCondition = "";
        public string m_strCondition2 = "";


        public string m_strConditionForWorkspace = "";
        public string m_strCondition2ForWorkspace = "";

        public string m_strConst1Min = "";
        public string m_strConst1Max = "";
        public string m_strConst1Steps = "";
        public string m_strConst2Min = "";
        public string m_strConst2Max = "";
        public string m_strConst2Steps = "";
        public string m_strConst1 = "";
        public string m_strConst2 = "";

        public string m_strConst1ForWorkspace = "";
        public string m_strConst2ForWorkspace = "";

        public string m_strFormName = "FrmStrategyOptimizer";
        #endregion

        #region GLOBAL VARIABLE
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// To store contract information after deciding open mode
        /// </summary>
        public int m_nContractInfo = 0;

        /// <summary>
        /// To store segment id for current symbol
        /// </summary>
        private int m_nSegmentID = 0;

        /// <summary>
        /// To Store Caluclated Data
        /// </summary>
        private DataSet m_objDataSet = new DataSet();

        /// <summary>
        /// To store keys for online tick watch
        /// </summary>
        private ArrayList m_objKeyArrayList = new ArrayList();

        /// <summary>
        /// to store current font index for updating tick
        /// </summary>
        private int m_nCurrentFont = 0;

        /// <summary>
        /// String to maintain the last updated time
        /// </summary>
        private string m_strLastUpdateTime = "";

        /// <summary>
        /// To Store the selected row index for preserve selection after updation
        /// </summary>
        private int m_nSelectedRowIndex = 0;

        /// <summary>
        /// To Store the last update time of the tick watch record
        /// </summary>
        private long m_nLastUpdateTime = -1;

        /// <summary>
        /// To Store the segment id
        /// </summary>
        private int m_nSegmentId = 0;

        /// <summary>
        /// To Store the instrument type
        /// </summary>
        private int m_nInstrumentType = 0;


        /// <summary>
        /// To Store the KeyInfo of Symbol
        /// </summary>
        private string m_strActualKeyInfo = "";

        /// <summary>
        /// Gets or sets the KeyInfo of Symbol
        /// </summary>
        public string KeyInfo
        {
            get { return m_strActualKeyInfo; }
            set { m_strActualKeyInfo = value; }
        }

        /// <summary>
        /// To Store the KeyInfo of Symbol for comparison instrument
        /// </summary>
        private string m_strActualKeyInfoForCompare = "";

        /// <summary>
        /// To Store the Message type 
        /// </summary>
        private int m_nMsgType = 0;

        /// <summary>
        /// To Store the all the instrument keys of TickWatch in ArrayList
        /// </summary>
        private ArrayList m_objArrayListKeyCheck = new ArrayList();

        /// <summary>
        /// flag to store if running webservice is request called or not
        /// </summary>
        private bool m_bIsRunningWebServiceReq = false;

        private bool m_bIsOptimizationRunning = false;

        private int m_nTotalPageCount = 0;

        private int m_nCurrentPage = 0;

        private bool m_bIsOnlineCheckBoxChecked = false;

        private int m_TEXTBOXNOOFRECORDS = 500;

        private int m_NOOFDAYS = 500;

        private DateTime m_objReference = new DateTime(1980, 1, 1);

        #region MouseRelatedVariables
        /// <summary>
        /// To store the column index
        /// </summary>
        private int m_nColumnIndex = 0;

        /// <summary>
        /// To store the row index
        /// </summary>
        private int m_nRowIndex = 0;
        #endregion MouseRelatedVariables

        private bool m_bAlwaysOnTopStatusFlag = true;

        private int m_nCurrentOI = 0;

        private int m_nFormType = 0;

        /// <summary>
        /// To Store the Form Title
        /// </summary>
        private string m_strFormTitle = "";

        public string m_strDurationString = "";

        private int m_nDurationValue = 0;

        private string m_strStartTime = "000000";
        private string m_strEndTime = "000000";

        private DateTime m_dtPreDayDateTime = new DateTime();
        private int l_nMinute = 1;


        private TickerPlant_QueryModule.Indicators.Factory m_objIndicatorFactory = new TickerPlant_QueryModule.Indicators.Factory();


        /// <summary>
        /// To Store Column Name for sorting
        /// </summary>
        private string m_strSortColName = "";

        private int m_nClickCount = 0;

        private int m_nCondtionSubType = 0;

        private string m_strCondtionSubType = "";

        private Dictionary<string, List<string>> m_objConstantCondMapping = new Dictionary<string, List<string>>();
        public Dictionary<string, string> m_objDependantIndicators = new Dictionary<string, string>();

        private bool m_bIsBuilder = false;

        #region Tooltip variables

        private ToolTip m_objToolTip = new ToolTip();

        #endregion

        #region Variable Defined For Exe Enhancement
        private bool m_bIsStopLossTrailing = false;
        /// <summary>     
        ///calculation for stop loss,target profit,slip pecentage,
        ///min slip rate and other column which are related to condtion 1 also apply on it 
        /// </summary>     
        private double m_nStopLoss = 0;
        private double m_nTargetProfit = 0;
        private double m_nSlipPercentage = 0;
        private double m_nMinSlipRate = 0;
        /// <summary>     
        ///min slip rate and Trailing stop loss is applied on gridrow
        ///calculation for min profit , no activity days, Max Period,
        ///performance chart and report is build here 
        /// </summary>       
        private double m_ntrailingStopLoss = 0;
        private double m_nMinProfit = 0;
        private int m_nNoActivityBar = 0;
        private int m_nMaxPeriod = 0;
        #endregion

        /// <summary>
        /// To store calculated parameter while performing calculations
        /// </summary>
        private DataTable m_objCalculatedParameters = null;

        /// <summary>
        /// To store trade details
        /// </summary>
        private DataTable m_objTradeDetails = null;

        /// <summary>
        /// stop watch is added for method-PerformStrategyOptimizerComputation
        /// to check method-PerformStrategyOptimizerComputation
        /// execution time.
        /// </summary>
        private Stopwatch m_objWatch = new Stopwatch();

        /// <summary>
        /// stores the condition results
        /// </summary>
        List<ConditionResult> m_objConditions = new List<ConditionResult>();

        /// <summary>
        /// referece date value for candle with start time
        /// </summary>
        private DateTime m_objrefDateWithStartTime = new DateTime();

        /// <summary>
        /// reference date value when start time is not defined
        /// </summary>
        private DateTime m_objrefDate = new DateTime();

        /// <summary>
        /// to store candle data
        /// </summary>
        private ArrayList m_arrCandles = new ArrayList();

        /// <summary>
        /// initializes candle data struct
        /// </summary>
        private CandleData m_objCandleData = new CandleData();

        private DataTable m_objMovingAverage = null;

        private List<double> m_objMA7 = new List<double>(7);

        private int m_nMA7Count = 0;

        private double m_nMovAvg = 0;

        private double m_nStartValue = 0;

        private DataSet m_objMovAvgDataSet = new DataSet();

        #endregion GLOBAL VARIABLE

        #region CONSTRUCTORS

        /// <summary>
        /// intializing objects of FrmStrategyOptimizer class,which are created
        /// before initialize the grid functions.
        /// </summary>

        public FrmStrategyOptimizer()
        {
            InitializeComponent();
            ((Control)m_PagingDataGridView.m_dgvGridView).DragEnter += new DragEventHandler(this.m_PagingDataGridView_DragEnter);
            ((Control)m_PagingDataGridView.m_dgvGridView).DragDrop += new DragEventHandler(this.m_PagingDataGridView_DragDrop);

            (m_PagingDataGridView.m_dgvGridView).CellClick += m_dgvGridView_CellClick;

            AttachComboDropDownEvent();
            // Called with null arguments to apply the label menu item's current checked state
            // before the form is shown.
            m_ToolStripMenuItemLabel_CheckedChanged(null, null);
            m_objWindowTitleSize = base.Size;
            // Strategy files live in a per-user folder under the terminal startup path, so the
            // user id must be known by this point.
            m_strFolderPath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + m_strUserId + "\\Strategy";
            m_DataSetConditionNames = new DataSet();
            m_ConstantNames = new DataTable();
            // Binds the candle delegate to FormCandle.
            m_objDel = FormCandle;
        }

        #endregion CONSTRUCTORS

        #region  WINFORM RELATED EVENTS

        private void AttachComboDropDownEvent()
        {
            // Both parameter combos share one handler, which reads the combo from the sender, so
            // any combo wired here must be a CLorvaDexComboBox.
            this.m_ParameterEnterComboBox.DropDown += new EventHandler(this.CLorvadexComboBox_DropDown);
            this.m_ParameterExitComboBox.DropDown += new EventHandler(this.CLorvadexComboBox_DropDown);
        }

        private void CLorvadexComboBox_DropDown(object sender, System.EventArgs e)
        {
            try
            {
                CTickerPlantComboBox objComboBox = (CTickerPlantComboBox)sender;
                // The Graphics object comes from the combo box so measurements use its device
                // context and font.
                using (Graphics objGUI = objComboBox.CreateGraphics())
                {
                System.Drawing.Font objFont = objComboBox.Font;
                // The drop-down is never narrower than the combo box itself; it only widens when
                // an entry measures wider.
                objComboBox.DropDownWidth = objComboBox.Width;
                int nDropDownWidth = objComboBox.DropDownWidth;
                int nScrollBarWidth;
                // Every item is cast to String, so a non-string item throws and leaves the width
                // at whatever was set so far; the empty catch keeps the drop-down opening either
                // way.
                foreach (String s in objComboBox.Items)
                {
                    // MeasureString returns a float; truncating to int can leave the widest entry
                    // up to one pixel short.
                    nScrollBarWidth = (int)objGUI.MeasureString(s, objFont).Width;
                    // Keeps the running maximum, e.g. a 120 wide box with entries measuring 90 and
                    // 180 ends at 180.
                    nDropDownWidth = (nDropDownWidth < nScrollBarWidth) ? nScrollBarWidth : nDropDownWidth;
                    objComboBox.DropDownWidth = nDropDownWidth;
                }
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Called on form load
        /// Sets the form attributes to form controls.
        /// </summary>
        private void FrmStrategyOptimizer_Load(object sender, EventArgs e)
        {

            try
            {
                // The end date is set to the last second of today so that all of today's data
                // falls inside the range.
                m_ToDateTimePicker.Value = DateTime.Now.Date.Add(new TimeSpan(23, 59, 59));
                m_objWindowTitleSize = this.Size;
                // A workspace load applies its own attributes, so SetAttributes runs here only on
                // a plain open.
                if (!CheckWorkSpaceLoad)
                    this.SetAttributes();
                else
                {
                    // A maximised window from a workspace restores to the default size and
                    // location rather than the saved ones.
                    if (m_bMaximize == true)
                    {
                        m_objRestoreSize = m_objDefaultSize;
                        m_objLocation = m_objDefaultLocation;
                    }
                }
                // The button shows the action it will take: a linked window offers Unlink, an
                // unlinked one offers Link.
                if (IsLink == true)
                {
                    m_ButtonLinkUnlink.BackgroundImage = TickerPlant_QueryModule.Properties.Resources.Unlink;
                    m_ButtonLinkUnlink.BackgroundImageLayout = ImageLayout.Stretch;
                    m_objToolTip.SetToolTip(m_ButtonLinkUnlink, "Unlink");
                    // Only a linked window subscribes to link events.
                    base.AttachLinkEvent(this);
                }
                else
                {
                    m_ButtonLinkUnlink.BackgroundImage =TickerPlant_QueryModule.Properties.Resources.Link;
                    m_ButtonLinkUnlink.BackgroundImageLayout = ImageLayout.Stretch;
                    m_objToolTip.SetToolTip(m_ButtonLinkUnlink, "Link");
                }
                m_PagingDataGridView.m_dgvGridView.Show();
                // The strategy list is read after the grid is shown, so the names are loaded on
                // every open, workspace or not.
                ReadStrategyNames();

            }
            catch (Exception ex)
            {
                // Load errors are logged and swallowed, so the form still opens with whatever was
                // set before the failure.
                CErrorLog.WriteLog(m_strFormName, "FrmStrategyOptimizer_Load()", ex.Message, (short)EnumAlertType.Error_Alert);
            }
        }

        #endregion WINFORM RELATED EVENTS

        #region USER DEFINED FUNCTIONS

        #region  INITIALIZATION

        /// <summary>
        /// Called from workspace load and form load.
        /// It sets the attributes to form and controls.
        /// </summary>
        public void SetAttributes()
        {
            try
            {
                m_strFormTitle = "Strategy Optimizer";
                this.Tag = m_strFormTitle;
                this.Text = m_strFormTitle;
                // Column settings are read only once; a profile already set, for example from a
                // workspace, is kept.
                if (m_objColumnInfo == null)
                {
                    m_objColumnInfo = new CUIColumnInfo();
                    ReadWebUISettings(this.Name, ref m_objColumnInfo);
                }
                // Columns are rebuilt before grid properties are set so the properties apply to
                // the new columns.
                UpdateColumnProfileInGridView(m_objColumnInfo);
                SetGridProperties(m_PagingDataGridView.m_dgvGridView, true);
                this.ContextMenuStrip = m_ContextMenuStrip;
         

                //Added For Exe Enhancement
                if (VisualSettings != null)
                {
                    // With workspace visual settings present, the stored workspace copy is applied
                    // instead of reading fresh ones.
                    CVisualSettingStructure objVisualSettings = m_objVisualSettingWorkSpace;
                    SetVisualSetting(objVisualSettings);
                }
                else
                {
                    m_objVisualSetting = new CVisualSettingStructure();
                    ReadWebVisualSettings(this.Name, ref m_objVisualSetting);
                    // The freshly read settings become the workspace copy so a later workspace
                    // save stores them.
                    m_objVisualSettingWorkSpace = m_objVisualSetting;
                    SetVisualSetting(m_objVisualSetting);
                }

                this.ContextMenuStrip = m_ContextMenuStrip;
                FillDurationCombo();
                m_ToolStripMenuItemHeader.Checked = m_bIsHeaderVisible;
                m_ToolStripMenuItemTitle.Checked = m_bIsTitileVisible;
                m_ToolStripMenuItemFloat.Checked = m_bIsFloatWindow;
                SetScrollBars(ScrollBars);

                m_TextBoxLabel.Text = m_strLabel;
                m_ToolStripMenuItemLabel.Checked = m_bIsLabelVisible;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "SetAttributes()", ex.Message, (short)EnumAlertType.Error_Alert);
            }
        }

        private void UpdateColumnProfileInGridView(CUIColumnInfo f_objColumnInfo)
        {
            try
            {

                // Clearing first and turning off auto generation means only the profile's columns
                // appear, even when a data source has more fields.
                m_PagingDataGridView.m_dgvGridView.Columns.Clear();
                m_PagingDataGridView.m_dgvGridView.AutoGenerateColumns = false;
                // The loop runs to the selected-column count, so the attribute array must hold at
                // least that many entries.
                for (int i = 0; i < f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; i++)
                {
                    // Column names and captions are stored as byte arrays and decoded as ASCII;
                    // the decoded name is the lookup key for all settings below.
                    m_PagingDataGridView.m_dgvGridView.Columns.Add(ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName),
                        ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btDisplayName));

                    // DataPropertyName equals the column name so data binds by field name.
                    m_PagingDataGridView.m_dgvGridView.Columns[ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].DataPropertyName =
                        ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName);

                    m_PagingDataGridView.m_dgvGridView.Columns[ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].Width = f_objColumnInfo.m_objColumnAttr[i].m_nWidth;
                    m_PagingDataGridView.m_dgvGridView.Columns[ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].DefaultCellStyle.Alignment = f_objColumnInfo.m_objColumnAttr[i].m_Alignment;
                    m_PagingDataGridView.m_dgvGridView.Columns[ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].HeaderCell.Style.Alignment = f_objColumnInfo.m_objColumnAttr[i].m_Alignment;
                    // With sorting off, every column is made not sortable; this indexes by
                    // position, which matches because columns were just added in order.
                    if (m_bIsSortingAllowed == false)
                    {
                        (m_PagingDataGridView.m_dgvGridView).Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "UpdateColumnProfileInGridView()", ex.Message, (short)EnumAlertType.Error_Alert);
            }
        }

        /// <summary>
        /// Hides the internal columns of the grid that are not meant for display
        /// </summary>
        public void SetDataGridViewColumnsVisibility()
        {
            try
            {
                // Each hidden column is checked first because the profile decides which columns
                // exist.
                if (m_PagingDataGridView.m_dgvGridView.Columns.Contains("Key"))
                {
                    m_PagingDataGridView.m_dgvGridView.Columns["Key"].Visible = false;
                }

                if (m_PagingDataGridView.m_dgvGridView.Columns.Contains("SymbolForChart"))
                {
                    m_PagingDataGridView.m_dgvGridView.Columns["SymbolForChart"].Visible = false;
                }

                if (m_PagingDataGridView.m_dgvGridView.Columns.Contains("SeriesForChart"))
                {
                    m_PagingDataGridView.m_dgvGridView.Columns["SeriesForChart"].Visible = false;
                }

                if (m_PagingDataGridView.m_dgvGridView.Columns.Contains("nMovAvg"))
                {
                    m_PagingDataGridView.m_dgvGridView.Columns["nMovAvg"].Visible = false;
                }

                if (m_PagingDataGridView.m_dgvGridView.Columns.Contains("nPrevTradedVolume"))
                {
                    m_PagingDataGridView.m_dgvGridView.Columns["nPrevTradedVolume"].Visible = false;
                }

                if (m_PagingDataGridView.m_dgvGridView.Columns.Contains("nPercentMovAvg"))
                {
                    m_PagingDataGridView.m_dgvGridView.Columns["nPercentMovAvg"].Visible = false;
                }
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog(m_strFormName, "SetDataGridViewColumnsVisibility()", exp.Message, (short)EnumAlertType.Error_Alert);
            }
        }


        /// <summary>
        /// Sets the visual settings from workspace to form header as well as controls.
        /// </summary>
        /// <param name="f_objVisualSettings"></param>
        private void SetVisualSetting(CVisualSettingStructure f_objVisualSettings)
        {
            try
            {
                // Even rows use the even colour and the grid background uses it too, so empty
                // space matches the rows.
                m_PagingDataGridView.m_dgvGridView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
                m_PagingDataGridView.m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
                m_PagingDataGridView.m_dgvGridView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                // Both row styles share one foreground colour.
                m_PagingDataGridView.m_dgvGridView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_PagingDataGridView.m_dgvGridView.GridColor = f_objVisualSettings.m_stGridColor;
                m_PagingDataGridView.m_dgvGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
                m_PagingDataGridView.m_dgvGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;

                // A new Font is created on every call.
                System.Drawing.Font objFont = new System.Drawing.Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);

                m_PagingDataGridView.m_dgvGridView.Font = objFont;



                // An empty colour means no setting was saved, so the terminal defaults apply.
                if (!(f_objVisualSettings.m_stLblBackColor.IsEmpty))
                {
                    m_TextBoxLabel.BackColor = f_objVisualSettings.m_stLblBackColor;
                }
                else
                {
                    m_TextBoxLabel.BackColor = CUIConstants.Terminal_MarketWatch_Default_LblBackColor;
                }

                if (!(f_objVisualSettings.m_stLblForeColor.IsEmpty))
                {
                    m_TextBoxLabel.ForeColor = f_objVisualSettings.m_stLblForeColor;
                }
                else
                {
                    m_TextBoxLabel.ForeColor = CUIConstants.Terminal_MarketWatch_Default_LblForeColor;
                }

                // A missing label font name or a size of zero falls back to bold 12 point Tahoma.
                if (f_objVisualSettings.m_strLblFontName == null || f_objVisualSettings.m_nLblFontSize == 0)
                {
                    m_TextBoxLabel.Font = new System.Drawing.Font("Tahoma", Convert.ToSingle("12"), (System.Drawing.FontStyle)Convert.ToInt32("1"));
                }
                else
                {
                    m_TextBoxLabel.Font = new System.Drawing.Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);
                }
                // Header colours change only when set; otherwise the grid keeps its current header
                // colours.
                if (!(f_objVisualSettings.m_objColumnBackColor.IsEmpty))
                {
                    m_PagingDataGridView.m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
                }
                if (!(f_objVisualSettings.m_objColumnForeColor.IsEmpty))
                {
                    m_PagingDataGridView.m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "SetVisualSetting()", ex.Message, (short)EnumAlertType.Error_Alert);
            }
        }

        #endregion  INITIALIZATION

        #endregion USER DEFINED FUNCTIONS
    }
}
