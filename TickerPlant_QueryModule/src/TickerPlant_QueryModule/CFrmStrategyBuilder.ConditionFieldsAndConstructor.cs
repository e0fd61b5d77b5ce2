/*
 * Holds the settings of the strategy builder form and builds the form when it is created. The
 * fields keep per-condition parameters as public ints, doubles and strings with fixed starting
 * values, along with permission flags and three ArrayLists. The constructor stores the user id,
 * strategy name and three flags, disposes the tab pages the flags deny, and creates empty data
 * containers. It then fills the tracker controls only when tracker use is allowed and the report
 * controls only when report use is allowed. Any exception after InitializeComponent stops setup at
 * that point and is shown in an error box.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using TickerPlant_Common;
using TickerPlant_UI;

namespace TickerPlant_QueryModule
{
    public partial class CFrmStrategyBuilder : frmUIBase
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The three click counters start at zero and the constructor does not assign them
        /// directly. A newly built form therefore holds no recorded clicks for the condition,
        /// expression or report controls until something increments these public fields.
        /// </summary>
        public int m_nCondtionClickCount = 0;
        public int m_nExpressionClickCount = 0;
        public int m_nReportClickCount = 0;
        /// <summary>
        /// Every public int setting from here down starts at zero, except the two bar counts.
        /// Because the fields are public, any code holding the form can read or overwrite them.
        /// Zero is what a reader gets for any setting that has not been stored yet, and the
        /// constructor stores none of them.
        /// </summary>
        public int m_nQueryIndicator = 0;
        public int m_nDataDurationPeriod = 0;
        public int m_nFieldTypeX = 0;
        public int m_nApplyOn = 0;
        public int m_nFieldTypeY = 0;
        public int m_nConditionType = 0;
        public int m_nPeriodX = 0;
        public int m_nPeriodX2 = 0;
        public int m_nPeriodY = 0;
        public int m_nPeriodY2 = 0;
        public int m_nPercentageZ = 0;
        /// <summary>
        /// This bar count starts at 1 rather than 0, and so does m_nNoOfBars2 below. Anything that
        /// reads either count before a value is stored gets one bar, not zero. These are the only
        /// int settings in the class whose starting value is not zero.
        /// </summary>
        public int m_nNoOfBars = 1;
        public int m_nOffset1 = 0;
        public int m_nOffset2 = 0;
        public int m_nNoOfBars2 = 1;
        public int m_nVolumePeriodX = 0;
        public int m_nVolumePeriodY = 0;
        public int m_nOIPeriodX = 0;
        public int m_nOIPeriodY = 0;
        /// <summary>
        /// The Bollinger and MACD settings begin at zero, and the constructor never writes them. A
        /// zero deviation or a zero MACD length is the state any reader sees until real values are
        /// assigned.
        /// </summary>
        public int m_nBolStdDev = 0;
        public int m_nMACDLong = 0;
        public int m_nMACDShort = 0;
        public int m_nMACDSignal = 0;
        public int m_nPeriod = 0;
        public int m_nPeriod1 = 0;
        public int m_nPeriod2 = 0;
        public int m_nFieldType = 0;
        public int m_nFieldType2 = 0;
        /// <summary>
        /// The oscillator groups that follow (RSI, CMO, the CCI and WPC report sets, AROON, ATR,
        /// CCI, Williams and Stochastic) each hold a period plus overbought, oversold or value
        /// thresholds as plain ints, so none of them can keep a fractional threshold. By contrast,
        /// the ROC, TRIX and ADX values are kept as doubles further down.
        /// </summary>
        public int m_nRSIPeriod = 0;
        public int m_nRSIOverBought = 0;
        public int m_nRSIOverSold = 0;
        public int m_nRSIValue = 0;
        public int m_nCMOPeriod = 0;
        public int m_nCMFPeriod = 0;
        public int m_nCMOOverBought = 0;
        public int m_nCMOOverSold = 0;
        public int m_nCMOValue = 0;
        /// <summary>
        /// The HV period and annualization factor both start at zero. Any computation that
        /// multiplies by this factor before a value is stored would produce zero.
        /// </summary>
        public int m_nHVPeriod = 0;
        public int m_nHVAnnualizationFactor = 0;
        /// <summary>
        /// The fields with Report in their names are separate from the m_nCCI and m_nWilliams
        /// fields further down. Report-side and tracker-side settings for the same study are
        /// therefore held independently, and writing one set leaves the other unchanged.
        /// </summary>
        public int m_nCCIReportPeriod = 0;
        public int m_nCCIReportOverBought = 0;
        public int m_nCCIReportOverSold = 0;
        public int m_nCCIReportValue = 0;
        public int m_nWPCReportPeriod = 0;
        public int m_nWPCReportOverBought = 0;
        public int m_nWPCReportOverSold = 0;
        public int m_nWPCReportValue = 0;
        public int m_nAROONPeriod = 0;
        public int m_nAROONOverBought = 0;
        public int m_nAROONOverSold = 0;
        public int m_nAROONValue = 0;
        public int m_nATRPeriod = 0;
        public int m_nATROverBought = 0;
        public int m_nATROverSold = 0;
        public int m_nATRValue = 0;
        /// <summary>
        /// The matching combo is filled below with "-SELECT-", "RISING" and "FALLING". If this int
        /// holds an index into that combo, 0 is the placeholder entry, 1 is RISING and 2 is
        /// FALLING.
        /// </summary>
        public int m_nATRBarCond = 0;
        public int m_nROCPeriod = 0;
        public int m_nROCFieldType = 0;
        public int m_nCCIPeriod = 0;
        public int m_nCCIOverSold = 0;
        public int m_nCCIOverBought = 0;
        public int m_nCCIValue = 0;
        public int m_nWilliamsValue = 0;
        public int m_nTRIXPeriod = 0;
        public int m_nTRIXFieldType = 0;
        public int m_nStochasticPeriod = 0;
        public int m_nStochasticSmoothPeriod = 0;
        public int m_nStochasticOverBought = 0;
        public int m_nStochasticOverSold = 0;
        public int m_nKeltnerFactor = 0;
        public int m_nADXPeriod = 0;
        public int m_nWilliamsPeriod = 0;
        public int m_nWilliamsOverSold = 0;
        public int m_nWilliamsOverBought = 0;
        /// <summary>
        /// The pivot formula combo is filled below with three formulas. If these ints hold indices
        /// into the pivot combos, a starting value of 0 refers to the first entry, "Avg(High + Low
        /// + Close)" for the formula list and "Open" for the field list.
        /// </summary>
        public int m_nPivotPointFieldType = 0;
        public int m_nPivotPointFormulaType = 0;
        public int m_nSwingFieldType = 0;

        /// <summary>
        /// All double settings start at 0.0, and the constructor stores none of them. Until they
        /// are assigned, the minimum and maximum pairs (m_dMinAcc with m_dMaxAcc, and m_dMinValue
        /// with m_dMaxValue) are equal rather than forming a range.
        /// </summary>
        public double m_dMinAcc = 0.0;
        public double m_dAccStep = 0.0;
        public double m_dMaxAcc = 0.0;
        public double m_dMultiplier = 0.0;
        public double m_dROCValue = 0.0;
        public double m_dTRIXValue = 0.0;
        public double m_dADXValue = 0.0;
        /// <summary>
        /// m_dSwingPercent and the m_dPercentageZ pair are doubles, while m_nPercentageZ above is
        /// an int. Both an int and a double form of a Z percentage therefore exist side by side,
        /// and writing one does not update the other.
        /// </summary>
        public double m_dSwingPercent = 0.0;
        public double m_dPercentageZ = 0.0;
        public double m_dPercentageZ2 = 0.0;
        public double m_dN2Value = 0.0;
        public double m_dMinValue = 0.0;
        public double m_dMaxValue = 0.0;

        /// <summary>
        /// Every m_strFileName string starts as an empty string rather than null. Length checks,
        /// comparisons and concatenation on any of them before a value is stored therefore work
        /// without a null check. The constructor assigns none of these fields.
        /// </summary>
        public string m_strFileNameQueryIndicator = "";
        public string m_strFileNamePeriodX = "";
        public string m_strFileNamePeriodX2 = "";
        public string m_strFileNamePeriodY = "";
        public string m_strFileNamePeriodY2 = "";
        public string m_strFileNameInputX = "";
        public string m_strFileNameInputY = "";
        public string m_strFileNameStudyTypeX = "";
        public string m_strFileNameStudyTypeY = "";
        public string m_strFileNameMovAvgX = "";
        public string m_strFileNameMovAvgY = "";
        public string m_strFileNameDataFreq = "";
        public string m_strFileNameApplyOn = "";
        public string m_strFileNameCondition = "";
        public string m_strFileNamePercentageZ = "";
        public string m_strFileNameBollingerExactDay = "";
        public string m_strFileNamePercentageZ2 = "";
        public string m_strFileNamePercentageN2 = "";
        public string m_strFileNameNoOfBars = "";
        public string m_strFileNameOffset1 = "";
        public string m_strFileNameOffset2 = "";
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
        public string m_strFileNameFieldType1 = "";
        public string m_strFileNameMinAcc = "";
        public string m_strFileNameAccStep = "";
        public string m_strFileNameMaxAcc = "";
        public string m_strFileNameMultiplier = "";
        public string m_strFileNameRSIPeriod = "";
        public string m_strFileNameRSIOverBought = "";
        public string m_strFileNameRSIOverSold = "";
        public string m_strFileNameRSIValue = "";
        public string m_strFileNameCMOPeriod = "";
        public string m_strFileNameCMOOverBought = "";
        public string m_strFileNameCMOOverSold = "";
        public string m_strFileNameCMOValue = "";
        public string m_strFileNameCMFPeriod = "";
        public string m_strFileNameAROONPeriod = "";
        public string m_strFileNameAROONOverBought = "";
        public string m_strFileNameAROONOverSold = "";
        public string m_strFileNameAROONValue = "";
        public string m_strFileNameHVPeriod = "";
        public string m_strFileNameHVAnnualizationFactor = "";
        public string m_strFileNameATRPeriod = "";
        public string m_strFileNameATROverBought = "";
        public string m_strFileNameATROverSold = "";
        public string m_strFileNameATRValue = "";
        public string m_strFileNameATRBarCondition = "";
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

        /// <summary>
        /// The constructor fills this from the startup path and the user id. It stays empty only if
        /// construction fails before that assignment.
        /// </summary>
        public string m_strFolderPath = "";
        /// <summary>
        /// This is replaced by the f_strStrategyName argument as soon as the try block starts. A
        /// null argument leaves it null, because the assignment copies whatever is passed and no
        /// default is applied.
        /// </summary>
        public string m_strStrategyName = "";
        /// <summary>
        /// The constructor does not assign this field, so it is still an empty string when
        /// construction finishes.
        /// </summary>
        public string m_strReportOperation = "";

        /// <summary>
        /// Both permission flags default to true, but the constructor overwrites them from its
        /// arguments before any tab page or control is touched. The true default is only seen by
        /// code that reads a flag while InitializeComponent is still running, since that call comes
        /// first.
        /// </summary>
        bool m_bIsStrategyTrackerAllowed = true;
        bool m_bIsStrategyReportAllowed = true;
        /// <summary>
        /// This is stored from f_bShowReportBuilder. The tab disposal and the two fill blocks in
        /// the constructor depend only on the tracker and report flags, never on this one.
        /// </summary>
        bool m_bShowReportBuilder = false;

        /// <summary>
        /// Starts false, and the constructor leaves it that way.
        /// </summary>
        bool m_bVolumeConditionFlag = false;

        /// <summary>
        /// These three ArrayLists are created by field initializers, which run before the
        /// constructor body and before InitializeComponent. They are therefore non-null even when
        /// the setup inside the try fails partway. Being non-generic, they hold plain object
        /// entries that readers must cast back to the stored type.
        /// </summary>
        ArrayList m_ArrayListRelations = new ArrayList();
        ArrayList m_ArrayListDeleteCheckRelation = new ArrayList();
        ArrayList m_ArrayListConditionList = new ArrayList();

        /// <summary>
        /// Builds the form for one user and one strategy. f_strUserId sets the folder path and
        /// f_strStrategyName is stored as-is. The two Allowed flags decide which tab pages survive
        /// and which controls get filled, while f_bShowReportBuilder is only stored. Order matters
        /// here: tab pages are disposed before the fill blocks run, and each fill block is guarded
        /// by the same flag whose false value disposed its pages. So when a page has been removed,
        /// the block tied to that flag is skipped.
        /// </summary>
        public CFrmStrategyBuilder(string f_strUserId, string f_strStrategyName,
                                   bool f_bIsStrategyTrackerAllowed, bool f_bIsStrategyReportAllowed,
                                   bool f_bShowReportBuilder)
        {
            // Creates the designer controls that every later statement writes to. The field
            // initializers above have already run, so the ArrayLists and default settings exist
            // before any handler that the designer wires up can fire.
            InitializeComponent();
            // InitializeComponent runs outside this try, so designer failures still propagate. Any
            // exception from here on stops the rest of the setup and is shown in a message box,
            // and the form opens with only the combos filled up to that point.
            try
            {
                // The user id must be set first because the folder path two lines down reads
                // m_strUserId. If the path were built before this assignment, it would use
                // whatever value the field held before.
                m_strUserId = f_strUserId;
                m_strStrategyName = f_strStrategyName;
                // For a user id of "U7", the path is the startup path followed by \U7\Strategy. A
                // null or empty id gives two backslashes in a row before Strategy, because C#
                // string concatenation treats null as an empty string.
                m_strFolderPath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\" + m_strUserId + @"\Strategy";

                // All three flags are copied into fields before any page is disposed or any
                // control filled. Both the disposal checks and the fill-block guards read the
                // fields, not the constructor parameters.
                m_bIsStrategyTrackerAllowed = f_bIsStrategyTrackerAllowed;
                m_bIsStrategyReportAllowed = f_bIsStrategyReportAllowed;
                m_bShowReportBuilder = f_bShowReportBuilder;

                // Sets the colour to the empty Color value. It is replaced by the GetColorFromName
                // result further down, so it keeps this empty value only if something between here
                // and that call throws.
                m_ColorButtonColor = new Color();
                // When tracker use is denied, the strategy builder and condition builder pages are
                // disposed. Disposing a WinForms control detaches it from its parent, so both
                // pages disappear from m_TabControlStrategyModule, and the controls they contain
                // are disposed along with them. The tracker fill block further down is skipped
                // under the same flag.
                if (!m_bIsStrategyTrackerAllowed)
                {
                    // Each page is looked up in the TabPages collection by its own Name. That
                    // string indexer returns null when no page has the key, so a page that is not
                    // in the collection raises a NullReferenceException here. The catch then shows
                    // the exception, and none of the later setup runs.
                    m_TabControlStrategyModule.TabPages[m_TabPageStrategyBuilder.Name].Dispose();
                    m_TabControlStrategyModule.TabPages[m_TabPageConditionBuilder.Name].Dispose();
                }
                // When report use is denied, only the report builder page is removed and the
                // tracker pages stay. The report fill block below is skipped under the same flag,
                // so no report combo gets any entries.
                if (!m_bIsStrategyReportAllowed)
                {
                    m_TabControlStrategyModule.TabPages[m_TabPageReportBuilder.Name].Dispose();
                }

                // These points are the target positions for the Ichimoku period, Z-percent and
                // bar-count controls. They are applied once the X input, the second X period and
                // the Y period are hidden, moving the remaining fields into that space. Each label
                // sits 60 pixels left of its textbox. For the period and Z pairs the label is also
                // 4 pixels lower, for example textbox at (84, 86) and label at (24, 90), while the
                // bar-count pair share y = 129.
                System.Drawing.Point IchimokuPeriodsXLocation = new System.Drawing.Point(84, 86);
                System.Drawing.Point LabelIchimokuPeriodXLocation = new System.Drawing.Point(24, 90);

                System.Drawing.Point IchimokuZPercentLocation = new System.Drawing.Point(84, 107);
                System.Drawing.Point LabelIchimokuZPercentLocation = new System.Drawing.Point(24, 111);

                System.Drawing.Point IchimokuNoOfBarsLocation = new System.Drawing.Point(84, 129);
                System.Drawing.Point LabelIchimokuNoOfBarsLocation = new System.Drawing.Point(24, 129);

                // The condition containers start with no tables and no columns, so anything
                // reading them straight after construction finds no rows. The report container
                // pair is created only inside the report block, so when report use is denied the
                // constructor never assigns them.
                m_DataSetConditionNames = new DataSet();
                m_DataTableAddCondition = new DataTable();
                m_DataTableAddExpression = new DataTable();
                // The colour is requested by a name string in A/R/G/B form passed to
                // GetColorFromName. Its result replaces the empty Color assigned at the start of
                // the try block.
                m_ColorButtonColor = GetColorFromName("A=255, R=255, G=255, B=164");

                // This runs after m_strFolderPath has been built, so the user's folder path is
                // already set when it is called. If it throws, the catch skips
                // InititializeConditionTypeValues and both fill blocks, and every combo on the
                // form stays empty.
                CheckDirectoryExists();
                // This runs after the data containers exist and before any combo is filled. A
                // failure here likewise skips both fill blocks.
                InititializeConditionTypeValues();

                // This block writes only to tracker-side controls. It runs exactly when the
                // tracker flag is true, which is also the only case in which the strategy builder
                // and condition builder pages were kept.
                if (m_bIsStrategyTrackerAllowed)
                {

                    // Each of the 32 tracker study panels set here fills its parent's client area.
                    // If several panels share one parent, Fill docking lays them over one another.
                    // Which one shows then depends on each panel's Visible state and z-order, not
                    // on the size given in the designer.
                    m_PanelMovAvg.Dock = DockStyle.Fill;
                    m_PanelVolume.Dock = DockStyle.Fill;
                    m_PanelOI.Dock = DockStyle.Fill;
                    m_PanelBollinger.Dock = DockStyle.Fill;
                    m_PanelMACD.Dock = DockStyle.Fill;
                    m_PanelParabolicSAR.Dock = DockStyle.Fill;
                    m_PanelSuperTrend.Dock = DockStyle.Fill;
                    m_PanelRSI.Dock = DockStyle.Fill;
                    m_PanelROC.Dock = DockStyle.Fill;
                    m_PanelCCI.Dock = DockStyle.Fill;
                    m_PanelTRIX.Dock = DockStyle.Fill;
                    m_PanelStochastic.Dock = DockStyle.Fill;
                    m_PanelKeltner.Dock = DockStyle.Fill;
                    m_PanelPriceQuery.Dock = DockStyle.Fill;
                    m_PanelADX.Dock = DockStyle.Fill;
                    m_PanelWilliams.Dock = DockStyle.Fill;
                    m_PanelPivotPoint.Dock = DockStyle.Fill;
                    m_PanelSwing.Dock = DockStyle.Fill;
                    m_PanelPowerTrade.Dock = DockStyle.Fill;
                    m_PanelPVT.Dock = DockStyle.Fill;
                    m_PanelOPM.Dock = DockStyle.Fill;
                    m_PanelPowerBlaster.Dock = DockStyle.Fill;
                    m_panelIchimoku.Dock = DockStyle.Fill;
                    m_PanelDEMA.Dock = DockStyle.Fill;
                    m_PanelTEMA.Dock = DockStyle.Fill;
                    m_PanelATR.Dock = DockStyle.Fill;
                    m_PanelAlligator.Dock = DockStyle.Fill;
                    m_PanelAROON.Dock = DockStyle.Fill;
                    m_PanelDonchian.Dock = DockStyle.Fill;
                    m_PanelCMO.Dock = DockStyle.Fill;
                    m_PanelCMF.Dock = DockStyle.Fill;
                    m_PanelHV.Dock = DockStyle.Fill;

                    // The expression modify button starts disabled. The And/Or choice starts on
                    // And inside a disabled group box, so the user cannot switch to Or or modify
                    // an expression until these controls are enabled.
                    m_ButtonExpModify.Enabled = false;

                    m_RadioBtnAnd.Checked = true;
                    m_RadioBtnOr.Checked = false;
                    m_GroupBoxRadioAndOr.Enabled = false;

                    // The DEMA and TEMA type combos get one entry each, so index 0 is their only
                    // valid selection. None of them is given a selection here, so each shows blank
                    // with SelectedIndex -1 until the user picks the single entry.
                    m_ComboBoxDEMAX.Items.Add("DEMA");
                    m_ComboBoxDEMAY.Items.Add("DEMA");
                    m_ComboBoxTEMAX.Items.Add("TEMA");
                    m_ComboBoxTEMAY.Items.Add("TEMA");

                    // Each entry's position is the index SelectedIndex reports, so in this list
                    // Simple is 0, Weighted is 1 and Exponential is 2. Inserting a new type in the
                    // middle shifts every later entry's index. The X and Y lists are filled in the
                    // same order, so equal indices name the same average type in both.
                    m_ComboBoxMovAvgX.Items.Add("Simple");
                    m_ComboBoxMovAvgX.Items.Add("Weighted");
                    m_ComboBoxMovAvgX.Items.Add("Exponential");

                    m_ComboBoxMovAvgY.Items.Add("Simple");
                    m_ComboBoxMovAvgY.Items.Add("Weighted");
                    m_ComboBoxMovAvgY.Items.Add("Exponential");

                    // The Alligator average types use the same three entries in the same order as
                    // the moving-average lists, so Exponential is index 2 in each of them.
                    m_ComboBoxAlligatorX.Items.Add("Simple");
                    m_ComboBoxAlligatorX.Items.Add("Weighted");
                    m_ComboBoxAlligatorX.Items.Add("Exponential");

                    m_ComboBoxAlligatorY.Items.Add("Simple");
                    m_ComboBoxAlligatorY.Items.Add("Weighted");
                    m_ComboBoxAlligatorY.Items.Add("Exponential");

                    // The Alligator line choices are LIPS at 0, TEETH at 1 and JAW at 2, filled in
                    // identical order for X and Y. Choosing the same index in both therefore names
                    // the same line.
                    m_ComboBoxAlligatorTypeX.Items.Add("LIPS");
                    m_ComboBoxAlligatorTypeX.Items.Add("TEETH");
                    m_ComboBoxAlligatorTypeX.Items.Add("JAW");

                    m_ComboBoxAlligatorTypeY.Items.Add("LIPS");
                    m_ComboBoxAlligatorTypeY.Items.Add("TEETH");
                    m_ComboBoxAlligatorTypeY.Items.Add("JAW");

                    // The volume and open-interest average lists here and below repeat the Simple,
                    // Weighted, Exponential order, giving the same indices 0 to 2 as the
                    // moving-average lists.
                    m_ComboBoxVolumeMovAvgX.Items.Add("Simple");
                    m_ComboBoxVolumeMovAvgX.Items.Add("Weighted");
                    m_ComboBoxVolumeMovAvgX.Items.Add("Exponential");

                    m_ComboBoxVolumeMovAvgY.Items.Add("Simple");
                    m_ComboBoxVolumeMovAvgY.Items.Add("Weighted");
                    m_ComboBoxVolumeMovAvgY.Items.Add("Exponential");

                    m_ComboBoxOIMovAvgX.Items.Add("Simple");
                    m_ComboBoxOIMovAvgX.Items.Add("Weighted");
                    m_ComboBoxOIMovAvgX.Items.Add("Exponential");

                    m_ComboBoxOIMovAvgY.Items.Add("Simple");
                    m_ComboBoxOIMovAvgY.Items.Add("Weighted");
                    m_ComboBoxOIMovAvgY.Items.Add("Exponential");

                    // The average combos from here to the ATR one each hold a single entry. That
                    // entry is "Exponential" in every case except the Stochastic combo, which
                    // holds "Simple". With one entry, SelectedIndex can only be 0 or -1, and it
                    // stays -1 because no selection is set.
                    m_ComboBoxRSIMovAvg.Items.Add("Exponential");

                    m_ComboBoxCMOMovAvg.Items.Add("Exponential");

                    m_ComboBoxROCMovAvg.Items.Add("Exponential");

                    m_ComboBoxCCIMovAvg.Items.Add("Exponential");

                    m_ComboBoxCMFMovAvg.Items.Add("Exponential");

                    m_ComboBoxHVMovAvg.Items.Add("Exponential");

                    m_ComboBoxTRIXMovAvg.Items.Add("Exponential");

                    m_ComboBoxStochasticMovAvg.Items.Add("Simple");

                    m_ComboBoxADXMovAvg.Items.Add("Exponential");

                    m_ComboBoxWilliamsMovAvg.Items.Add("Exponential");

                    m_ComboBoxATRMovAvg.Items.Add("Exponential");

                    // The intraday frequency lists hold ten entries from "1 Min" to "Daily", so "1
                    // Hour" is index 8 and "Daily" is index 9. Most tracker studies below reuse
                    // this exact list. The PVT, Power Trade, OPM and Power Blaster lists are
                    // shorter, as noted where each is filled.
                    m_ComboBoxTEMAFreq.Items.Add("1 Min");
                    m_ComboBoxTEMAFreq.Items.Add("3 Min");
                    m_ComboBoxTEMAFreq.Items.Add("5 Min");
                    m_ComboBoxTEMAFreq.Items.Add("10 Min");
                    m_ComboBoxTEMAFreq.Items.Add("15 Min");
                    m_ComboBoxTEMAFreq.Items.Add("30 Min");
                    m_ComboBoxTEMAFreq.Items.Add("45 Min");
                    m_ComboBoxTEMAFreq.Items.Add("75 Min");
                    m_ComboBoxTEMAFreq.Items.Add("1 Hour");
                    m_ComboBoxTEMAFreq.Items.Add("Daily");


                    // The DEMA frequencies are the same ten entries as TEMA, so index 5 is "30
                    // Min" in both.
                    m_ComboBoxDEMAFreq.Items.Add("1 Min");
                    m_ComboBoxDEMAFreq.Items.Add("3 Min");
                    m_ComboBoxDEMAFreq.Items.Add("5 Min");
                    m_ComboBoxDEMAFreq.Items.Add("10 Min");
                    m_ComboBoxDEMAFreq.Items.Add("15 Min");
                    m_ComboBoxDEMAFreq.Items.Add("30 Min");
                    m_ComboBoxDEMAFreq.Items.Add("45 Min");
                    m_ComboBoxDEMAFreq.Items.Add("75 Min");
                    m_ComboBoxDEMAFreq.Items.Add("1 Hour");
                    m_ComboBoxDEMAFreq.Items.Add("Daily");

                    m_ComboBoxMovAvgDataFreq.Items.Add("1 Min");
                    m_ComboBoxMovAvgDataFreq.Items.Add("3 Min");
                    m_ComboBoxMovAvgDataFreq.Items.Add("5 Min");
                    m_ComboBoxMovAvgDataFreq.Items.Add("10 Min");
                    m_ComboBoxMovAvgDataFreq.Items.Add("15 Min");
                    m_ComboBoxMovAvgDataFreq.Items.Add("30 Min");
                    m_ComboBoxMovAvgDataFreq.Items.Add("45 Min");
                    m_ComboBoxMovAvgDataFreq.Items.Add("75 Min");
                    m_ComboBoxMovAvgDataFreq.Items.Add("1 Hour");
                    m_ComboBoxMovAvgDataFreq.Items.Add("Daily");

                    m_ComboBoxAlligatorDataFreq.Items.Add("1 Min");
                    m_ComboBoxAlligatorDataFreq.Items.Add("3 Min");
                    m_ComboBoxAlligatorDataFreq.Items.Add("5 Min");
                    m_ComboBoxAlligatorDataFreq.Items.Add("10 Min");
                    m_ComboBoxAlligatorDataFreq.Items.Add("15 Min");
                    m_ComboBoxAlligatorDataFreq.Items.Add("30 Min");
                    m_ComboBoxAlligatorDataFreq.Items.Add("45 Min");
                    m_ComboBoxAlligatorDataFreq.Items.Add("75 Min");
                    m_ComboBoxAlligatorDataFreq.Items.Add("1 Hour");
                    m_ComboBoxAlligatorDataFreq.Items.Add("Daily");

                    // The volume and open-interest frequencies use the same ten entries as the
                    // moving-average list. An index from any of these combos therefore names the
                    // same interval, for example 4 is "15 Min" in each.
                    m_ComboBoxVolumeDataFreq.Items.Add("1 Min");
                    m_ComboBoxVolumeDataFreq.Items.Add("3 Min");
                    m_ComboBoxVolumeDataFreq.Items.Add("5 Min");
                    m_ComboBoxVolumeDataFreq.Items.Add("10 Min");
                    m_ComboBoxVolumeDataFreq.Items.Add("15 Min");
                    m_ComboBoxVolumeDataFreq.Items.Add("30 Min");
                    m_ComboBoxVolumeDataFreq.Items.Add("45 Min");
                    m_ComboBoxVolumeDataFreq.Items.Add("75 Min");
                    m_ComboBoxVolumeDataFreq.Items.Add("1 Hour");
                    m_ComboBoxVolumeDataFreq.Items.Add("Daily");

                    m_ComboBoxOIDataFreq.Items.Add("1 Min");
                    m_ComboBoxOIDataFreq.Items.Add("3 Min");
                    m_ComboBoxOIDataFreq.Items.Add("5 Min");
                    m_ComboBoxOIDataFreq.Items.Add("10 Min");
                    m_ComboBoxOIDataFreq.Items.Add("15 Min");
                    m_ComboBoxOIDataFreq.Items.Add("30 Min");
                    m_ComboBoxOIDataFreq.Items.Add("45 Min");
                    m_ComboBoxOIDataFreq.Items.Add("75 Min");
                    m_ComboBoxOIDataFreq.Items.Add("1 Hour");
                    m_ComboBoxOIDataFreq.Items.Add("Daily");

                    m_ComboBoxBolDataFreq.Items.Add("1 Min");
                    m_ComboBoxBolDataFreq.Items.Add("3 Min");
                    m_ComboBoxBolDataFreq.Items.Add("5 Min");
                    m_ComboBoxBolDataFreq.Items.Add("10 Min");
                    m_ComboBoxBolDataFreq.Items.Add("15 Min");
                    m_ComboBoxBolDataFreq.Items.Add("30 Min");
                    m_ComboBoxBolDataFreq.Items.Add("45 Min");
                    m_ComboBoxBolDataFreq.Items.Add("75 Min");
                    m_ComboBoxBolDataFreq.Items.Add("1 Hour");
                    m_ComboBoxBolDataFreq.Items.Add("Daily");

                    m_ComboBoxMACDDataFreq.Items.Add("1 Min");
                    m_ComboBoxMACDDataFreq.Items.Add("3 Min");
                    m_ComboBoxMACDDataFreq.Items.Add("5 Min");
                    m_ComboBoxMACDDataFreq.Items.Add("10 Min");
                    m_ComboBoxMACDDataFreq.Items.Add("15 Min");
                    m_ComboBoxMACDDataFreq.Items.Add("30 Min");
                    m_ComboBoxMACDDataFreq.Items.Add("45 Min");
                    m_ComboBoxMACDDataFreq.Items.Add("75 Min");
                    m_ComboBoxMACDDataFreq.Items.Add("1 Hour");
                    m_ComboBoxMACDDataFreq.Items.Add("Daily");

                    m_ComboBoxParaSARDataFreq.Items.Add("1 Min");
                    m_ComboBoxParaSARDataFreq.Items.Add("3 Min");
                    m_ComboBoxParaSARDataFreq.Items.Add("5 Min");
                    m_ComboBoxParaSARDataFreq.Items.Add("10 Min");
                    m_ComboBoxParaSARDataFreq.Items.Add("15 Min");
                    m_ComboBoxParaSARDataFreq.Items.Add("30 Min");
                    m_ComboBoxParaSARDataFreq.Items.Add("45 Min");
                    m_ComboBoxParaSARDataFreq.Items.Add("75 Min");
                    m_ComboBoxParaSARDataFreq.Items.Add("1 Hour");
                    m_ComboBoxParaSARDataFreq.Items.Add("Daily");

                    m_ComboBoxSuperTrendDataFreq.Items.Add("1 Min");
                    m_ComboBoxSuperTrendDataFreq.Items.Add("3 Min");
                    m_ComboBoxSuperTrendDataFreq.Items.Add("5 Min");
                    m_ComboBoxSuperTrendDataFreq.Items.Add("10 Min");
                    m_ComboBoxSuperTrendDataFreq.Items.Add("15 Min");
                    m_ComboBoxSuperTrendDataFreq.Items.Add("30 Min");
                    m_ComboBoxSuperTrendDataFreq.Items.Add("45 Min");
                    m_ComboBoxSuperTrendDataFreq.Items.Add("75 Min");
                    m_ComboBoxSuperTrendDataFreq.Items.Add("1 Hour");
                    m_ComboBoxSuperTrendDataFreq.Items.Add("Daily");

                    // The RSI, CMO, CMF, HV, ATR, Donchian, ROC, CCI, TRIX, Stochastic, Keltner,
                    // price, ADX, Williams, pivot and swing frequency lists that follow all repeat
                    // the ten-entry list unchanged.
                    m_ComboBoxRSIDataFreq.Items.Add("1 Min");
                    m_ComboBoxRSIDataFreq.Items.Add("3 Min");
                    m_ComboBoxRSIDataFreq.Items.Add("5 Min");
                    m_ComboBoxRSIDataFreq.Items.Add("10 Min");
                    m_ComboBoxRSIDataFreq.Items.Add("15 Min");
                    m_ComboBoxRSIDataFreq.Items.Add("30 Min");
                    m_ComboBoxRSIDataFreq.Items.Add("45 Min");
                    m_ComboBoxRSIDataFreq.Items.Add("75 Min");
                    m_ComboBoxRSIDataFreq.Items.Add("1 Hour");
                    m_ComboBoxRSIDataFreq.Items.Add("Daily");

                    m_ComboBoxCMODataFreq.Items.Add("1 Min");
                    m_ComboBoxCMODataFreq.Items.Add("3 Min");
                    m_ComboBoxCMODataFreq.Items.Add("5 Min");
                    m_ComboBoxCMODataFreq.Items.Add("10 Min");
                    m_ComboBoxCMODataFreq.Items.Add("15 Min");
                    m_ComboBoxCMODataFreq.Items.Add("30 Min");
                    m_ComboBoxCMODataFreq.Items.Add("45 Min");
                    m_ComboBoxCMODataFreq.Items.Add("75 Min");
                    m_ComboBoxCMODataFreq.Items.Add("1 Hour");
                    m_ComboBoxCMODataFreq.Items.Add("Daily");

                    m_ComboBoxCMFDataFreq.Items.Add("1 Min");
                    m_ComboBoxCMFDataFreq.Items.Add("3 Min");
                    m_ComboBoxCMFDataFreq.Items.Add("5 Min");
                    m_ComboBoxCMFDataFreq.Items.Add("10 Min");
                    m_ComboBoxCMFDataFreq.Items.Add("15 Min");
                    m_ComboBoxCMFDataFreq.Items.Add("30 Min");
                    m_ComboBoxCMFDataFreq.Items.Add("45 Min");
                    m_ComboBoxCMFDataFreq.Items.Add("75 Min");
                    m_ComboBoxCMFDataFreq.Items.Add("1 Hour");
                    m_ComboBoxCMFDataFreq.Items.Add("Daily");

                    m_ComboBoxHVDataFreq.Items.Add("1 Min");
                    m_ComboBoxHVDataFreq.Items.Add("3 Min");
                    m_ComboBoxHVDataFreq.Items.Add("5 Min");
                    m_ComboBoxHVDataFreq.Items.Add("10 Min");
                    m_ComboBoxHVDataFreq.Items.Add("15 Min");
                    m_ComboBoxHVDataFreq.Items.Add("30 Min");
                    m_ComboBoxHVDataFreq.Items.Add("45 Min");
                    m_ComboBoxHVDataFreq.Items.Add("75 Min");
                    m_ComboBoxHVDataFreq.Items.Add("1 Hour");
                    m_ComboBoxHVDataFreq.Items.Add("Daily");

                    m_ComboBoxATRDataFreq.Items.Add("1 Min");
                    m_ComboBoxATRDataFreq.Items.Add("3 Min");
                    m_ComboBoxATRDataFreq.Items.Add("5 Min");
                    m_ComboBoxATRDataFreq.Items.Add("10 Min");
                    m_ComboBoxATRDataFreq.Items.Add("15 Min");
                    m_ComboBoxATRDataFreq.Items.Add("30 Min");
                    m_ComboBoxATRDataFreq.Items.Add("45 Min");
                    m_ComboBoxATRDataFreq.Items.Add("75 Min");
                    m_ComboBoxATRDataFreq.Items.Add("1 Hour");
                    m_ComboBoxATRDataFreq.Items.Add("Daily");

                    m_ComboBoxDonchianDataFreq.Items.Add("1 Min");
                    m_ComboBoxDonchianDataFreq.Items.Add("3 Min");
                    m_ComboBoxDonchianDataFreq.Items.Add("5 Min");
                    m_ComboBoxDonchianDataFreq.Items.Add("10 Min");
                    m_ComboBoxDonchianDataFreq.Items.Add("15 Min");
                    m_ComboBoxDonchianDataFreq.Items.Add("30 Min");
                    m_ComboBoxDonchianDataFreq.Items.Add("45 Min");
                    m_ComboBoxDonchianDataFreq.Items.Add("75 Min");
                    m_ComboBoxDonchianDataFreq.Items.Add("1 Hour");
                    m_ComboBoxDonchianDataFreq.Items.Add("Daily");

                    m_ComboBoxROCDataFreq.Items.Add("1 Min");
                    m_ComboBoxROCDataFreq.Items.Add("3 Min");
                    m_ComboBoxROCDataFreq.Items.Add("5 Min");
                    m_ComboBoxROCDataFreq.Items.Add("10 Min");
                    m_ComboBoxROCDataFreq.Items.Add("15 Min");
                    m_ComboBoxROCDataFreq.Items.Add("30 Min");
                    m_ComboBoxROCDataFreq.Items.Add("45 Min");
                    m_ComboBoxROCDataFreq.Items.Add("75 Min");
                    m_ComboBoxROCDataFreq.Items.Add("1 Hour");
                    m_ComboBoxROCDataFreq.Items.Add("Daily");

                    m_ComboBoxCCIDataFreq.Items.Add("1 Min");
                    m_ComboBoxCCIDataFreq.Items.Add("3 Min");
                    m_ComboBoxCCIDataFreq.Items.Add("5 Min");
                    m_ComboBoxCCIDataFreq.Items.Add("10 Min");
                    m_ComboBoxCCIDataFreq.Items.Add("15 Min");
                    m_ComboBoxCCIDataFreq.Items.Add("30 Min");
                    m_ComboBoxCCIDataFreq.Items.Add("45 Min");
                    m_ComboBoxCCIDataFreq.Items.Add("75 Min");
                    m_ComboBoxCCIDataFreq.Items.Add("1 Hour");
                    m_ComboBoxCCIDataFreq.Items.Add("Daily");

                    m_ComboBoxTRIXDataFreq.Items.Add("1 Min");
                    m_ComboBoxTRIXDataFreq.Items.Add("3 Min");
                    m_ComboBoxTRIXDataFreq.Items.Add("5 Min");
                    m_ComboBoxTRIXDataFreq.Items.Add("10 Min");
                    m_ComboBoxTRIXDataFreq.Items.Add("15 Min");
                    m_ComboBoxTRIXDataFreq.Items.Add("30 Min");
                    m_ComboBoxTRIXDataFreq.Items.Add("45 Min");
                    m_ComboBoxTRIXDataFreq.Items.Add("75 Min");
                    m_ComboBoxTRIXDataFreq.Items.Add("1 Hour");
                    m_ComboBoxTRIXDataFreq.Items.Add("Daily");

                    m_ComboBoxStochasticDataFreq.Items.Add("1 Min");
                    m_ComboBoxStochasticDataFreq.Items.Add("3 Min");
                    m_ComboBoxStochasticDataFreq.Items.Add("5 Min");
                    m_ComboBoxStochasticDataFreq.Items.Add("10 Min");
                    m_ComboBoxStochasticDataFreq.Items.Add("15 Min");
                    m_ComboBoxStochasticDataFreq.Items.Add("30 Min");
                    m_ComboBoxStochasticDataFreq.Items.Add("45 Min");
                    m_ComboBoxStochasticDataFreq.Items.Add("75 Min");
                    m_ComboBoxStochasticDataFreq.Items.Add("1 Hour");
                    m_ComboBoxStochasticDataFreq.Items.Add("Daily");

                    m_ComboBoxKeltnerDataFreq.Items.Add("1 Min");
                    m_ComboBoxKeltnerDataFreq.Items.Add("3 Min");
                    m_ComboBoxKeltnerDataFreq.Items.Add("5 Min");
                    m_ComboBoxKeltnerDataFreq.Items.Add("10 Min");
                    m_ComboBoxKeltnerDataFreq.Items.Add("15 Min");
                    m_ComboBoxKeltnerDataFreq.Items.Add("30 Min");
                    m_ComboBoxKeltnerDataFreq.Items.Add("45 Min");
                    m_ComboBoxKeltnerDataFreq.Items.Add("75 Min");
                    m_ComboBoxKeltnerDataFreq.Items.Add("1 Hour");
                    m_ComboBoxKeltnerDataFreq.Items.Add("Daily");

                    m_ComboBoxPriceQueryDataFreq.Items.Add("1 Min");
                    m_ComboBoxPriceQueryDataFreq.Items.Add("3 Min");
                    m_ComboBoxPriceQueryDataFreq.Items.Add("5 Min");
                    m_ComboBoxPriceQueryDataFreq.Items.Add("10 Min");
                    m_ComboBoxPriceQueryDataFreq.Items.Add("15 Min");
                    m_ComboBoxPriceQueryDataFreq.Items.Add("30 Min");
                    m_ComboBoxPriceQueryDataFreq.Items.Add("45 Min");
                    m_ComboBoxPriceQueryDataFreq.Items.Add("75 Min");
                    m_ComboBoxPriceQueryDataFreq.Items.Add("1 Hour");
                    m_ComboBoxPriceQueryDataFreq.Items.Add("Daily");

                    m_ComboBoxADXDataFreq.Items.Add("1 Min");
                    m_ComboBoxADXDataFreq.Items.Add("3 Min");
                    m_ComboBoxADXDataFreq.Items.Add("5 Min");
                    m_ComboBoxADXDataFreq.Items.Add("10 Min");
                    m_ComboBoxADXDataFreq.Items.Add("15 Min");
                    m_ComboBoxADXDataFreq.Items.Add("30 Min");
                    m_ComboBoxADXDataFreq.Items.Add("45 Min");
                    m_ComboBoxADXDataFreq.Items.Add("75 Min");
                    m_ComboBoxADXDataFreq.Items.Add("1 Hour");
                    m_ComboBoxADXDataFreq.Items.Add("Daily");

                    m_ComboBoxWilliamsDataFreq.Items.Add("1 Min");
                    m_ComboBoxWilliamsDataFreq.Items.Add("3 Min");
                    m_ComboBoxWilliamsDataFreq.Items.Add("5 Min");
                    m_ComboBoxWilliamsDataFreq.Items.Add("10 Min");
                    m_ComboBoxWilliamsDataFreq.Items.Add("15 Min");
                    m_ComboBoxWilliamsDataFreq.Items.Add("30 Min");
                    m_ComboBoxWilliamsDataFreq.Items.Add("45 Min");
                    m_ComboBoxWilliamsDataFreq.Items.Add("75 Min");
                    m_ComboBoxWilliamsDataFreq.Items.Add("1 Hour");
                    m_ComboBoxWilliamsDataFreq.Items.Add("Daily");

                    m_ComboBoxPivotPointDataFreq.Items.Add("1 Min");
                    m_ComboBoxPivotPointDataFreq.Items.Add("3 Min");
                    m_ComboBoxPivotPointDataFreq.Items.Add("5 Min");
                    m_ComboBoxPivotPointDataFreq.Items.Add("10 Min");
                    m_ComboBoxPivotPointDataFreq.Items.Add("15 Min");
                    m_ComboBoxPivotPointDataFreq.Items.Add("30 Min");
                    m_ComboBoxPivotPointDataFreq.Items.Add("45 Min");
                    m_ComboBoxPivotPointDataFreq.Items.Add("75 Min");
                    m_ComboBoxPivotPointDataFreq.Items.Add("1 Hour");
                    m_ComboBoxPivotPointDataFreq.Items.Add("Daily");

                    m_ComboBoxSwingDataFreq.Items.Add("1 Min");
                    m_ComboBoxSwingDataFreq.Items.Add("3 Min");
                    m_ComboBoxSwingDataFreq.Items.Add("5 Min");
                    m_ComboBoxSwingDataFreq.Items.Add("10 Min");
                    m_ComboBoxSwingDataFreq.Items.Add("15 Min");
                    m_ComboBoxSwingDataFreq.Items.Add("30 Min");
                    m_ComboBoxSwingDataFreq.Items.Add("45 Min");
                    m_ComboBoxSwingDataFreq.Items.Add("75 Min");
                    m_ComboBoxSwingDataFreq.Items.Add("1 Hour");
                    m_ComboBoxSwingDataFreq.Items.Add("Daily");

                    // The PVT list stops at "1 Hour", so it has nine entries and no "Daily". Its
                    // highest valid index is 8, one less than in the ten-entry lists above.
                    m_ComboBoxPVTDataFreq.Items.Add("1 Min");
                    m_ComboBoxPVTDataFreq.Items.Add("3 Min");
                    m_ComboBoxPVTDataFreq.Items.Add("5 Min");
                    m_ComboBoxPVTDataFreq.Items.Add("10 Min");
                    m_ComboBoxPVTDataFreq.Items.Add("15 Min");
                    m_ComboBoxPVTDataFreq.Items.Add("30 Min");
                    m_ComboBoxPVTDataFreq.Items.Add("45 Min");
                    m_ComboBoxPVTDataFreq.Items.Add("75 Min");
                    m_ComboBoxPVTDataFreq.Items.Add("1 Hour");

                    // The Power Trade frequencies also stop at "1 Hour", giving nine entries with
                    // indices 0 to 8.
                    m_ComboBoxDataFreqPowerTrade.Items.Add("1 Min");
                    m_ComboBoxDataFreqPowerTrade.Items.Add("3 Min");
                    m_ComboBoxDataFreqPowerTrade.Items.Add("5 Min");
                    m_ComboBoxDataFreqPowerTrade.Items.Add("10 Min");
                    m_ComboBoxDataFreqPowerTrade.Items.Add("15 Min");
                    m_ComboBoxDataFreqPowerTrade.Items.Add("30 Min");
                    m_ComboBoxDataFreqPowerTrade.Items.Add("45 Min");
                    m_ComboBoxDataFreqPowerTrade.Items.Add("75 Min");
                    m_ComboBoxDataFreqPowerTrade.Items.Add("1 Hour");

                    // The OPM frequencies stop at "75 Min", giving eight entries, so index 7 is
                    // the largest. Neither "1 Hour" nor "Daily" can be chosen in this combo.
                    m_ComboBoxOPMDataFreq.Items.Add("1 Min");
                    m_ComboBoxOPMDataFreq.Items.Add("3 Min");
                    m_ComboBoxOPMDataFreq.Items.Add("5 Min");
                    m_ComboBoxOPMDataFreq.Items.Add("10 Min");
                    m_ComboBoxOPMDataFreq.Items.Add("15 Min");
                    m_ComboBoxOPMDataFreq.Items.Add("30 Min");
                    m_ComboBoxOPMDataFreq.Items.Add("45 Min");
                    m_ComboBoxOPMDataFreq.Items.Add("75 Min");

                    // The Power Blaster frequencies hold nine entries ending at "1 Hour", the same
                    // set as PVT and Power Trade.
                    m_ComboBoxPowerBlasterDataFreq.Items.Add("1 Min");
                    m_ComboBoxPowerBlasterDataFreq.Items.Add("3 Min");
                    m_ComboBoxPowerBlasterDataFreq.Items.Add("5 Min");
                    m_ComboBoxPowerBlasterDataFreq.Items.Add("10 Min");
                    m_ComboBoxPowerBlasterDataFreq.Items.Add("15 Min");
                    m_ComboBoxPowerBlasterDataFreq.Items.Add("30 Min");
                    m_ComboBoxPowerBlasterDataFreq.Items.Add("45 Min");
                    m_ComboBoxPowerBlasterDataFreq.Items.Add("75 Min");
                    m_ComboBoxPowerBlasterDataFreq.Items.Add("1 Hour");

                    // The price input lists use the order Open 0, High 1, Low 2, Close 3. Every
                    // four-entry Open/High/Low/Close combo in this constructor, tracker or report,
                    // is filled in that order, so index 3 means Close in all of them.
                    m_ComboBoxDEMAInputX.Items.Add("Open");
                    m_ComboBoxDEMAInputX.Items.Add("High");
                    m_ComboBoxDEMAInputX.Items.Add("Low");
                    m_ComboBoxDEMAInputX.Items.Add("Close");

                    m_ComboBoxDEMAInputY.Items.Add("Open");
                    m_ComboBoxDEMAInputY.Items.Add("High");
                    m_ComboBoxDEMAInputY.Items.Add("Low");
                    m_ComboBoxDEMAInputY.Items.Add("Close");

                    m_ComboBoxTEMAInputX.Items.Add("Open");
                    m_ComboBoxTEMAInputX.Items.Add("High");
                    m_ComboBoxTEMAInputX.Items.Add("Low");
                    m_ComboBoxTEMAInputX.Items.Add("Close");

                    m_ComboBoxTEMAInputY.Items.Add("Open");
                    m_ComboBoxTEMAInputY.Items.Add("High");
                    m_ComboBoxTEMAInputY.Items.Add("Low");
                    m_ComboBoxTEMAInputY.Items.Add("Close");

                    m_ComboBoxMovAvgInputX.Items.Add("Open");
                    m_ComboBoxMovAvgInputX.Items.Add("High");
                    m_ComboBoxMovAvgInputX.Items.Add("Low");
                    m_ComboBoxMovAvgInputX.Items.Add("Close");

                    m_ComboBoxMovAvgInputY.Items.Add("Open");
                    m_ComboBoxMovAvgInputY.Items.Add("High");
                    m_ComboBoxMovAvgInputY.Items.Add("Low");
                    m_ComboBoxMovAvgInputY.Items.Add("Close");

                    m_ComboBoxAlligatorInputX.Items.Add("Open");
                    m_ComboBoxAlligatorInputX.Items.Add("High");
                    m_ComboBoxAlligatorInputX.Items.Add("Low");
                    m_ComboBoxAlligatorInputX.Items.Add("Close");

                    m_ComboBoxAlligatorInputY.Items.Add("Open");
                    m_ComboBoxAlligatorInputY.Items.Add("High");
                    m_ComboBoxAlligatorInputY.Items.Add("Low");
                    m_ComboBoxAlligatorInputY.Items.Add("Close");

                    m_ComboBoxBolInput.Items.Add("Open");
                    m_ComboBoxBolInput.Items.Add("High");
                    m_ComboBoxBolInput.Items.Add("Low");
                    m_ComboBoxBolInput.Items.Add("Close");

                    // This combo picks one of three Donchian variants rather than a price field:
                    // index 0 is "High Low Donchian", 1 is "Open High Low Donchian" and 2 is "Open
                    // Donchian". The four-entry combo filled next offers the Open/High/Low/Close
                    // choice separately.
                    m_ComboBoxDonInput.Items.Add("High Low Donchian");
                    m_ComboBoxDonInput.Items.Add("Open High Low Donchian");
                    m_ComboBoxDonInput.Items.Add("Open Donchian");

                    m_ComboBoxDonOHLCInput.Items.Add("Open");
                    m_ComboBoxDonOHLCInput.Items.Add("High");
                    m_ComboBoxDonOHLCInput.Items.Add("Low");
                    m_ComboBoxDonOHLCInput.Items.Add("Close");

                    // The Bollinger panel gets both this list and the input list above, each with
                    // the same four entries filled separately. The two combos therefore keep
                    // independent selections.
                    m_ComboBoxBolOHLCInput.Items.Add("Open");
                    m_ComboBoxBolOHLCInput.Items.Add("High");
                    m_ComboBoxBolOHLCInput.Items.Add("Low");
                    m_ComboBoxBolOHLCInput.Items.Add("Close");

                    // The field-type combos for MACD through Swing all receive the same four price
                    // fields in the same order. None of them is given a selection here, so each
                    // starts at -1.
                    m_ComboBoxMACDFieldType.Items.Add("Open");
                    m_ComboBoxMACDFieldType.Items.Add("High");
                    m_ComboBoxMACDFieldType.Items.Add("Low");
                    m_ComboBoxMACDFieldType.Items.Add("Close");

                    m_ComboBoxParaSARFieldType.Items.Add("Open");
                    m_ComboBoxParaSARFieldType.Items.Add("High");
                    m_ComboBoxParaSARFieldType.Items.Add("Low");
                    m_ComboBoxParaSARFieldType.Items.Add("Close");

                    m_ComboBoxSuperTrendFieldType.Items.Add("Open");
                    m_ComboBoxSuperTrendFieldType.Items.Add("High");
                    m_ComboBoxSuperTrendFieldType.Items.Add("Low");
                    m_ComboBoxSuperTrendFieldType.Items.Add("Close");

                    m_ComboBoxRSIFieldType.Items.Add("Open");
                    m_ComboBoxRSIFieldType.Items.Add("High");
                    m_ComboBoxRSIFieldType.Items.Add("Low");
                    m_ComboBoxRSIFieldType.Items.Add("Close");

                    m_ComboBoxCMOFieldType.Items.Add("Open");
                    m_ComboBoxCMOFieldType.Items.Add("High");
                    m_ComboBoxCMOFieldType.Items.Add("Low");
                    m_ComboBoxCMOFieldType.Items.Add("Close");

                    m_ComboBoxATRFieldType.Items.Add("Open");
                    m_ComboBoxATRFieldType.Items.Add("High");
                    m_ComboBoxATRFieldType.Items.Add("Low");
                    m_ComboBoxATRFieldType.Items.Add("Close");

                    m_ComboBoxROCFieldType.Items.Add("Open");
                    m_ComboBoxROCFieldType.Items.Add("High");
                    m_ComboBoxROCFieldType.Items.Add("Low");
                    m_ComboBoxROCFieldType.Items.Add("Close");

                    m_ComboBoxTRIXFieldType.Items.Add("Open");
                    m_ComboBoxTRIXFieldType.Items.Add("High");
                    m_ComboBoxTRIXFieldType.Items.Add("Low");
                    m_ComboBoxTRIXFieldType.Items.Add("Close");

                    m_ComboBoxPriceQueryFieldType.Items.Add("Open");
                    m_ComboBoxPriceQueryFieldType.Items.Add("High");
                    m_ComboBoxPriceQueryFieldType.Items.Add("Low");
                    m_ComboBoxPriceQueryFieldType.Items.Add("Close");

                    // This combo holds the same four entries as the price field-type combo above
                    // it, so the price panel offers two independent price-field choices with
                    // matching indices.
                    m_ComboboxPriceInput2.Items.Add("Open");
                    m_ComboboxPriceInput2.Items.Add("High");
                    m_ComboboxPriceInput2.Items.Add("Low");
                    m_ComboboxPriceInput2.Items.Add("Close");

                    m_ComboBoxPivotPointFieldType.Items.Add("Open");
                    m_ComboBoxPivotPointFieldType.Items.Add("High");
                    m_ComboBoxPivotPointFieldType.Items.Add("Low");
                    m_ComboBoxPivotPointFieldType.Items.Add("Close");

                    m_ComboBoxSwingFieldType.Items.Add("Open");
                    m_ComboBoxSwingFieldType.Items.Add("High");
                    m_ComboBoxSwingFieldType.Items.Add("Low");
                    m_ComboBoxSwingFieldType.Items.Add("Close");

                    // DEMA
                    m_ComboBoxDEMAConditions.Items.Add("X CrossOver Y by Z%");
                    // The DEMA conditions, and the TEMA ones below, have four X-against-Y entries
                    // at indices 0 to 3. They are followed by the same four with OHLC in place of
                    // X at 4 to 7, so index 4 is "OHLC CrossOver Y by Z%".
                    m_ComboBoxDEMAConditions.Items.Add("X CrossUnder Y by Z%");
                    m_ComboBoxDEMAConditions.Items.Add("X Above Y by Z%");
                    m_ComboBoxDEMAConditions.Items.Add("X Below Y by Z%");
                    m_ComboBoxDEMAConditions.Items.Add("OHLC CrossOver Y by Z%");
                    m_ComboBoxDEMAConditions.Items.Add("OHLC CrossUnder Y by Z%");
                    m_ComboBoxDEMAConditions.Items.Add("OHLC Above Y by Z%");
                    m_ComboBoxDEMAConditions.Items.Add("OHLC Below Y by Z%");

                    // TEMA
                    m_ComboBoxTEMAConditions.Items.Add("X CrossOver Y by Z%");
                    m_ComboBoxTEMAConditions.Items.Add("X CrossUnder Y by Z%");
                    m_ComboBoxTEMAConditions.Items.Add("X Above Y by Z%");
                    m_ComboBoxTEMAConditions.Items.Add("X Below Y by Z%");
                    m_ComboBoxTEMAConditions.Items.Add("OHLC CrossOver Y by Z%");
                    m_ComboBoxTEMAConditions.Items.Add("OHLC CrossUnder Y by Z%");
                    m_ComboBoxTEMAConditions.Items.Add("OHLC Above Y by Z%");
                    m_ComboBoxTEMAConditions.Items.Add("OHLC Below Y by Z%");

                    // The moving-average list has twelve entries because it adds two "within 0-Z
                    // %" forms after each group of four. Its OHLC group therefore starts at index
                    // 6 rather than 4 as in the DEMA list. The same condition text can thus sit at
                    // different indices in different combos.
                    m_ComboBoxMovAvgConditions.Items.Add("X CrossOver Y by Z%");
                    m_ComboBoxMovAvgConditions.Items.Add("X CrossUnder Y by Z%");
                    m_ComboBoxMovAvgConditions.Items.Add("X Above Y by Z%");
                    m_ComboBoxMovAvgConditions.Items.Add("X Below Y by Z%");
                    m_ComboBoxMovAvgConditions.Items.Add("X Above Y within 0-Z %");
                    m_ComboBoxMovAvgConditions.Items.Add("X Below Y  within 0-Z %");
                    m_ComboBoxMovAvgConditions.Items.Add("OHLC CrossOver Y by Z%");
                    m_ComboBoxMovAvgConditions.Items.Add("OHLC CrossUnder Y by Z%");
                    m_ComboBoxMovAvgConditions.Items.Add("OHLC Above Y by Z%");
                    m_ComboBoxMovAvgConditions.Items.Add("OHLC Below Y by Z%");
                    m_ComboBoxMovAvgConditions.Items.Add("OHLC Above Y within 0-Z %");
                    m_ComboBoxMovAvgConditions.Items.Add("OHLC Below Y within 0-Z %");

                    // The Ichimoku conditions add a third group of four with CHIKOU_SPAN as the
                    // left side, for twelve entries in total. "CHIKOU_SPAN CrossOver Y by Z%" is
                    // at index 8.
                    m_ComboBoxIchimokuConditions.Items.Add("X CrossOver Y by Z%");
                    m_ComboBoxIchimokuConditions.Items.Add("X CrossUnder Y by Z%");
                    m_ComboBoxIchimokuConditions.Items.Add("X Above Y by Z%");
                    m_ComboBoxIchimokuConditions.Items.Add("X Below Y by Z%");
                    m_ComboBoxIchimokuConditions.Items.Add("OHLC CrossOver Y by Z%");
                    m_ComboBoxIchimokuConditions.Items.Add("OHLC CrossUnder Y by Z%");
                    m_ComboBoxIchimokuConditions.Items.Add("OHLC Above Y by Z%");
                    m_ComboBoxIchimokuConditions.Items.Add("OHLC Below Y by Z%");
                    m_ComboBoxIchimokuConditions.Items.Add("CHIKOU_SPAN CrossOver Y by Z%");
                    m_ComboBoxIchimokuConditions.Items.Add("CHIKOU_SPAN CrossUnder Y by Z%");
                    m_ComboBoxIchimokuConditions.Items.Add("CHIKOU_SPAN Above Y by Z%");
                    m_ComboBoxIchimokuConditions.Items.Add("CHIKOU_SPAN Below Y by Z%");

                    // The X and Y lines share four entries in the same order, TENKAN_SEN at 0
                    // through SENKOU_SPAN_B at 3. Picking the same index in both names the same
                    // line on each side.
                    m_ComboBoxIchimokuX.Items.Add("TENKAN_SEN");
                    m_ComboBoxIchimokuX.Items.Add("KIJUN_SEN");
                    m_ComboBoxIchimokuX.Items.Add("SENKOU_SPAN_A");
                    m_ComboBoxIchimokuX.Items.Add("SENKOU_SPAN_B");

                    m_ComboBoxIchimokuY.Items.Add("TENKAN_SEN");
                    m_ComboBoxIchimokuY.Items.Add("KIJUN_SEN");
                    m_ComboBoxIchimokuY.Items.Add("SENKOU_SPAN_A");
                    m_ComboBoxIchimokuY.Items.Add("SENKOU_SPAN_B");

                    m_ComboBoxIchimokuDataFreq.Items.Add("1 Min");
                    m_ComboBoxIchimokuDataFreq.Items.Add("3 Min");
                    m_ComboBoxIchimokuDataFreq.Items.Add("5 Min");
                    m_ComboBoxIchimokuDataFreq.Items.Add("10 Min");
                    m_ComboBoxIchimokuDataFreq.Items.Add("15 Min");
                    m_ComboBoxIchimokuDataFreq.Items.Add("30 Min");
                    m_ComboBoxIchimokuDataFreq.Items.Add("45 Min");
                    m_ComboBoxIchimokuDataFreq.Items.Add("75 Min");
                    m_ComboBoxIchimokuDataFreq.Items.Add("1 Hour");
                    m_ComboBoxIchimokuDataFreq.Items.Add("Daily");

                    // Both Ichimoku input lists are filled here, although the X input combo and
                    // its label are hidden further down. The hidden combo still carries its four
                    // entries.
                    m_ComboBoxIchimokuInputX.Items.Add("Open");
                    m_ComboBoxIchimokuInputX.Items.Add("High");
                    m_ComboBoxIchimokuInputX.Items.Add("Low");
                    m_ComboBoxIchimokuInputX.Items.Add("Close");

                    m_ComboBoxIchimokuInputY.Items.Add("Open");
                    m_ComboBoxIchimokuInputY.Items.Add("High");
                    m_ComboBoxIchimokuInputY.Items.Add("Low");
                    m_ComboBoxIchimokuInputY.Items.Add("Close");

                    // The volume conditions have fifteen entries. Most carry a Z% threshold, but
                    // "Current X Minute Volume > Target" at index 8 and the two "Volume X
                    // Above/Below Volume Y" entries at 13 and 14 do not.
                    m_ComboBoxVolumeConditions.Items.Add("X CrossOver Y by Z%");
                    m_ComboBoxVolumeConditions.Items.Add("X CrossUnder Y by Z%");
                    m_ComboBoxVolumeConditions.Items.Add("Volume Rising For Last N Bars by Z%");
                    m_ComboBoxVolumeConditions.Items.Add("Volume Falling For Last N Bars by Z%");
                    m_ComboBoxVolumeConditions.Items.Add("Volume CrossOver Y by Z%");
                    m_ComboBoxVolumeConditions.Items.Add("Volume CrossUnder Y by Z%");
                    m_ComboBoxVolumeConditions.Items.Add("Current X Minute Volume > Previous X Minute Volume by Z%");
                    m_ComboBoxVolumeConditions.Items.Add("Current X Minute Volume > (Total - Current X Minute Volume) by Z%");
                    m_ComboBoxVolumeConditions.Items.Add("Current X Minute Volume > Target");
                    m_ComboBoxVolumeConditions.Items.Add("Volume Crossing Highest Volume in Last N Bars by Z%");
                    m_ComboBoxVolumeConditions.Items.Add("Volume Crossing Lowest Volume in Last N Bars by Z%");
                    m_ComboBoxVolumeConditions.Items.Add("Volume CrossOver Highest Volume in Last N Bars by Z%");
                    m_ComboBoxVolumeConditions.Items.Add("Volume CrossUnder Lowest Volume in Last N Bars by Z%");
                    m_ComboBoxVolumeConditions.Items.Add("Volume X Above Volume Y");
                    m_ComboBoxVolumeConditions.Items.Add("Volume X Below Volume Y");

                    // The Alligator conditions use the DEMA layout, with X forms at 0 to 3 and
                    // OHLC forms at 4 to 7.
                    m_ComboBoxAlligatorConditions.Items.Add("X CrossOver Y by Z%");
                    m_ComboBoxAlligatorConditions.Items.Add("X CrossUnder Y by Z%");
                    m_ComboBoxAlligatorConditions.Items.Add("X Above Y by Z%");
                    m_ComboBoxAlligatorConditions.Items.Add("X Below Y by Z%");
                    m_ComboBoxAlligatorConditions.Items.Add("OHLC CrossOver Y by Z%");
                    m_ComboBoxAlligatorConditions.Items.Add("OHLC CrossUnder Y by Z%");
                    m_ComboBoxAlligatorConditions.Items.Add("OHLC Above Y by Z%");
                    m_ComboBoxAlligatorConditions.Items.Add("OHLC Below Y by Z%");

                    // The open-interest list has nine entries. The last two, at indices 7 and 8,
                    // compare the current X-minute OI with the previous day's X-minute OI.
                    m_ComboBoxOIConditions.Items.Add("X CrossOver Y by Z%");
                    m_ComboBoxOIConditions.Items.Add("X CrossUnder Y by Z%");
                    m_ComboBoxOIConditions.Items.Add("OI Rising For Last N Bars by Z%");
                    m_ComboBoxOIConditions.Items.Add("OI Falling For Last N Bars by Z%");
                    m_ComboBoxOIConditions.Items.Add("OI CrossOver Y by Z%");
                    m_ComboBoxOIConditions.Items.Add("OI CrossUnder Y by Z%");
                    m_ComboBoxOIConditions.Items.Add("Current X Minute OI > Previous X Minute OI by Z%");
                    m_ComboBoxOIConditions.Items.Add("Current X Minute OI Above Previous Day X Minute OI by Z%");
                    m_ComboBoxOIConditions.Items.Add("Current X Minute OI Below Previous Day X Minute OI by Z%");

                    // The Bollinger conditions have eighteen entries in three groups of six:
                    // crossings at 0 to 5, above/below at 6 to 11, and within-0-Z forms at 12 to
                    // 17. The first two groups run Upper, Middle, Lower, but the within group runs
                    // Lower, Middle, Upper. So "OHLC Above Bollinger Upper Band within 0-Z %" is
                    // index 16, not 12.
                    m_ComboBoxBollingerConditions.Items.Add("OHLC CrossOver Bollinger Upper Band by Z%");
                    m_ComboBoxBollingerConditions.Items.Add("OHLC CrossUnder Bollinger Upper Band by Z%");
                    m_ComboBoxBollingerConditions.Items.Add("OHLC CrossOver Bollinger Middle Band by Z%");
                    m_ComboBoxBollingerConditions.Items.Add("OHLC CrossUnder Bollinger Middle Band by Z%");
                    m_ComboBoxBollingerConditions.Items.Add("OHLC CrossOver Bollinger Lower Band by Z%");
                    m_ComboBoxBollingerConditions.Items.Add("OHLC CrossUnder Bollinger Lower Band by Z%");
                    m_ComboBoxBollingerConditions.Items.Add("OHLC Above Bollinger Upper Band by Z%");
                    m_ComboBoxBollingerConditions.Items.Add("OHLC Below Bollinger Upper Band by Z%");
                    m_ComboBoxBollingerConditions.Items.Add("OHLC Above Bollinger Middle Band by Z%");
                    m_ComboBoxBollingerConditions.Items.Add("OHLC Below Bollinger Middle Band by Z%");
                    m_ComboBoxBollingerConditions.Items.Add("OHLC Above Bollinger Lower Band by Z%");
                    m_ComboBoxBollingerConditions.Items.Add("OHLC Below Bollinger Lower Band by Z%");
                    m_ComboBoxBollingerConditions.Items.Add("OHLC Above Bollinger Lower Band within 0-Z %");
                    m_ComboBoxBollingerConditions.Items.Add("OHLC Below Bollinger Lower Band within 0-Z %");
                    m_ComboBoxBollingerConditions.Items.Add("OHLC Above Bollinger Middle Band within 0-Z %");
                    m_ComboBoxBollingerConditions.Items.Add("OHLC Below Bollinger Middle Band within 0-Z %");
                    m_ComboBoxBollingerConditions.Items.Add("OHLC Above Bollinger Upper Band within 0-Z %");
                    m_ComboBoxBollingerConditions.Items.Add("OHLC Below Bollinger Upper Band within 0-Z %");

                    // The Donchian list repeats the first twelve Bollinger entries with Donchian
                    // in place of Bollinger. It has no within-0-Z forms, so indices 0 to 11 line
                    // up with the Bollinger list.
                    m_ComboBoxDonchianConditions.Items.Add("OHLC CrossOver Donchian Upper Band by Z%");
                    m_ComboBoxDonchianConditions.Items.Add("OHLC CrossUnder Donchian Upper Band by Z%");
                    m_ComboBoxDonchianConditions.Items.Add("OHLC CrossOver Donchian Middle Band by Z%");
                    m_ComboBoxDonchianConditions.Items.Add("OHLC CrossUnder Donchian Middle Band by Z%");
                    m_ComboBoxDonchianConditions.Items.Add("OHLC CrossOver Donchian Lower Band by Z%");
                    m_ComboBoxDonchianConditions.Items.Add("OHLC CrossUnder Donchian Lower Band by Z%");
                    m_ComboBoxDonchianConditions.Items.Add("OHLC Above Donchian Upper Band by Z%");
                    m_ComboBoxDonchianConditions.Items.Add("OHLC Below Donchian Upper Band by Z%");
                    m_ComboBoxDonchianConditions.Items.Add("OHLC Above Donchian Middle Band by Z%");
                    m_ComboBoxDonchianConditions.Items.Add("OHLC Below Donchian Middle Band by Z%");
                    m_ComboBoxDonchianConditions.Items.Add("OHLC Above Donchian Lower Band by Z%");
                    m_ComboBoxDonchianConditions.Items.Add("OHLC Below Donchian Lower Band by Z%");

                    // The SAR conditions have crossings at 0 to 3 and above/below at 4 to 7.
                    // Within each group the Previous SAR forms come before the plain SAR forms, so
                    // "OHLC CrossOver SAR by Z%" is index 2.
                    m_ComboBoxParaSARConditions.Items.Add("OHLC CrossOver Previous SAR by Z%");
                    m_ComboBoxParaSARConditions.Items.Add("OHLC CrossUnder Previous SAR by Z%");
                    m_ComboBoxParaSARConditions.Items.Add("OHLC CrossOver SAR by Z%");
                    m_ComboBoxParaSARConditions.Items.Add("OHLC CrossUnder SAR by Z%");
                    m_ComboBoxParaSARConditions.Items.Add("OHLC Above Previous SAR by Z%");
                    m_ComboBoxParaSARConditions.Items.Add("OHLC Below Previous SAR by Z%");
                    m_ComboBoxParaSARConditions.Items.Add("OHLC Above SAR by Z%");
                    m_ComboBoxParaSARConditions.Items.Add("OHLC Below SAR by Z%");

                    // The Super Trend list has four entries, crossing over and under at 0 and 1
                    // and above and below at 2 and 3, all with OHLC as the left side.
                    m_ComboBoxSuperTrendConditions.Items.Add("OHLC CrossOver Super Trend by Z%");
                    m_ComboBoxSuperTrendConditions.Items.Add("OHLC CrossUnder Super Trend by Z%");
                    m_ComboBoxSuperTrendConditions.Items.Add("OHLC Above Super Trend by Z%");
                    m_ComboBoxSuperTrendConditions.Items.Add("OHLC Below Super Trend by Z%");

                    // The RSI conditions have twenty-four entries. Indices 0 to 15 compare RSI
                    // with its moving average or zones. Indices 16 and 17 are "RSI Above Value"
                    // and "RSI Below Value" without a Z%. Indices 18 to 23 are bar-count forms,
                    // starting with rising for the last N bars.
                    m_ComboBoxRSIConditions.Items.Add("RSI CrossOver Moving Average by Z%");
                    m_ComboBoxRSIConditions.Items.Add("RSI CrossUnder Moving Average by Z%");
                    m_ComboBoxRSIConditions.Items.Add("RSI Entering OverBought Zone by Z%");
                    m_ComboBoxRSIConditions.Items.Add("RSI Entering OverSold Zone by Z%");
                    m_ComboBoxRSIConditions.Items.Add("RSI Exiting OverBought Zone by Z%");
                    m_ComboBoxRSIConditions.Items.Add("RSI Exiting OverSold Zone by Z%");
                    m_ComboBoxRSIConditions.Items.Add("RSI CrossOver Moving Average in OverBought Zone by Z%");
                    m_ComboBoxRSIConditions.Items.Add("RSI CrossUnder Moving Average in OverBought Zone by Z%");
                    m_ComboBoxRSIConditions.Items.Add("RSI CrossOver Moving Average in OverSold Zone by Z%");
                    m_ComboBoxRSIConditions.Items.Add("RSI CrossUnder Moving Average in OverSold Zone by Z%");
                    m_ComboBoxRSIConditions.Items.Add("RSI Above Moving Average by Z%");
                    m_ComboBoxRSIConditions.Items.Add("RSI Below Moving Average by Z%");
                    m_ComboBoxRSIConditions.Items.Add("RSI Above Moving Average in OverBought Zone by Z%");
                    m_ComboBoxRSIConditions.Items.Add("RSI Below Moving Average in OverBought Zone by Z%");
                    m_ComboBoxRSIConditions.Items.Add("RSI Above Moving Average in OverSold Zone by Z%");
                    m_ComboBoxRSIConditions.Items.Add("RSI Below Moving Average in OverSold Zone by Z%");
                    m_ComboBoxRSIConditions.Items.Add("RSI Above Value");
                    m_ComboBoxRSIConditions.Items.Add("RSI Below Value");
                    m_ComboBoxRSIConditions.Items.Add("RSI Rising For Last N Bars by Z%");
                    m_ComboBoxRSIConditions.Items.Add("RSI Falling For Last N Bars by Z%");
                    m_ComboBoxRSIConditions.Items.Add("RSI Crossing Highest High in Last N Bars by Z%");
                    m_ComboBoxRSIConditions.Items.Add("RSI Crossing Lowest Low in Last N Bars by Z%");
                    m_ComboBoxRSIConditions.Items.Add("RSI CrossOver Highest High in Last N Bars by Z%");
                    m_ComboBoxRSIConditions.Items.Add("RSI CrossUnder Lowest Low in Last N Bars by Z%");

                    // The CMO list repeats the first eighteen RSI entries word for word, with CMO
                    // in place of RSI, so indices 0 to 17 line up between the two combos. It has
                    // none of the N-bar forms.
                    m_ComboBoxCMOConditions.Items.Add("CMO CrossOver Moving Average by Z%");
                    m_ComboBoxCMOConditions.Items.Add("CMO CrossUnder Moving Average by Z%");
                    m_ComboBoxCMOConditions.Items.Add("CMO Entering OverBought Zone by Z%");
                    m_ComboBoxCMOConditions.Items.Add("CMO Entering OverSold Zone by Z%");
                    m_ComboBoxCMOConditions.Items.Add("CMO Exiting OverBought Zone by Z%");
                    m_ComboBoxCMOConditions.Items.Add("CMO Exiting OverSold Zone by Z%");
                    m_ComboBoxCMOConditions.Items.Add("CMO CrossOver Moving Average in OverBought Zone by Z%");
                    m_ComboBoxCMOConditions.Items.Add("CMO CrossUnder Moving Average in OverBought Zone by Z%");
                    m_ComboBoxCMOConditions.Items.Add("CMO CrossOver Moving Average in OverSold Zone by Z%");
                    m_ComboBoxCMOConditions.Items.Add("CMO CrossUnder Moving Average in OverSold Zone by Z%");
                    m_ComboBoxCMOConditions.Items.Add("CMO Above Moving Average by Z%");
                    m_ComboBoxCMOConditions.Items.Add("CMO Below Moving Average by Z%");
                    m_ComboBoxCMOConditions.Items.Add("CMO Above Moving Average in OverBought Zone by Z%");
                    m_ComboBoxCMOConditions.Items.Add("CMO Below Moving Average in OverBought Zone by Z%");
                    m_ComboBoxCMOConditions.Items.Add("CMO Above Moving Average in OverSold Zone by Z%");
                    m_ComboBoxCMOConditions.Items.Add("CMO Below Moving Average in OverSold Zone by Z%");
                    m_ComboBoxCMOConditions.Items.Add("CMO Above Value");
                    m_ComboBoxCMOConditions.Items.Add("CMO Below Value");

                    // The CMF list has moving-average forms at 0 to 3 and zero-line forms at 4 to
                    // 7, each as crossover, crossunder, above, below.
                    m_ComboBoxCMFConditions.Items.Add("CMF CrossOver Moving Average by Z%");
                    m_ComboBoxCMFConditions.Items.Add("CMF CrossUnder Moving Average by Z%");
                    m_ComboBoxCMFConditions.Items.Add("CMF Above Moving Average by Z%");
                    m_ComboBoxCMFConditions.Items.Add("CMF Below Moving Average by Z%");
                    m_ComboBoxCMFConditions.Items.Add("CMF CrossOver Zero Line by Z%");
                    m_ComboBoxCMFConditions.Items.Add("CMF CrossUnder Zero Line by Z%");
                    m_ComboBoxCMFConditions.Items.Add("CMF Above Zero Line by Z%");
                    m_ComboBoxCMFConditions.Items.Add("CMF Below Zero Line by Z%");

                    // The HV list has four moving-average forms only, in the same crossover,
                    // crossunder, above, below order as the first CMF group.
                    m_ComboBoxHVConditions.Items.Add("HV CrossOver Moving Average by Z%");
                    m_ComboBoxHVConditions.Items.Add("HV CrossUnder Moving Average by Z%");
                    m_ComboBoxHVConditions.Items.Add("HV Above Moving Average by Z%");
                    m_ComboBoxHVConditions.Items.Add("HV Below Moving Average by Z%");

                    // The AROON list has six entries that use "Strong" and "Weak" zones where the
                    // RSI list uses OverBought and OverSold. Entering forms are at 2 and 3,
                    // exiting forms at 4 and 5.
                    m_ComboBoxAROONConditions.Items.Add("Aroon CrossOver Moving Average by Z% ");
                    m_ComboBoxAROONConditions.Items.Add("Aroon CrossUnder Moving Average by Z%");
                    m_ComboBoxAROONConditions.Items.Add("Aroon Entering Strong Zone by Z%");
                    m_ComboBoxAROONConditions.Items.Add("Aroon Entering Weak Zone by Z%");
                    m_ComboBoxAROONConditions.Items.Add("Aroon Exiting Strong Zone by Z%");
                    m_ComboBoxAROONConditions.Items.Add("Aroon Exiting Weak Zone by Z%");

                    // The ATR conditions have the same four moving-average forms as HV, in the
                    // same order.
                    m_ComboBoxATRConditions.Items.Add("ATR CrossOver Moving Average by Z%");
                    m_ComboBoxATRConditions.Items.Add("ATR CrossUnder Moving Average by Z%");
                    m_ComboBoxATRConditions.Items.Add("ATR Above Moving Average by Z%");
                    m_ComboBoxATRConditions.Items.Add("ATR Below Moving Average by Z%");

                    // The ROC list has eighteen entries. The zero-line crossings at 6 and 7 and
                    // the Above/Below Value entries at 16 and 17 carry no Z%, while the value
                    // crossings at 8 and 9 do.
                    m_ComboBoxROCConditions.Items.Add("ROC CrossOver Moving Average by Z%");
                    m_ComboBoxROCConditions.Items.Add("ROC CrossUnder Moving Average by Z%");
                    m_ComboBoxROCConditions.Items.Add("ROC CrossOver Moving Average Above Zero-Line by Z%");
                    m_ComboBoxROCConditions.Items.Add("ROC CrossUnder Moving Average Above Zero-Line by Z%");
                    m_ComboBoxROCConditions.Items.Add("ROC CrossOver Moving Average Below Zero-Line by Z%");
                    m_ComboBoxROCConditions.Items.Add("ROC CrossUnder Moving Average Below Zero-Line by Z%");
                    m_ComboBoxROCConditions.Items.Add("ROC CrossOver Zero-Line");
                    m_ComboBoxROCConditions.Items.Add("ROC CrossUnder Zero-Line");
                    m_ComboBoxROCConditions.Items.Add("ROC CrossOver Value by Z%");
                    m_ComboBoxROCConditions.Items.Add("ROC CrossUnder Value by Z%");
                    m_ComboBoxROCConditions.Items.Add("ROC Above Moving Average by Z%");
                    m_ComboBoxROCConditions.Items.Add("ROC Below Moving Average by Z%");
                    m_ComboBoxROCConditions.Items.Add("ROC Above Moving Average Above Zero-Line by Z%");
                    m_ComboBoxROCConditions.Items.Add("ROC Below Moving Average Above Zero-Line by Z%");
                    m_ComboBoxROCConditions.Items.Add("ROC Above Moving Average Below Zero-Line by Z%");
                    m_ComboBoxROCConditions.Items.Add("ROC Below Moving Average Below Zero-Line by Z%");
                    m_ComboBoxROCConditions.Items.Add("ROC Above Value");
                    m_ComboBoxROCConditions.Items.Add("ROC Below Value");

                    // Index 0 here is the "-SELECT-" placeholder, RISING is 1 and FALLING is 2. No
                    // selection is set, so the combo starts at -1 rather than on the placeholder.
                    m_ComboBoxATRBarCond.Items.Add("-SELECT-");
                    m_ComboBoxATRBarCond.Items.Add("RISING");
                    m_ComboBoxATRBarCond.Items.Add("FALLING");

                    // The CCI list has ten entries. Its zone entries run Entering OverBought,
                    // Exiting OverBought, Entering OverSold, Exiting OverSold, unlike the RSI
                    // order of both Entering forms before both Exiting forms. "CCI Exiting
                    // OverBought Zone by Z%" is index 3, while the RSI equivalent is index 4.
                    m_ComboBoxCCIConditions.Items.Add("CCI CrossOver Moving Average by Z%");
                    m_ComboBoxCCIConditions.Items.Add("CCI CrossUnder Moving Average by Z%");
                    m_ComboBoxCCIConditions.Items.Add("CCI Entering OverBought Zone by Z%");
                    m_ComboBoxCCIConditions.Items.Add("CCI Exiting OverBought Zone by Z%");
                    m_ComboBoxCCIConditions.Items.Add("CCI Entering OverSold Zone by Z%");
                    m_ComboBoxCCIConditions.Items.Add("CCI Exiting OverSold Zone by Z%");
                    m_ComboBoxCCIConditions.Items.Add("CCI Above Moving Average by Z%");
                    m_ComboBoxCCIConditions.Items.Add("CCI Below Moving Average by Z%");
                    m_ComboBoxCCIConditions.Items.Add("CCI Above Value");
                    m_ComboBoxCCIConditions.Items.Add("CCI Below Value");

                    // The TRIX list has signal forms (crossover, crossunder) at 0 and 1 and value
                    // crossings at 2 and 3. Signal above/below is at 4 and 5, and value
                    // above/below, without a Z%, at 6 and 7.
                    m_ComboBoxTRIXConditions.Items.Add("TRIX CrossOver Signal by Z%");
                    m_ComboBoxTRIXConditions.Items.Add("TRIX CrossUnder Signal by Z%");
                    m_ComboBoxTRIXConditions.Items.Add("TRIX CrossOver Value by Z%");
                    m_ComboBoxTRIXConditions.Items.Add("TRIX CrossUnder Value by Z%");
                    m_ComboBoxTRIXConditions.Items.Add("TRIX Above Signal by Z%");
                    m_ComboBoxTRIXConditions.Items.Add("TRIX Below Signal by Z%");
                    m_ComboBoxTRIXConditions.Items.Add("TRIX Above Value");
                    m_ComboBoxTRIXConditions.Items.Add("TRIX Below Value");

                    // The Stochastic list has ten entries, all comparing against StochD or zones.
                    // The zone order matches CCI, with each Entering form followed by its Exiting
                    // form.
                    m_ComboBoxStochasticConditions.Items.Add("Stochastic CrossOver StochD by Z%");
                    m_ComboBoxStochasticConditions.Items.Add("Stochastic CrossUnder StochD by Z%");
                    m_ComboBoxStochasticConditions.Items.Add("Stochastic Entering OverBought Zone by Z%");
                    m_ComboBoxStochasticConditions.Items.Add("Stochastic Exiting OverBought Zone by Z%");
                    m_ComboBoxStochasticConditions.Items.Add("Stochastic Entering OverSold Zone by Z%");
                    m_ComboBoxStochasticConditions.Items.Add("Stochastic Exiting OverSold Zone by Z%");
                    m_ComboBoxStochasticConditions.Items.Add("Stochastic CrossOver StochD in OverBought Zone by Z%");
                    m_ComboBoxStochasticConditions.Items.Add("Stochastic CrossUnder StochD in OverBought Zone by Z%");
                    m_ComboBoxStochasticConditions.Items.Add("Stochastic CrossOver StochD in OverSold Zone by Z%");
                    m_ComboBoxStochasticConditions.Items.Add("Stochastic CrossUnder StochD in OverSold Zone by Z%");

                    // All eight Keltner conditions use Close as the left side: crossings against
                    // the upper and lower bands at 0 to 3, and above/below at 4 to 7.
                    m_ComboBoxKeltnerConditions.Items.Add("Close CrossOver Keltner Channel UpperBand by Z%");
                    m_ComboBoxKeltnerConditions.Items.Add("Close CrossUnder Keltner Channel UpperBand by Z%");
                    m_ComboBoxKeltnerConditions.Items.Add("Close CrossOver Keltner Channel LowerBand by Z%");
                    m_ComboBoxKeltnerConditions.Items.Add("Close CrossUnder Keltner Channel LowerBand by Z%");
                    m_ComboBoxKeltnerConditions.Items.Add("Close Above Keltner Channel UpperBand by Z%");
                    m_ComboBoxKeltnerConditions.Items.Add("Close Below Keltner Channel UpperBand by Z%");
                    m_ComboBoxKeltnerConditions.Items.Add("Close Above Keltner Channel LowerBand by Z%");
                    m_ComboBoxKeltnerConditions.Items.Add("Close Below Keltner Channel LowerBand by Z%");

                    // The price query list has twenty-nine entries. Indices 2 and 3 use a Y value
                    // instead of Z%. Indices 23 and 24 take two bar counts and two percentages
                    // (N1/Z1 and N2/Z2). The last four, 25 to 28, are "Open = High", "Open = Low",
                    // "Day High" and "Day Low", which take no threshold.
                    m_ComboBoxPriceQueryConditions.Items.Add("OHLC Rising For Last N Bars by Z%");
                    m_ComboBoxPriceQueryConditions.Items.Add("OHLC Falling For Last N Bars by Z%");
                    m_ComboBoxPriceQueryConditions.Items.Add("OHLC Rising For Last N Bars by Y Value in Rs.");
                    m_ComboBoxPriceQueryConditions.Items.Add("OHLC Falling For Last N Bars by Y Value in Rs.");
                    m_ComboBoxPriceQueryConditions.Items.Add("OHLC Crossing Highest High in Last N Bars by Z%");
                    m_ComboBoxPriceQueryConditions.Items.Add("OHLC Crossing Lowest Low in Last N Bars by Z%");
                    m_ComboBoxPriceQueryConditions.Items.Add("OHLC CrossOver Highest High in Last N Bars by Z%");
                    m_ComboBoxPriceQueryConditions.Items.Add("OHLC CrossUnder Lowest Low in Last N Bars by Z%");
                    m_ComboBoxPriceQueryConditions.Items.Add("OHLC Crossing Lowest Low in Last N Bars by Z%");
                    m_ComboBoxPriceQueryConditions.Items.Add("OHLC CrossOver Previous Day High");
                    m_ComboBoxPriceQueryConditions.Items.Add("OHLC CrossUnder Previous Day High");
                    m_ComboBoxPriceQueryConditions.Items.Add("OHLC CrossOver Previous Day Close");
                    m_ComboBoxPriceQueryConditions.Items.Add("OHLC CrossUnder Previous Day Close");
                    m_ComboBoxPriceQueryConditions.Items.Add("OHLC CrossOver Previous Day Low");
                    m_ComboBoxPriceQueryConditions.Items.Add("OHLC CrossUnder Previous Day Low");
                    m_ComboBoxPriceQueryConditions.Items.Add("OHLC Above Previous Day High");
                    m_ComboBoxPriceQueryConditions.Items.Add("OHLC Below Previous Day High");
                    m_ComboBoxPriceQueryConditions.Items.Add("OHLC Above Previous Day Close");
                    m_ComboBoxPriceQueryConditions.Items.Add("OHLC Below Previous Day Close");
                    m_ComboBoxPriceQueryConditions.Items.Add("OHLC Above Previous Day Low");
                    m_ComboBoxPriceQueryConditions.Items.Add("OHLC Below Previous Day Low");
                    m_ComboBoxPriceQueryConditions.Items.Add("OHLC X Above OHLC Y");
                    m_ComboBoxPriceQueryConditions.Items.Add("OHLC X Below OHLC Y");
                    m_ComboBoxPriceQueryConditions.Items.Add("OHLC Rising for N1 Bars by Z1% and Reversal for N2 Bars by Z2%");
                    m_ComboBoxPriceQueryConditions.Items.Add("OHLC Falling for N1 Bars by Z1% and Reversal for N2 Bars by Z2%");
                    m_ComboBoxPriceQueryConditions.Items.Add("Open = High");
                    m_ComboBoxPriceQueryConditions.Items.Add("Open = Low");
                    m_ComboBoxPriceQueryConditions.Items.Add("Day High");
                    m_ComboBoxPriceQueryConditions.Items.Add("Day Low");

                    // The ADX list has only two entries, value crossover at 0 and crossunder at 1.
                    m_ComboBoxADXConditions.Items.Add("ADX CrossOver Value by Z%");
                    m_ComboBoxADXConditions.Items.Add("ADX CrossUnder Value by Z%");

                    // The Williams list has the same ten-entry layout as CCI, with Williams in
                    // place of CCI. Zone entries sit at 2 to 5 and value forms at 8 and 9.
                    m_ComboBoxWilliamsConditions.Items.Add("Williams CrossOver Moving Average by Z%");
                    m_ComboBoxWilliamsConditions.Items.Add("Williams CrossUnder Moving Average by Z%");
                    m_ComboBoxWilliamsConditions.Items.Add("Williams Entering OverBought Zone by Z%");
                    m_ComboBoxWilliamsConditions.Items.Add("Williams Exiting OverBought Zone by Z%");
                    m_ComboBoxWilliamsConditions.Items.Add("Williams Entering OverSold Zone by Z%");
                    m_ComboBoxWilliamsConditions.Items.Add("Williams Exiting OverSold Zone by Z%");
                    m_ComboBoxWilliamsConditions.Items.Add("Williams Above Moving Average by Z%");
                    m_ComboBoxWilliamsConditions.Items.Add("Williams Below Moving Average by Z%");
                    m_ComboBoxWilliamsConditions.Items.Add("Williams Above Value");
                    m_ComboBoxWilliamsConditions.Items.Add("Williams Below Value");

                    // The pivot list has thirty-six entries. Pivot point forms are at 0 to 3.
                    // Crossings over and under R1 to R4, then S1 to S4, are at 4 to 19.
                    // Above/below for R1 to R4, then S1 to S4, are at 20 to 35. For example, "OHLC
                    // CrossOver S1 by Z%" is index 12.
                    m_ComboBoxPivotPointConditions.Items.Add("OHLC CrossOver Pivot Point by Z%");
                    m_ComboBoxPivotPointConditions.Items.Add("OHLC CrossUnder Pivot Point by Z%");
                    m_ComboBoxPivotPointConditions.Items.Add("OHLC Above Pivot Point by Z%");
                    m_ComboBoxPivotPointConditions.Items.Add("OHLC Below Pivot Point by Z%");
                    m_ComboBoxPivotPointConditions.Items.Add("OHLC CrossOver R1 by Z%");
                    m_ComboBoxPivotPointConditions.Items.Add("OHLC CrossUnder R1 by Z%");
                    m_ComboBoxPivotPointConditions.Items.Add("OHLC CrossOver R2 by Z%");
                    m_ComboBoxPivotPointConditions.Items.Add("OHLC CrossUnder R2 by Z%");
                    m_ComboBoxPivotPointConditions.Items.Add("OHLC CrossOver R3 by Z%");
                    m_ComboBoxPivotPointConditions.Items.Add("OHLC CrossUnder R3 by Z%");
                    m_ComboBoxPivotPointConditions.Items.Add("OHLC CrossOver R4 by Z%");
                    m_ComboBoxPivotPointConditions.Items.Add("OHLC CrossUnder R4 by Z%");
                    m_ComboBoxPivotPointConditions.Items.Add("OHLC CrossOver S1 by Z%");
                    m_ComboBoxPivotPointConditions.Items.Add("OHLC CrossUnder S1 by Z%");
                    m_ComboBoxPivotPointConditions.Items.Add("OHLC CrossOver S2 by Z%");
                    m_ComboBoxPivotPointConditions.Items.Add("OHLC CrossUnder S2 by Z%");
                    m_ComboBoxPivotPointConditions.Items.Add("OHLC CrossOver S3 by Z%");
                    m_ComboBoxPivotPointConditions.Items.Add("OHLC CrossUnder S3 by Z%");
                    m_ComboBoxPivotPointConditions.Items.Add("OHLC CrossOver S4 by Z%");
                    m_ComboBoxPivotPointConditions.Items.Add("OHLC CrossUnder S4 by Z%");
                    m_ComboBoxPivotPointConditions.Items.Add("OHLC Above R1 by Z%");
                    m_ComboBoxPivotPointConditions.Items.Add("OHLC Below R1 by Z%");
                    m_ComboBoxPivotPointConditions.Items.Add("OHLC Above R2 by Z%");
                    m_ComboBoxPivotPointConditions.Items.Add("OHLC Below R2 by Z%");
                    m_ComboBoxPivotPointConditions.Items.Add("OHLC Above R3 by Z%");
                    m_ComboBoxPivotPointConditions.Items.Add("OHLC Below R3 by Z%");
                    m_ComboBoxPivotPointConditions.Items.Add("OHLC Above R4 by Z%");
                    m_ComboBoxPivotPointConditions.Items.Add("OHLC Below R4 by Z%");
                    m_ComboBoxPivotPointConditions.Items.Add("OHLC Above S1 by Z%");
                    m_ComboBoxPivotPointConditions.Items.Add("OHLC Below S1 by Z%");
                    m_ComboBoxPivotPointConditions.Items.Add("OHLC Above S2 by Z%");
                    m_ComboBoxPivotPointConditions.Items.Add("OHLC Below S2 by Z%");
                    m_ComboBoxPivotPointConditions.Items.Add("OHLC Above S3 by Z%");
                    m_ComboBoxPivotPointConditions.Items.Add("OHLC Below S3 by Z%");
                    m_ComboBoxPivotPointConditions.Items.Add("OHLC Above S4 by Z%");
                    m_ComboBoxPivotPointConditions.Items.Add("OHLC Below S4 by Z%");

                    // The swing list has four entries: crossings at 0 and 1, and upward and
                    // downward movement at 2 and 3.
                    m_ComboBoxSwingConditions.Items.Add("OHLC CrossOver Swing by Z%");
                    m_ComboBoxSwingConditions.Items.Add("OHLC CrossUnder Swing by Z%");
                    m_ComboBoxSwingConditions.Items.Add("Swing Moving Upward by Z%");
                    m_ComboBoxSwingConditions.Items.Add("Swing Moving Downward by Z%");

                    // The Power Trade list has eight entries, each comparing Power Trade with its
                    // Up or Down line: crossovers at 0 and 1, crossunders at 2 and 3, above at 4
                    // and 5, below at 6 and 7.
                    m_ComboBoxPowerTradeCondition.Items.Add("Power Trade CrossOver Power Trade Up");
                    m_ComboBoxPowerTradeCondition.Items.Add("Power Trade CrossOver Power Trade Down");
                    m_ComboBoxPowerTradeCondition.Items.Add("Power Trade CrossUnder Power Trade Up");
                    m_ComboBoxPowerTradeCondition.Items.Add("Power Trade CrossUnder Power Trade Down");
                    m_ComboBoxPowerTradeCondition.Items.Add("Power Trade Above Power Trade Up");
                    m_ComboBoxPowerTradeCondition.Items.Add("Power Trade Above Power Trade Down");
                    m_ComboBoxPowerTradeCondition.Items.Add("Power Trade Below Power Trade Up");
                    m_ComboBoxPowerTradeCondition.Items.Add("Power Trade Below Power Trade Down");

                    // The PVT, OPM and Power Blaster condition combos each hold BUY at index 0 and
                    // SELL at index 1, with no selection set.
                    m_ComboBoxPVTConditions.Items.Add("BUY");
                    m_ComboBoxPVTConditions.Items.Add("SELL");

                    m_ComboBoxOPMConditions.Items.Add("BUY");
                    m_ComboBoxOPMConditions.Items.Add("SELL");

                    m_ComboBoxPowerBlasterConditions.Items.Add("BUY");
                    m_ComboBoxPowerBlasterConditions.Items.Add("SELL");

                    // In the tracker block, only these single-entry OHLC combos and the study list
                    // receive an initial selection; every other tracker combo stays at -1. Setting
                    // SelectedIndex raises SelectedIndexChanged, so any handler wired to these
                    // combos runs during construction.
                    m_ComboBoxMovAvgOHLC.Items.Add("OHLC");
                    m_ComboBoxMovAvgOHLC.SelectedIndex = 0;
                    m_ComboBoxAlligatorOHLC.Items.Add("OHLC");
                    m_ComboBoxAlligatorOHLC.SelectedIndex = 0;
                    m_ComboBoxDEMAOHLC.Items.Add("OHLC");
                    m_ComboBoxDEMAOHLC.SelectedIndex = 0;
                    m_ComboBoxTEMAOHLC.Items.Add("OHLC");
                    m_ComboBoxTEMAOHLC.SelectedIndex = 0;

                    // The three pivot formulas are listed in a fixed order, 0 to 2 from first to
                    // last. The same three are filled in the same order in the report pivot combo
                    // further down.
                    m_ComboBoxPivotPointFormulaType.Items.Add("Avg(High + Low + Close)");
                    m_ComboBoxPivotPointFormulaType.Items.Add("Avg(High+Low+Close+Today Open)");
                    m_ComboBoxPivotPointFormulaType.Items.Add("Avg(High + Low + Today Open)");
                    m_ComboBoxIchimokuOHLC.Items.Add("OHLC");
                    m_ComboBoxIchimokuOHLC.SelectedIndex = 0;
                    // The apply-on lists for the moving-average, price and MACD trackers each hold
                    // LTP at 0 and HeikenAshi at 1, with no selection set.
                    m_ComboBoxMovAvgTrackerApplyOn.Items.Add("LTP");
                    m_ComboBoxMovAvgTrackerApplyOn.Items.Add("HeikenAshi");
                    m_ComboBoxPriceTrackerApplyOn.Items.Add("LTP");
                    m_ComboBoxPriceTrackerApplyOn.Items.Add("HeikenAshi");
                    m_ComboBoxMACDTrackerApplyOn.Items.Add("LTP");
                    m_ComboBoxMACDTrackerApplyOn.Items.Add("HeikenAshi");

                    // Hides the Ichimoku X input, the second X period and the Y period, together
                    // with their labels. Only period X, Z percent and the bar count remain
                    // visible, and the next statements move those into the freed space.
                    m_ComboBoxIchimokuInputX.Visible = false;
                    m_LabelIchimokuInputX.Visible = false;

                    m_LabelIchimokuPeriodX2.Visible = false;
                    m_TextBoxIchimokuPeriodX2.Visible = false;

                    m_TextBoxIchimokuPeriodY.Visible = false;
                    m_LabelIchimokuPeriodY.Visible = false;

                    // Moves the period X textbox to (84, 86) and its label to (24, 90), and
                    // likewise the Z and bar-count pairs. These positions replace the ones the
                    // designer set, so changing those controls' locations in the designer has no
                    // effect once this code runs.
                    m_TextBoxIchimokuPeriodX.Location = IchimokuPeriodsXLocation;
                    m_LabelIchimokuPeriodX.Location = LabelIchimokuPeriodXLocation;
                    m_TextBoxIchimokuZPercent.Location = IchimokuZPercentLocation;
                    m_LabelIchimokuZPercent.Location = LabelIchimokuZPercentLocation;
                    m_TextBoxIchimokuNoOfBars.Location = IchimokuNoOfBarsLocation;
                    m_LabelIchimokuNoOfBars.Location = LabelIchimokuNoOfBarsLocation;

                    // The AROON frequency list is the same ten entries as the other intraday
                    // lists, and its average combo holds one "Exponential" entry. Filling them
                    // after the Ichimoku moves makes no difference, because the controls are
                    // independent.
                    m_ComboBoxAROONDataFreq.Items.Add("1 Min");
                    m_ComboBoxAROONDataFreq.Items.Add("3 Min");
                    m_ComboBoxAROONDataFreq.Items.Add("5 Min");
                    m_ComboBoxAROONDataFreq.Items.Add("10 Min");
                    m_ComboBoxAROONDataFreq.Items.Add("15 Min");
                    m_ComboBoxAROONDataFreq.Items.Add("30 Min");
                    m_ComboBoxAROONDataFreq.Items.Add("45 Min");
                    m_ComboBoxAROONDataFreq.Items.Add("75 Min");
                    m_ComboBoxAROONDataFreq.Items.Add("1 Hour");
                    m_ComboBoxAROONDataFreq.Items.Add("Daily");

                    m_ComboBoxAROONMovAvg.Items.Add("Exponential");

                    // Adds thirty-three study names, the same thirty-three texts that the tree
                    // below places under its three roots. Sorted is set afterwards, so the order
                    // of these Add calls does not decide the displayed order.
                    m_ListBoxStudyTypes.Items.Add("Aroon Oscillator");
                    m_ListBoxStudyTypes.Items.Add("Moving Average");
                    m_ListBoxStudyTypes.Items.Add("Bollinger");
                    m_ListBoxStudyTypes.Items.Add("Donchian"); ;
                    m_ListBoxStudyTypes.Items.Add("MACD");
                    m_ListBoxStudyTypes.Items.Add("MACD Histogram");
                    m_ListBoxStudyTypes.Items.Add("Volume");
                    m_ListBoxStudyTypes.Items.Add("Open Interest");
                    m_ListBoxStudyTypes.Items.Add("Parabolic SAR");
                    m_ListBoxStudyTypes.Items.Add("Super Trend");
                    m_ListBoxStudyTypes.Items.Add("Relative Strength Index [RSI]");
                    m_ListBoxStudyTypes.Items.Add("Chaikin Money Flow(CMF)");
                    m_ListBoxStudyTypes.Items.Add("Rate Of Change [ROC]");
                    m_ListBoxStudyTypes.Items.Add("Commodity Channel Index [CCI]");
                    m_ListBoxStudyTypes.Items.Add("TRIX");
                    m_ListBoxStudyTypes.Items.Add("Stochastic");
                    m_ListBoxStudyTypes.Items.Add("Keltner Channel");
                    m_ListBoxStudyTypes.Items.Add("Price");
                    m_ListBoxStudyTypes.Items.Add("Directional Moving Index [DMI]");
                    m_ListBoxStudyTypes.Items.Add("Average Directional Index [ADX]");
                    m_ListBoxStudyTypes.Items.Add("Williams Per Rate");
                    m_ListBoxStudyTypes.Items.Add("Pivot Point");
                    m_ListBoxStudyTypes.Items.Add("Swing");
                    m_ListBoxStudyTypes.Items.Add("Power Trade");
                    m_ListBoxStudyTypes.Items.Add("Price Volume Theory [PVT]");
                    m_ListBoxStudyTypes.Items.Add("Open Price Movement [OPM]");
                    m_ListBoxStudyTypes.Items.Add("Power Blaster");
                    m_ListBoxStudyTypes.Items.Add("Ichimoku");
                    m_ListBoxStudyTypes.Items.Add("DEMA");
                    m_ListBoxStudyTypes.Items.Add("TEMA");
                    m_ListBoxStudyTypes.Items.Add("Average True Range [ATR]");
                    m_ListBoxStudyTypes.Items.Add("Historical Volatility [HV]");
                    m_ListBoxStudyTypes.Items.Add("Alligator");
                    // Setting Sorted to true reorders the items already added into alphabetical
                    // order. Index 0 therefore becomes "Alligator" instead of the first inserted
                    // entry, "Aroon Oscillator".
                    m_ListBoxStudyTypes.Sorted = true;
                    // Selecting index 0 picks "Alligator" after the sort. Any handler wired to
                    // SelectedIndexChanged runs at this point, after every tracker combo has been
                    // filled.
                    m_ListBoxStudyTypes.SelectedIndex = 0;

                    // Each root is added with the same string as key and text, so later statements
                    // can fetch it with Nodes["Studies"] and the like. A key that does not match
                    // returns null, and the call on it throws into the catch.
                    m_TreeViewStudyType.Nodes.Add("Studies", "Studies");
                    m_TreeViewStudyType.Nodes.Add("Indicators", "Indicators");
                    m_TreeViewStudyType.Nodes.Add("Ticker", "Ticker");

                    // Seventeen study names go under Studies. The Alligator statement placed among
                    // them goes to the Indicators root by key, so its position in this sequence
                    // does not affect its parent. Within each parent, nodes appear in the order
                    // added unless the tree is sorted.
                    m_TreeViewStudyType.Nodes["Studies"].Nodes.Add("Aroon Oscillator", "Aroon Oscillator");
                    m_TreeViewStudyType.Nodes["Indicators"].Nodes.Add("Alligator", "Alligator");
                    m_TreeViewStudyType.Nodes["Studies"].Nodes.Add("Average Directional Index [ADX]", "Average Directional Index [ADX]");
                    m_TreeViewStudyType.Nodes["Studies"].Nodes.Add("Average True Range [ATR]", "Average True Range [ATR]");
                    m_TreeViewStudyType.Nodes["Studies"].Nodes.Add("Commodity Channel Index [CCI]", "Commodity Channel Index [CCI]");
                    m_TreeViewStudyType.Nodes["Studies"].Nodes.Add("Chaikin Money Flow(CMF)", "Chaikin Money Flow(CMF)");
                    m_TreeViewStudyType.Nodes["Studies"].Nodes.Add("Directional Moving Index [DMI]", "Directional Moving Index [DMI]");
                    m_TreeViewStudyType.Nodes["Studies"].Nodes.Add("Historical Volatility [HV]", "Historical Volatility [HV]");
                    m_TreeViewStudyType.Nodes["Studies"].Nodes.Add("MACD", "MACD");
                    m_TreeViewStudyType.Nodes["Studies"].Nodes.Add("MACD Histogram", "MACD Histogram");
                    m_TreeViewStudyType.Nodes["Studies"].Nodes.Add("Open Interest", "Open Interest");
                    m_TreeViewStudyType.Nodes["Studies"].Nodes.Add("Price", "Price");
                    m_TreeViewStudyType.Nodes["Studies"].Nodes.Add("Rate Of Change [ROC]", "Rate Of Change [ROC]");
                    m_TreeViewStudyType.Nodes["Studies"].Nodes.Add("Relative Strength Index [RSI]", "Relative Strength Index [RSI]");
                    m_TreeViewStudyType.Nodes["Studies"].Nodes.Add("Stochastic", "Stochastic");
                    m_TreeViewStudyType.Nodes["Studies"].Nodes.Add("TRIX", "TRIX");
                    m_TreeViewStudyType.Nodes["Studies"].Nodes.Add("Volume", "Volume");
                    m_TreeViewStudyType.Nodes["Studies"].Nodes.Add("Williams Per Rate", "Williams Per Rate");

                    // Indicators ends up with thirteen children counting Alligator, and Ticker has
                    // three. Together with Studies that makes thirty-three, matching the study
                    // list name for name.
                    m_TreeViewStudyType.Nodes["Indicators"].Nodes.Add("Bollinger", "Bollinger");
                    m_TreeViewStudyType.Nodes["Indicators"].Nodes.Add("DEMA", "DEMA");
                    m_TreeViewStudyType.Nodes["Indicators"].Nodes.Add("Donchian", "Donchian");
                    m_TreeViewStudyType.Nodes["Indicators"].Nodes.Add("Ichimoku", "Ichimoku");
                    m_TreeViewStudyType.Nodes["Indicators"].Nodes.Add("Keltner Channel", "Keltner Channel");
                    m_TreeViewStudyType.Nodes["Indicators"].Nodes.Add("Moving Average", "Moving Average");
                    m_TreeViewStudyType.Nodes["Indicators"].Nodes.Add("Parabolic SAR", "Parabolic SAR");
                    m_TreeViewStudyType.Nodes["Indicators"].Nodes.Add("Pivot Point", "Pivot Point");
                    m_TreeViewStudyType.Nodes["Indicators"].Nodes.Add("Power Trade", "Power Trade");
                    m_TreeViewStudyType.Nodes["Indicators"].Nodes.Add("Super Trend", "Super Trend");
                    m_TreeViewStudyType.Nodes["Indicators"].Nodes.Add("Swing", "Swing");
                    m_TreeViewStudyType.Nodes["Indicators"].Nodes.Add("TEMA", "TEMA");


                    // The three Ticker entries are the PVT, OPM and Power Blaster studies, whose
                    // condition combos above hold only BUY and SELL.
                    m_TreeViewStudyType.Nodes["Ticker"].Nodes.Add("Power Blaster", "Power Blaster");
                    m_TreeViewStudyType.Nodes["Ticker"].Nodes.Add("Price Volume Theory [PVT]", "Price Volume Theory [PVT]");
                    m_TreeViewStudyType.Nodes["Ticker"].Nodes.Add("Open Price Movement [OPM]", "Open Price Movement [OPM]");

                    // Expands every root, so all thirty-three study nodes are visible without the
                    // user opening a branch.
                    m_TreeViewStudyType.ExpandAll();
                    // Selects the first child added under Studies, "Aroon Oscillator". Setting
                    // SelectedNode raises the tree's selection events, so any handler wired to
                    // them runs during construction.
                    m_TreeViewStudyType.SelectedNode = m_TreeViewStudyType.Nodes["Studies"].Nodes[0];
                }

                // This block writes only report-side controls, together with m_ComboBoxApplyOn,
                // m_ComboBoxIchimokuApplyOn and m_ComboBoxApplyOnSuperTrend. It runs exactly when
                // the report flag is true, which is the only case in which the report builder page
                // was kept.
                if (m_bIsStrategyReportAllowed)
                {
                    // The report container pair is created only here, with no tables or columns.
                    // When report use is denied, the constructor never assigns these fields.
                    m_DataTableReportAddCondition = new System.Data.DataTable();
                    m_DataSetReportConditionNames = new DataSet();

                    //Report Module Dock
                    m_PanelReportMovAvg.Dock = DockStyle.Fill;
                    // The twenty-one report panels, starting with m_PanelReportMovAvg just above,
                    // each fill their parent's client area. As on the tracker side, panels sharing
                    // a parent overlap, and their visibility and z-order decide which one shows.
                    m_PanelReportVolume.Dock = DockStyle.Fill;
                    m_PanelReportPriceQuery.Dock = DockStyle.Fill;
                    m_PanelReportSuperTrend.Dock = DockStyle.Fill;
                    m_PanelReportPivotPoint.Dock = DockStyle.Fill;
                    m_PanelReportRSI.Dock = DockStyle.Fill;
                    m_PanelReportCCI.Dock = DockStyle.Fill;
                    m_PanelReportMACD.Dock = DockStyle.Fill;
                    m_PanelReportADX.Dock = DockStyle.Fill;
                    m_PanelReportParabolicSAR.Dock = DockStyle.Fill;
                    m_PanelReportStockScreener.Dock = DockStyle.Fill;
                    m_PanelReportDEMA.Dock = DockStyle.Fill;
                    m_PanelReportTEMA.Dock = DockStyle.Fill;
                    m_panelReportATR.Dock = DockStyle.Fill;
                    m_PanelReportAlligator.Dock = DockStyle.Fill;
                    m_PanelReportAROON.Dock = DockStyle.Fill;
                    m_panelReportIchimoku.Dock = DockStyle.Fill;
                    m_PanelReportROC.Dock = DockStyle.Fill;
                    m_PanelReportWPC.Dock = DockStyle.Fill;
                    m_PanelReportBollinger.Dock = DockStyle.Fill;
                    m_PanelReportCMF.Dock = DockStyle.Fill;

                    //Report Module
                    m_ComboBoxReportAlligatorX.Items.Add("Simple");
                    // The report Alligator average types are Simple 0, Weighted 1 and Exponential
                    // 2, the same order as the tracker lists.
                    m_ComboBoxReportAlligatorX.Items.Add("Weighted");
                    m_ComboBoxReportAlligatorX.Items.Add("Exponential");

                    m_ComboBoxReportAlligatorY.Items.Add("Simple");
                    m_ComboBoxReportAlligatorY.Items.Add("Weighted");
                    m_ComboBoxReportAlligatorY.Items.Add("Exponential");

                    m_ComboBoxReportAlligatorInputX.Items.Add("Open");
                    m_ComboBoxReportAlligatorInputX.Items.Add("High");
                    m_ComboBoxReportAlligatorInputX.Items.Add("Low");
                    m_ComboBoxReportAlligatorInputX.Items.Add("Close");

                    m_ComboBoxReportAlligatorInputY.Items.Add("Open");
                    m_ComboBoxReportAlligatorInputY.Items.Add("High");
                    m_ComboBoxReportAlligatorInputY.Items.Add("Low");
                    m_ComboBoxReportAlligatorInputY.Items.Add("Close");

                    // The report Alligator conditions use a different order from the tracker list:
                    // crossings first (X forms, then OHLC forms) at 0 to 3, then above/below at 4
                    // to 7. "X Above Y by Z%" is index 4 here but index 2 in the tracker Alligator
                    // list.
                    m_ComboBoxReportAlligatorConditions.Items.Add("X CrossOver Y by Z%");
                    m_ComboBoxReportAlligatorConditions.Items.Add("X CrossUnder Y by Z%");
                    m_ComboBoxReportAlligatorConditions.Items.Add("OHLC CrossOver Y by Z%");
                    m_ComboBoxReportAlligatorConditions.Items.Add("OHLC CrossUnder Y by Z%");
                    m_ComboBoxReportAlligatorConditions.Items.Add("X Above Y by Z%");
                    m_ComboBoxReportAlligatorConditions.Items.Add("X Below Y by Z%");
                    m_ComboBoxReportAlligatorConditions.Items.Add("OHLC Above Y by Z%");
                    m_ComboBoxReportAlligatorConditions.Items.Add("OHLC Below Y by Z%");

                    // The report CMF list has the same eight entries, in the same order, as the
                    // tracker CMF list. Unlike most report lists, it is given a selection
                    // immediately, starting at "CMF CrossOver Moving Average by Z%".
                    m_ComboBoxReportCMFConditions.Items.Add("CMF CrossOver Moving Average by Z%");
                    m_ComboBoxReportCMFConditions.Items.Add("CMF CrossUnder Moving Average by Z%");
                    m_ComboBoxReportCMFConditions.Items.Add("CMF Above Moving Average by Z%");
                    m_ComboBoxReportCMFConditions.Items.Add("CMF Below Moving Average by Z%");
                    m_ComboBoxReportCMFConditions.Items.Add("CMF CrossOver Zero Line by Z%");
                    m_ComboBoxReportCMFConditions.Items.Add("CMF CrossUnder Zero Line by Z%");
                    m_ComboBoxReportCMFConditions.Items.Add("CMF Above Zero Line by Z%");
                    m_ComboBoxReportCMFConditions.Items.Add("CMF Below Zero Line by Z%");
                    m_ComboBoxReportCMFConditions.SelectedIndex = 0;

                    // The report frequencies run from Daily to Yearly, six entries in all. "Daily"
                    // is index 0 here but index 9 in the ten-entry tracker lists, so report and
                    // tracker frequency indices do not match.
                    m_ComboBoxReportCMFDataFreq.Items.Add("Daily");
                    m_ComboBoxReportCMFDataFreq.Items.Add("Weekly");
                    m_ComboBoxReportCMFDataFreq.Items.Add("Monthly");
                    m_ComboBoxReportCMFDataFreq.Items.Add("Quarterly");
                    m_ComboBoxReportCMFDataFreq.Items.Add("Half Yearly");
                    m_ComboBoxReportCMFDataFreq.Items.Add("Yearly");
                    m_ComboBoxReportCMFDataFreq.SelectedIndex = 0;

                    // The CMF average combo's single "Exponential" entry is selected right away,
                    // so this combo starts at 0 rather than -1.
                    m_ComboBoxReportCMFMovAvg.Items.Add("Exponential");
                    m_ComboBoxReportCMFMovAvg.SelectedIndex = 0;

                    // These are the default texts for the report CMF panel: Z percent "0", period
                    // "21" and average period "20", each produced by Convert.ToString from an int.
                    // No other panel's textboxes receive defaults in this constructor.
                    m_TextBoxReportCMFPercentageZ.Text = Convert.ToString(0);
                    m_TextBoxReportCMFPeriod.Text = Convert.ToString(21);
                    m_TextBoxReportCMFMovAvgPeriod.Text = Convert.ToString(20);

                    // The report Bollinger list has twelve entries, the first two groups of the
                    // tracker list in the same order. It has no within-0-Z forms, so indices 0 to
                    // 11 match the tracker ones.
                    m_ComboBoxReportBollingerConditions.Items.Add("OHLC CrossOver Bollinger Upper Band by Z%");
                    m_ComboBoxReportBollingerConditions.Items.Add("OHLC CrossUnder Bollinger Upper Band by Z%");
                    m_ComboBoxReportBollingerConditions.Items.Add("OHLC CrossOver Bollinger Middle Band by Z%");
                    m_ComboBoxReportBollingerConditions.Items.Add("OHLC CrossUnder Bollinger Middle Band by Z%");
                    m_ComboBoxReportBollingerConditions.Items.Add("OHLC CrossOver Bollinger Lower Band by Z%");
                    m_ComboBoxReportBollingerConditions.Items.Add("OHLC CrossUnder Bollinger Lower Band by Z%");
                    m_ComboBoxReportBollingerConditions.Items.Add("OHLC Above Bollinger Upper Band by Z%");
                    m_ComboBoxReportBollingerConditions.Items.Add("OHLC Below Bollinger Upper Band by Z%");
                    m_ComboBoxReportBollingerConditions.Items.Add("OHLC Above Bollinger Middle Band by Z%");
                    m_ComboBoxReportBollingerConditions.Items.Add("OHLC Below Bollinger Middle Band by Z%");
                    m_ComboBoxReportBollingerConditions.Items.Add("OHLC Above Bollinger Lower Band by Z%");
                    m_ComboBoxReportBollingerConditions.Items.Add("OHLC Below Bollinger Lower Band by Z%");

                    // The report Bollinger panel gets both an OHLC list and an input list with the
                    // same four entries. Neither receives a selection.
                    m_ComboBoxReportBollingerOHLC.Items.Add("Open");
                    m_ComboBoxReportBollingerOHLC.Items.Add("High");
                    m_ComboBoxReportBollingerOHLC.Items.Add("Low");
                    m_ComboBoxReportBollingerOHLC.Items.Add("Close");

                    m_ComboBoxReportBollingerInput.Items.Add("Open");
                    m_ComboBoxReportBollingerInput.Items.Add("High");
                    m_ComboBoxReportBollingerInput.Items.Add("Low");
                    m_ComboBoxReportBollingerInput.Items.Add("Close");

                    // These m_ComboReport line combos, distinct from the m_ComboBoxReportAlligator
                    // average-type combos above, hold LIPS, TEETH and JAW. Both start on LIPS at
                    // index 0, so X and Y begin on the same line.
                    m_ComboReportAlligatorX.Items.Add("LIPS");
                    m_ComboReportAlligatorX.Items.Add("TEETH");
                    m_ComboReportAlligatorX.Items.Add("JAW");
                    m_ComboReportAlligatorX.SelectedIndex = 0;

                    m_ComboReportAlligatorY.Items.Add("LIPS");
                    m_ComboReportAlligatorY.Items.Add("TEETH");
                    m_ComboReportAlligatorY.Items.Add("JAW");
                    m_ComboReportAlligatorY.SelectedIndex = 0;

                    // The report moving-average type lists use the tracker order, Simple 0,
                    // Weighted 1 and Exponential 2.
                    m_ComboBoxReportMovAvgX.Items.Add("Simple");
                    m_ComboBoxReportMovAvgX.Items.Add("Weighted");
                    m_ComboBoxReportMovAvgX.Items.Add("Exponential");

                    // m_ComboBoxApplyOn and m_ComboBoxIchimokuApplyOn are filled only here in the
                    // report block. When report use is denied they stay empty, even if tracker use
                    // is allowed.
                    m_ComboBoxApplyOn.Items.Add("LTP");
                    m_ComboBoxApplyOn.Items.Add("HeikenAshi");

                    m_ComboBoxIchimokuApplyOn.Items.Add("LTP");
                    m_ComboBoxIchimokuApplyOn.Items.Add("HeikenAshi");

                    m_ComboBoxReportMovAvgY.Items.Add("Simple");
                    m_ComboBoxReportMovAvgY.Items.Add("Weighted");
                    m_ComboBoxReportMovAvgY.Items.Add("Exponential");

                    // The report DEMA and TEMA type combos each hold a single entry with no
                    // selection, as their tracker counterparts do.
                    m_comboBoxReportDemaX.Items.Add("DEMA");

                    m_comboBoxReportDemaY.Items.Add("DEMA");

                    m_comboBoxReportTemaX.Items.Add("TEMA");

                    m_comboBoxReportTemaY.Items.Add("TEMA");

                    // The report volume average lists repeat the Simple, Weighted, Exponential
                    // order, giving indices 0 to 2.
                    m_ComboBoxReportVolumeMovAvgX.Items.Add("Simple");
                    m_ComboBoxReportVolumeMovAvgX.Items.Add("Weighted");
                    m_ComboBoxReportVolumeMovAvgX.Items.Add("Exponential");

                    m_ComboBoxReportVolumeMovAvgY.Items.Add("Simple");
                    m_ComboBoxReportVolumeMovAvgY.Items.Add("Weighted");
                    m_ComboBoxReportVolumeMovAvgY.Items.Add("Exponential");

                    // The report RSI, CCI, WPC, AROON, ROC and ATR average combos each get one
                    // "Exponential" entry and no selection.
                    m_ComboBoxReportRSIMovAvg.Items.Add("Exponential");

                    m_ComboBoxReportCCIMovingAvg.Items.Add("Exponential");

                    m_ComboBoxReportWPCMovAvg.Items.Add("Exponential");

                    // The report Williams list has the same ten entries, in the same order, as the
                    // tracker Williams list, so an index means the same condition in both.
                    m_ComboBoxReportWPCConditions.Items.Add("Williams CrossOver Moving Average by Z%");
                    m_ComboBoxReportWPCConditions.Items.Add("Williams CrossUnder Moving Average by Z%");
                    m_ComboBoxReportWPCConditions.Items.Add("Williams Entering OverBought Zone by Z%");
                    m_ComboBoxReportWPCConditions.Items.Add("Williams Exiting OverBought Zone by Z%");
                    m_ComboBoxReportWPCConditions.Items.Add("Williams Entering OverSold Zone by Z%");
                    m_ComboBoxReportWPCConditions.Items.Add("Williams Exiting OverSold Zone by Z%");
                    m_ComboBoxReportWPCConditions.Items.Add("Williams Above Moving Average by Z%");
                    m_ComboBoxReportWPCConditions.Items.Add("Williams Below Moving Average by Z%");
                    m_ComboBoxReportWPCConditions.Items.Add("Williams Above Value");
                    m_ComboBoxReportWPCConditions.Items.Add("Williams Below Value");

                    // The report ROC list is the tracker ROC list entry for entry, so all eighteen
                    // indices line up, including the zero-line forms at 6 and 7.
                    m_ComboBoxReportROCConditions.Items.Add("ROC CrossOver Moving Average by Z%");
                    m_ComboBoxReportROCConditions.Items.Add("ROC CrossUnder Moving Average by Z%");
                    m_ComboBoxReportROCConditions.Items.Add("ROC CrossOver Moving Average Above Zero-Line by Z%");
                    m_ComboBoxReportROCConditions.Items.Add("ROC CrossUnder Moving Average Above Zero-Line by Z%");
                    m_ComboBoxReportROCConditions.Items.Add("ROC CrossOver Moving Average Below Zero-Line by Z%");
                    m_ComboBoxReportROCConditions.Items.Add("ROC CrossUnder Moving Average Below Zero-Line by Z%");
                    m_ComboBoxReportROCConditions.Items.Add("ROC CrossOver Zero-Line");
                    m_ComboBoxReportROCConditions.Items.Add("ROC CrossUnder Zero-Line");
                    m_ComboBoxReportROCConditions.Items.Add("ROC CrossOver Value by Z%");
                    m_ComboBoxReportROCConditions.Items.Add("ROC CrossUnder Value by Z%");
                    m_ComboBoxReportROCConditions.Items.Add("ROC Above Moving Average by Z%");
                    m_ComboBoxReportROCConditions.Items.Add("ROC Below Moving Average by Z%");
                    m_ComboBoxReportROCConditions.Items.Add("ROC Above Moving Average Above Zero-Line by Z%");
                    m_ComboBoxReportROCConditions.Items.Add("ROC Below Moving Average Above Zero-Line by Z%");
                    m_ComboBoxReportROCConditions.Items.Add("ROC Above Moving Average Below Zero-Line by Z%");
                    m_ComboBoxReportROCConditions.Items.Add("ROC Below Moving Average Below Zero-Line by Z%");
                    m_ComboBoxReportROCConditions.Items.Add("ROC Above Value");
                    m_ComboBoxReportROCConditions.Items.Add("ROC Below Value");

                    m_ComboBoxReportAROONMovAvg.Items.Add("Exponential");

                    // The report moving-average, DEMA, TEMA, price, pivot, ROC, MACD, RSI, CCI,
                    // WPC and SAR field lists that follow all use the Open, High, Low, Close
                    // order.
                    m_ComboBoxReportMovAvgInputX.Items.Add("Open");
                    m_ComboBoxReportMovAvgInputX.Items.Add("High");
                    m_ComboBoxReportMovAvgInputX.Items.Add("Low");
                    m_ComboBoxReportMovAvgInputX.Items.Add("Close");

                    m_ComboBoxReportMovAvgInputY.Items.Add("Open");
                    m_ComboBoxReportMovAvgInputY.Items.Add("High");
                    m_ComboBoxReportMovAvgInputY.Items.Add("Low");
                    m_ComboBoxReportMovAvgInputY.Items.Add("Close");

                    m_comboBoxReportDemaInputX.Items.Add("Open");
                    m_comboBoxReportDemaInputX.Items.Add("High");
                    m_comboBoxReportDemaInputX.Items.Add("Low");
                    m_comboBoxReportDemaInputX.Items.Add("Close");

                    m_comboBoxReportDemaInputY.Items.Add("Open");
                    m_comboBoxReportDemaInputY.Items.Add("High");
                    m_comboBoxReportDemaInputY.Items.Add("Low");
                    m_comboBoxReportDemaInputY.Items.Add("Close");

                    m_comboBoxReportTEMAInputX.Items.Add("Open");
                    m_comboBoxReportTEMAInputX.Items.Add("High");
                    m_comboBoxReportTEMAInputX.Items.Add("Low");
                    m_comboBoxReportTEMAInputX.Items.Add("Close");

                    m_comboBoxReportTEMAInputY.Items.Add("Open");
                    m_comboBoxReportTEMAInputY.Items.Add("High");
                    m_comboBoxReportTEMAInputY.Items.Add("Low");
                    m_comboBoxReportTEMAInputY.Items.Add("Close");

                    m_ComboBoxReportPriceQueryFieldType.Items.Add("Open");
                    m_ComboBoxReportPriceQueryFieldType.Items.Add("High");
                    m_ComboBoxReportPriceQueryFieldType.Items.Add("Low");
                    m_ComboBoxReportPriceQueryFieldType.Items.Add("Close");

                    m_ComboBoxReportPivotPointFieldType.Items.Add("Open");
                    m_ComboBoxReportPivotPointFieldType.Items.Add("High");
                    m_ComboBoxReportPivotPointFieldType.Items.Add("Low");
                    m_ComboBoxReportPivotPointFieldType.Items.Add("Close");

                    m_ComboBoxReportROCInput.Items.Add("Open");
                    m_ComboBoxReportROCInput.Items.Add("High");
                    m_ComboBoxReportROCInput.Items.Add("Low");
                    m_ComboBoxReportROCInput.Items.Add("Close");

                    m_ComboBoxReportROCMovAvg.Items.Add("Exponential");

                    // The ROC input combo is filled with four fields and then disabled. No
                    // selection is set, so it shows blank and the user cannot choose a field.
                    m_ComboBoxReportROCInput.Enabled = false;

                    m_ComboBoxReportMACDFieldType.Items.Add("Open");
                    m_ComboBoxReportMACDFieldType.Items.Add("High");
                    m_ComboBoxReportMACDFieldType.Items.Add("Low");
                    m_ComboBoxReportMACDFieldType.Items.Add("Close");

                    m_ComboBoxReportRSIFieldType.Items.Add("Open");
                    m_ComboBoxReportRSIFieldType.Items.Add("High");
                    m_ComboBoxReportRSIFieldType.Items.Add("Low");
                    m_ComboBoxReportRSIFieldType.Items.Add("Close");

                    m_ComboBoxReportCCIFieldType.Items.Add("Open");
                    m_ComboBoxReportCCIFieldType.Items.Add("High");
                    m_ComboBoxReportCCIFieldType.Items.Add("Low");
                    m_ComboBoxReportCCIFieldType.Items.Add("Close");

                    m_ComboBoxReportWPCFieldType.Items.Add("Open");
                    m_ComboBoxReportWPCFieldType.Items.Add("High");
                    m_ComboBoxReportWPCFieldType.Items.Add("Low");
                    m_ComboBoxReportWPCFieldType.Items.Add("Close");

                    m_ComboBoxReportParaSARFieldType.Items.Add("Open");
                    m_ComboBoxReportParaSARFieldType.Items.Add("High");
                    m_ComboBoxReportParaSARFieldType.Items.Add("Low");
                    m_ComboBoxReportParaSARFieldType.Items.Add("Close");

                    // The report moving-average list has eight entries in the crossing-first
                    // order. "OHLC CrossOver Y by Z%" is index 2 here but index 6 in the tracker
                    // moving-average list, and there are no within-0-Z forms.
                    m_ComboBoxReportMovAvgConditions.Items.Add("X CrossOver Y by Z%");
                    m_ComboBoxReportMovAvgConditions.Items.Add("X CrossUnder Y by Z%");
                    m_ComboBoxReportMovAvgConditions.Items.Add("OHLC CrossOver Y by Z%");
                    m_ComboBoxReportMovAvgConditions.Items.Add("OHLC CrossUnder Y by Z%");
                    m_ComboBoxReportMovAvgConditions.Items.Add("X Above Y by Z%");
                    m_ComboBoxReportMovAvgConditions.Items.Add("X Below Y by Z%");
                    m_ComboBoxReportMovAvgConditions.Items.Add("OHLC Above Y by Z%");
                    m_ComboBoxReportMovAvgConditions.Items.Add("OHLC Below Y by Z%");

                    // The report DEMA and TEMA lists use the same crossing-first order as the
                    // report moving-average list, not the X-then-OHLC order of their tracker
                    // counterparts.
                    m_ComboBoxReportDEMACondition.Items.Add("X CrossOver Y by Z%");
                    m_ComboBoxReportDEMACondition.Items.Add("X CrossUnder Y by Z%");
                    m_ComboBoxReportDEMACondition.Items.Add("OHLC CrossOver Y by Z%");
                    m_ComboBoxReportDEMACondition.Items.Add("OHLC CrossUnder Y by Z%");
                    m_ComboBoxReportDEMACondition.Items.Add("X Above Y by Z%");
                    m_ComboBoxReportDEMACondition.Items.Add("X Below Y by Z%");
                    m_ComboBoxReportDEMACondition.Items.Add("OHLC Above Y by Z%");
                    m_ComboBoxReportDEMACondition.Items.Add("OHLC Below Y by Z%");

                    m_ComboBoxReportTEMACondition.Items.Add("X CrossOver Y by Z%");
                    m_ComboBoxReportTEMACondition.Items.Add("X CrossUnder Y by Z%");
                    m_ComboBoxReportTEMACondition.Items.Add("OHLC CrossOver Y by Z%");
                    m_ComboBoxReportTEMACondition.Items.Add("OHLC CrossUnder Y by Z%");
                    m_ComboBoxReportTEMACondition.Items.Add("X Above Y by Z%");
                    m_ComboBoxReportTEMACondition.Items.Add("X Below Y by Z%");
                    m_ComboBoxReportTEMACondition.Items.Add("OHLC Above Y by Z%");
                    m_ComboBoxReportTEMACondition.Items.Add("OHLC Below Y by Z%");

                    // The report ATR list has the same four moving-average forms, in the same
                    // order, as the tracker ATR list.
                    m_comboBoxReportATRCondition.Items.Add("ATR CrossOver Moving Average by Z%");
                    m_comboBoxReportATRCondition.Items.Add("ATR CrossUnder Moving Average by Z%");
                    m_comboBoxReportATRCondition.Items.Add("ATR Above Moving Average by Z%");
                    m_comboBoxReportATRCondition.Items.Add("ATR Below Moving Average by Z%");

                    m_comboBoxReportATRMovAvg.Items.Add("Exponential");

                    // The report volume list has six entries. Only the first two match the tracker
                    // positions: "Volume CrossOver Y by Z%" is index 2 here but 4 in the tracker
                    // list. The rising and falling forms, at 4 and 5, carry no Z%.
                    m_ComboBoxReportVolumeConditions.Items.Add("X CrossOver Y by Z%");
                    m_ComboBoxReportVolumeConditions.Items.Add("X CrossUnder Y by Z%");
                    m_ComboBoxReportVolumeConditions.Items.Add("Volume CrossOver Y by Z%");
                    m_ComboBoxReportVolumeConditions.Items.Add("Volume CrossUnder Y by Z%");
                    m_ComboBoxReportVolumeConditions.Items.Add("Volume Rising For Last N Bars");
                    m_ComboBoxReportVolumeConditions.Items.Add("Volume Falling For Last N Bars");

                    // The report price list has four entries, none with a Z%: rising and falling
                    // at 0 and 1, and crossing the highest high or lowest low at 2 and 3.
                    m_ComboBoxReportPriceQueryConditions.Items.Add("OHLC Rising For Last N Bars");
                    m_ComboBoxReportPriceQueryConditions.Items.Add("OHLC Falling For Last N Bars");
                    m_ComboBoxReportPriceQueryConditions.Items.Add("OHLC Crossing Highest High in Last N Bars");
                    m_ComboBoxReportPriceQueryConditions.Items.Add("OHLC Crossing Lowest Low in Last N Bars");

                    // The report Super Trend conditions use Close as the left side, where the
                    // tracker list uses OHLC. The layout is otherwise the same: crossings at 0 and
                    // 1, above/below at 2 and 3.
                    m_ComboBoxReportSuperTrendConditions.Items.Add("Close CrossOver Super Trend by Z%");
                    m_ComboBoxReportSuperTrendConditions.Items.Add("Close CrossUnder Super Trend by Z%");
                    m_ComboBoxReportSuperTrendConditions.Items.Add("Close Above Super Trend by Z%");
                    m_ComboBoxReportSuperTrendConditions.Items.Add("Close Below Super Trend by Z%");

                    // The report RSI list is the first eighteen tracker RSI entries in the same
                    // order, so indices 0 to 17 match. It has none of the N-bar forms.
                    m_ComboBoxReportRSIConditions.Items.Add("RSI CrossOver Moving Average by Z%");
                    m_ComboBoxReportRSIConditions.Items.Add("RSI CrossUnder Moving Average by Z%");
                    m_ComboBoxReportRSIConditions.Items.Add("RSI Entering OverBought Zone by Z%");
                    m_ComboBoxReportRSIConditions.Items.Add("RSI Entering OverSold Zone by Z%");
                    m_ComboBoxReportRSIConditions.Items.Add("RSI Exiting OverBought Zone by Z%");
                    m_ComboBoxReportRSIConditions.Items.Add("RSI Exiting OverSold Zone by Z%");
                    m_ComboBoxReportRSIConditions.Items.Add("RSI CrossOver Moving Average in OverBought Zone by Z%");
                    m_ComboBoxReportRSIConditions.Items.Add("RSI CrossUnder Moving Average in OverBought Zone by Z%");
                    m_ComboBoxReportRSIConditions.Items.Add("RSI CrossOver Moving Average in OverSold Zone by Z%");
                    m_ComboBoxReportRSIConditions.Items.Add("RSI CrossUnder Moving Average in OverSold Zone by Z%");
                    m_ComboBoxReportRSIConditions.Items.Add("RSI Above Moving Average by Z%");
                    m_ComboBoxReportRSIConditions.Items.Add("RSI Below Moving Average by Z%");
                    m_ComboBoxReportRSIConditions.Items.Add("RSI Above Moving Average in OverBought Zone by Z%");
                    m_ComboBoxReportRSIConditions.Items.Add("RSI Below Moving Average in OverBought Zone by Z%");
                    m_ComboBoxReportRSIConditions.Items.Add("RSI Above Moving Average in OverSold Zone by Z%");
                    m_ComboBoxReportRSIConditions.Items.Add("RSI Below Moving Average in OverSold Zone by Z%");
                    m_ComboBoxReportRSIConditions.Items.Add("RSI Above Value");
                    m_ComboBoxReportRSIConditions.Items.Add("RSI Below Value");

                    // The report CCI list matches the tracker CCI list entry for entry, including
                    // its Entering/Exiting order.
                    m_ComboBoxReportCCICondition.Items.Add("CCI CrossOver Moving Average by Z%");
                    m_ComboBoxReportCCICondition.Items.Add("CCI CrossUnder Moving Average by Z%");
                    m_ComboBoxReportCCICondition.Items.Add("CCI Entering OverBought Zone by Z%");
                    m_ComboBoxReportCCICondition.Items.Add("CCI Exiting OverBought Zone by Z%");
                    m_ComboBoxReportCCICondition.Items.Add("CCI Entering OverSold Zone by Z%");
                    m_ComboBoxReportCCICondition.Items.Add("CCI Exiting OverSold Zone by Z%");
                    m_ComboBoxReportCCICondition.Items.Add("CCI Above Moving Average by Z%");
                    m_ComboBoxReportCCICondition.Items.Add("CCI Below Moving Average by Z%");
                    m_ComboBoxReportCCICondition.Items.Add("CCI Above Value");
                    m_ComboBoxReportCCICondition.Items.Add("CCI Below Value");

                    // The report AROON list matches the six tracker AROON entries in the same
                    // order.
                    m_ComboBoxReportAROONConditions.Items.Add("Aroon CrossOver Moving Average by Z% ");
                    m_ComboBoxReportAROONConditions.Items.Add("Aroon CrossUnder Moving Average by Z%");
                    m_ComboBoxReportAROONConditions.Items.Add("Aroon Entering Strong Zone by Z%");
                    m_ComboBoxReportAROONConditions.Items.Add("Aroon Entering Weak Zone by Z%");
                    m_ComboBoxReportAROONConditions.Items.Add("Aroon Exiting Strong Zone by Z%");
                    m_ComboBoxReportAROONConditions.Items.Add("Aroon Exiting Weak Zone by Z%");

                    // The report Ichimoku list is the first eight tracker Ichimoku entries, with
                    // no CHIKOU_SPAN forms, so indices 0 to 7 line up.
                    m_ComboBoxReportIchimokuConditions.Items.Add("X CrossOver Y by Z%");
                    m_ComboBoxReportIchimokuConditions.Items.Add("X CrossUnder Y by Z%");
                    m_ComboBoxReportIchimokuConditions.Items.Add("X Above Y by Z%");
                    m_ComboBoxReportIchimokuConditions.Items.Add("X Below Y by Z%");
                    m_ComboBoxReportIchimokuConditions.Items.Add("OHLC CrossOver Y by Z%");
                    m_ComboBoxReportIchimokuConditions.Items.Add("OHLC CrossUnder Y by Z%");
                    m_ComboBoxReportIchimokuConditions.Items.Add("OHLC Above Y by Z%");
                    m_ComboBoxReportIchimokuConditions.Items.Add("OHLC Below Y by Z%");

                    // The report Ichimoku X and Y lines hold the same four entries as the tracker
                    // ones, TENKAN_SEN at 0 through SENKOU_SPAN_B at 3.
                    m_ComboBoxReportIchimokuX.Items.Add("TENKAN_SEN");
                    m_ComboBoxReportIchimokuX.Items.Add("KIJUN_SEN");
                    m_ComboBoxReportIchimokuX.Items.Add("SENKOU_SPAN_A");
                    m_ComboBoxReportIchimokuX.Items.Add("SENKOU_SPAN_B");
                    m_ComboBoxReportIchimokuY.Items.Add("TENKAN_SEN");
                    m_ComboBoxReportIchimokuY.Items.Add("KIJUN_SEN");
                    m_ComboBoxReportIchimokuY.Items.Add("SENKOU_SPAN_A");
                    m_ComboBoxReportIchimokuY.Items.Add("SENKOU_SPAN_B");

                    // The report Ichimoku and ROC frequency lists use the six-entry Daily to
                    // Yearly list.
                    m_ComboBoxReportIchimokuDataFreq.Items.Add("Daily");
                    m_ComboBoxReportIchimokuDataFreq.Items.Add("Weekly");
                    m_ComboBoxReportIchimokuDataFreq.Items.Add("Monthly");
                    m_ComboBoxReportIchimokuDataFreq.Items.Add("Quarterly");
                    m_ComboBoxReportIchimokuDataFreq.Items.Add("Half Yearly");
                    m_ComboBoxReportIchimokuDataFreq.Items.Add("Yearly");

                    m_ComboBoxReportROCDataFreq.Items.Add("Daily");
                    m_ComboBoxReportROCDataFreq.Items.Add("Weekly");
                    m_ComboBoxReportROCDataFreq.Items.Add("Monthly");
                    m_ComboBoxReportROCDataFreq.Items.Add("Quarterly");
                    m_ComboBoxReportROCDataFreq.Items.Add("Half Yearly");
                    m_ComboBoxReportROCDataFreq.Items.Add("Yearly");

                    // The report Ichimoku X input holds only "Close" at index 0 and is then hidden
                    // with its label. It is the only price-input combo here with a single entry.
                    m_ComboBoxReportIchimokuInputX.Items.Add("Close");
                    m_ComboBoxReportIchimokuInputX.Visible = false;
                    m_LabelReportIchimokuInputX.Visible = false;

                    m_LabelReportIchimokuPeriodX2.Visible = false;
                    m_TextBoxReportIchimokuPeriodX2.Visible = false;

                    m_TextBoxReportIchimokuPeriodY.Visible = false;
                    m_LabelReportIchimokuPeriodY.Visible = false;

                    // Reassigns the same coordinates the points were first given, so the report
                    // layout matches the tracker layout. Only period X and Z percent are moved on
                    // the report side; no bar-count control is repositioned.
                    IchimokuPeriodsXLocation = new System.Drawing.Point(84, 86);
                    LabelIchimokuPeriodXLocation = new System.Drawing.Point(24, 90);

                    IchimokuZPercentLocation = new System.Drawing.Point(84, 107);
                    LabelIchimokuZPercentLocation = new System.Drawing.Point(24, 111);

                    // Moves the report period X textbox to (84, 86) and its label to (24, 90), and
                    // the Z pair to (84, 107) and (24, 111). These positions override the
                    // designer's.
                    m_TextBoxReportIchimokuPeriodX.Location = IchimokuPeriodsXLocation;
                    m_LabelReportIchimokuPeriodX.Location = LabelIchimokuPeriodXLocation;
                    m_TextBoxReportIchimokuZPercent.Location = IchimokuZPercentLocation;
                    m_LabelReportIchimokuZPercent.Location = LabelIchimokuZPercentLocation;

                    // The report pivot list has twenty entries. Pivot point crossings are at 0 and
                    // 1, crossings over and under R1 to R4 and S1 to S4 at 2 to 17, and pivot
                    // point above/below at 18 and 19. It has none of the tracker list's R/S
                    // above/below forms.
                    m_ComboBoxReportPivotPointConditions.Items.Add("OHLC CrossOver Pivot Point by Z%");
                    m_ComboBoxReportPivotPointConditions.Items.Add("OHLC CrossUnder Pivot Point by Z%");
                    m_ComboBoxReportPivotPointConditions.Items.Add("OHLC CrossOver R1 by Z%");
                    m_ComboBoxReportPivotPointConditions.Items.Add("OHLC CrossUnder R1 by Z%");
                    m_ComboBoxReportPivotPointConditions.Items.Add("OHLC CrossOver R2 by Z%");
                    m_ComboBoxReportPivotPointConditions.Items.Add("OHLC CrossUnder R2 by Z%");
                    m_ComboBoxReportPivotPointConditions.Items.Add("OHLC CrossOver R3 by Z%");
                    m_ComboBoxReportPivotPointConditions.Items.Add("OHLC CrossUnder R3 by Z%");
                    m_ComboBoxReportPivotPointConditions.Items.Add("OHLC CrossOver R4 by Z%");
                    m_ComboBoxReportPivotPointConditions.Items.Add("OHLC CrossUnder R4 by Z%");
                    m_ComboBoxReportPivotPointConditions.Items.Add("OHLC CrossOver S1 by Z%");
                    m_ComboBoxReportPivotPointConditions.Items.Add("OHLC CrossUnder S1 by Z%");
                    m_ComboBoxReportPivotPointConditions.Items.Add("OHLC CrossOver S2 by Z%");
                    m_ComboBoxReportPivotPointConditions.Items.Add("OHLC CrossUnder S2 by Z%");
                    m_ComboBoxReportPivotPointConditions.Items.Add("OHLC CrossOver S3 by Z%");
                    m_ComboBoxReportPivotPointConditions.Items.Add("OHLC CrossUnder S3 by Z%");
                    m_ComboBoxReportPivotPointConditions.Items.Add("OHLC CrossOver S4 by Z%");
                    m_ComboBoxReportPivotPointConditions.Items.Add("OHLC CrossUnder S4 by Z%");
                    m_ComboBoxReportPivotPointConditions.Items.Add("OHLC Above Pivot Point by Z%");
                    m_ComboBoxReportPivotPointConditions.Items.Add("OHLC Below Pivot Point by Z%");

                    // The report SAR conditions follow the tracker SAR layout (Previous SAR forms
                    // before plain SAR forms) but use Close instead of OHLC as the left side.
                    m_ComboBoxReportParaSARConditions.Items.Add("Close CrossOver Previous SAR by Z%");
                    m_ComboBoxReportParaSARConditions.Items.Add("Close CrossUnder Previous SAR by Z%");
                    m_ComboBoxReportParaSARConditions.Items.Add("Close CrossOver SAR by Z%");
                    m_ComboBoxReportParaSARConditions.Items.Add("Close CrossUnder SAR by Z%");
                    m_ComboBoxReportParaSARConditions.Items.Add("Close Above Previous SAR by Z%");
                    m_ComboBoxReportParaSARConditions.Items.Add("Close Below Previous SAR by Z%");
                    m_ComboBoxReportParaSARConditions.Items.Add("Close Above SAR by Z%");
                    m_ComboBoxReportParaSARConditions.Items.Add("Close Below SAR by Z%");

                    // The stock screener combo lists sixteen fundamental fields as display text
                    // and is given no selection, so it starts at -1.
                    m_ComboBoxReportStockScreenerConditions.Items.Add("LTP");
                    m_ComboBoxReportStockScreenerConditions.Items.Add("%Change");
                    m_ComboBoxReportStockScreenerConditions.Items.Add("Market Cap(Mln)");
                    m_ComboBoxReportStockScreenerConditions.Items.Add("Net Sales TTM(Crs)");
                    m_ComboBoxReportStockScreenerConditions.Items.Add("EPS");
                    m_ComboBoxReportStockScreenerConditions.Items.Add("P/E Ratio");
                    m_ComboBoxReportStockScreenerConditions.Items.Add("P/B Ratio");
                    m_ComboBoxReportStockScreenerConditions.Items.Add("P/S Ratio");
                    m_ComboBoxReportStockScreenerConditions.Items.Add("Face Value");
                    m_ComboBoxReportStockScreenerConditions.Items.Add("Book Value");
                    m_ComboBoxReportStockScreenerConditions.Items.Add("D/E Ratio");
                    m_ComboBoxReportStockScreenerConditions.Items.Add("OP Margin");
                    m_ComboBoxReportStockScreenerConditions.Items.Add("NPM");
                    m_ComboBoxReportStockScreenerConditions.Items.Add("RONW");
                    m_ComboBoxReportStockScreenerConditions.Items.Add("Net Sales%(YOY)");
                    m_ComboBoxReportStockScreenerConditions.Items.Add("NPAT%(YOY)");

                    // Each report OHLC combo holds a single "OHLC" entry, which is selected at
                    // once. Any SelectedIndexChanged handler on these combos runs here.
                    m_ComboBoxReportMovAvgOHLC.Items.Add("OHLC");
                    m_ComboBoxReportMovAvgOHLC.SelectedIndex = 0;

                    m_ComboBoxReportAlligatorOHLC.Items.Add("OHLC");
                    m_ComboBoxReportAlligatorOHLC.SelectedIndex = 0;

                    m_comboBoxReportDEMAOHLC.Items.Add("OHLC");
                    m_comboBoxReportDEMAOHLC.SelectedIndex = 0;

                    m_comboBoxReportTEMAOHLC.Items.Add("OHLC");
                    m_comboBoxReportTEMAOHLC.SelectedIndex = 0;

                    // The Super Trend multipliers run from 0.5 to 5 in steps of 0.5, ten entries
                    // in all, starting on 0.5 at index 0. The items are strings, so getting a
                    // number from a selection means parsing its text.
                    m_ComboBoxReportSuperTrendMultiplier.Items.Add("0.5");
                    m_ComboBoxReportSuperTrendMultiplier.Items.Add("1");
                    m_ComboBoxReportSuperTrendMultiplier.Items.Add("1.5");
                    m_ComboBoxReportSuperTrendMultiplier.Items.Add("2");
                    m_ComboBoxReportSuperTrendMultiplier.Items.Add("2.5");
                    m_ComboBoxReportSuperTrendMultiplier.Items.Add("3");
                    m_ComboBoxReportSuperTrendMultiplier.Items.Add("3.5");
                    m_ComboBoxReportSuperTrendMultiplier.Items.Add("4");
                    m_ComboBoxReportSuperTrendMultiplier.Items.Add("4.5");
                    m_ComboBoxReportSuperTrendMultiplier.Items.Add("5");
                    m_ComboBoxReportSuperTrendMultiplier.SelectedIndex = 0;

                    // The report Super Trend apply-on combo starts on LTP at index 0, unlike the
                    // tracker apply-on combos, which get no selection.
                    m_ComboBoxApplyOnSuperTrend.Items.Add("LTP");
                    m_ComboBoxApplyOnSuperTrend.Items.Add("HeikenAshi");
                    m_ComboBoxApplyOnSuperTrend.SelectedIndex = 0;

                    // The SAR minimum choices run from 0.02 to 0.2 in steps of 0.02, ten entries,
                    // with 0.02 selected by default.
                    m_ComboBoxReportParaSARMinAcc.Items.Add("0.02");
                    m_ComboBoxReportParaSARMinAcc.Items.Add("0.04");
                    m_ComboBoxReportParaSARMinAcc.Items.Add("0.06");
                    m_ComboBoxReportParaSARMinAcc.Items.Add("0.08");
                    m_ComboBoxReportParaSARMinAcc.Items.Add("0.1");
                    m_ComboBoxReportParaSARMinAcc.Items.Add("0.12");
                    m_ComboBoxReportParaSARMinAcc.Items.Add("0.14");
                    m_ComboBoxReportParaSARMinAcc.Items.Add("0.16");
                    m_ComboBoxReportParaSARMinAcc.Items.Add("0.18");
                    m_ComboBoxReportParaSARMinAcc.Items.Add("0.2");
                    m_ComboBoxReportParaSARMinAcc.SelectedIndex = 0;

                    // The SAR maximum choices run from 0.1 to 2 in steps of 0.1, twenty entries,
                    // with 0.1 selected. With both defaults the minimum of 0.02 is below the
                    // maximum of 0.1.
                    m_ComboBoxReportParaSARMaxAcc.Items.Add("0.1");
                    m_ComboBoxReportParaSARMaxAcc.Items.Add("0.2");
                    m_ComboBoxReportParaSARMaxAcc.Items.Add("0.3");
                    m_ComboBoxReportParaSARMaxAcc.Items.Add("0.4");
                    m_ComboBoxReportParaSARMaxAcc.Items.Add("0.5");
                    m_ComboBoxReportParaSARMaxAcc.Items.Add("0.6");
                    m_ComboBoxReportParaSARMaxAcc.Items.Add("0.7");
                    m_ComboBoxReportParaSARMaxAcc.Items.Add("0.8");
                    m_ComboBoxReportParaSARMaxAcc.Items.Add("0.9");
                    m_ComboBoxReportParaSARMaxAcc.Items.Add("1");
                    m_ComboBoxReportParaSARMaxAcc.Items.Add("1.1");
                    m_ComboBoxReportParaSARMaxAcc.Items.Add("1.2");
                    m_ComboBoxReportParaSARMaxAcc.Items.Add("1.3");
                    m_ComboBoxReportParaSARMaxAcc.Items.Add("1.4");
                    m_ComboBoxReportParaSARMaxAcc.Items.Add("1.5");
                    m_ComboBoxReportParaSARMaxAcc.Items.Add("1.6");
                    m_ComboBoxReportParaSARMaxAcc.Items.Add("1.7");
                    m_ComboBoxReportParaSARMaxAcc.Items.Add("1.8");
                    m_ComboBoxReportParaSARMaxAcc.Items.Add("1.9");
                    m_ComboBoxReportParaSARMaxAcc.Items.Add("2");
                    m_ComboBoxReportParaSARMaxAcc.SelectedIndex = 0;

                    // Every report frequency list below repeats the six Daily to Yearly entries.
                    // Apart from the CMF one, none of them receives a selection.
                    m_ComboBoxReportMovAvgDataFreq.Items.Add("Daily");
                    m_ComboBoxReportMovAvgDataFreq.Items.Add("Weekly");
                    m_ComboBoxReportMovAvgDataFreq.Items.Add("Monthly");
                    m_ComboBoxReportMovAvgDataFreq.Items.Add("Quarterly");
                    m_ComboBoxReportMovAvgDataFreq.Items.Add("Half Yearly");
                    m_ComboBoxReportMovAvgDataFreq.Items.Add("Yearly");

                    m_ComboBoxReportAlligatorDataFreq.Items.Add("Daily");
                    m_ComboBoxReportAlligatorDataFreq.Items.Add("Weekly");
                    m_ComboBoxReportAlligatorDataFreq.Items.Add("Monthly");
                    m_ComboBoxReportAlligatorDataFreq.Items.Add("Quarterly");
                    m_ComboBoxReportAlligatorDataFreq.Items.Add("Half Yearly");
                    m_ComboBoxReportAlligatorDataFreq.Items.Add("Yearly");

                    m_comboBoxReportDEMADataFreq.Items.Add("Daily");
                    m_comboBoxReportDEMADataFreq.Items.Add("Weekly");
                    m_comboBoxReportDEMADataFreq.Items.Add("Monthly");
                    m_comboBoxReportDEMADataFreq.Items.Add("Quarterly");
                    m_comboBoxReportDEMADataFreq.Items.Add("Half Yearly");
                    m_comboBoxReportDEMADataFreq.Items.Add("Yearly");

                    m_ComboBoxReportWPCDataFreq.Items.Add("Daily");
                    m_ComboBoxReportWPCDataFreq.Items.Add("Weekly");
                    m_ComboBoxReportWPCDataFreq.Items.Add("Monthly");
                    m_ComboBoxReportWPCDataFreq.Items.Add("Quarterly");
                    m_ComboBoxReportWPCDataFreq.Items.Add("Half Yearly");
                    m_ComboBoxReportWPCDataFreq.Items.Add("Yearly");

                    m_comboBoxReportTEMADataFreq.Items.Add("Daily");
                    m_comboBoxReportTEMADataFreq.Items.Add("Weekly");
                    m_comboBoxReportTEMADataFreq.Items.Add("Monthly");
                    m_comboBoxReportTEMADataFreq.Items.Add("Quarterly");
                    m_comboBoxReportTEMADataFreq.Items.Add("Half Yearly");
                    m_comboBoxReportTEMADataFreq.Items.Add("Yearly");

                    m_ComboBoxReportPriceQueryDataFreq.Items.Add("Daily");
                    m_ComboBoxReportPriceQueryDataFreq.Items.Add("Weekly");
                    m_ComboBoxReportPriceQueryDataFreq.Items.Add("Monthly");
                    m_ComboBoxReportPriceQueryDataFreq.Items.Add("Quarterly");
                    m_ComboBoxReportPriceQueryDataFreq.Items.Add("Half Yearly");
                    m_ComboBoxReportPriceQueryDataFreq.Items.Add("Yearly");

                    m_ComboBoxReportVolumeDataFreq.Items.Add("Daily");
                    m_ComboBoxReportVolumeDataFreq.Items.Add("Weekly");
                    m_ComboBoxReportVolumeDataFreq.Items.Add("Monthly");
                    m_ComboBoxReportVolumeDataFreq.Items.Add("Quarterly");
                    m_ComboBoxReportVolumeDataFreq.Items.Add("Half Yearly");
                    m_ComboBoxReportVolumeDataFreq.Items.Add("Yearly");

                    m_comboBoxReportATRFreq.Items.Add("Daily");
                    m_comboBoxReportATRFreq.Items.Add("Weekly");
                    m_comboBoxReportATRFreq.Items.Add("Monthly");
                    m_comboBoxReportATRFreq.Items.Add("Quarterly");
                    m_comboBoxReportATRFreq.Items.Add("Half Yearly");
                    m_comboBoxReportATRFreq.Items.Add("Yearly");

                    m_ComboBoxReportSuperTrendDataFreq.Items.Add("Daily");
                    m_ComboBoxReportSuperTrendDataFreq.Items.Add("Weekly");
                    m_ComboBoxReportSuperTrendDataFreq.Items.Add("Monthly");
                    m_ComboBoxReportSuperTrendDataFreq.Items.Add("Quarterly");
                    m_ComboBoxReportSuperTrendDataFreq.Items.Add("Half Yearly");
                    m_ComboBoxReportSuperTrendDataFreq.Items.Add("Yearly");

                    m_ComboBoxReportPivotPointDataFreq.Items.Add("Daily");
                    m_ComboBoxReportPivotPointDataFreq.Items.Add("Weekly");
                    m_ComboBoxReportPivotPointDataFreq.Items.Add("Monthly");
                    m_ComboBoxReportPivotPointDataFreq.Items.Add("Quarterly");
                    m_ComboBoxReportPivotPointDataFreq.Items.Add("Half Yearly");
                    m_ComboBoxReportPivotPointDataFreq.Items.Add("Yearly");

                    m_ComboBoxReportRSIDataFreq.Items.Add("Daily");
                    m_ComboBoxReportRSIDataFreq.Items.Add("Weekly");
                    m_ComboBoxReportRSIDataFreq.Items.Add("Monthly");
                    m_ComboBoxReportRSIDataFreq.Items.Add("Quarterly");
                    m_ComboBoxReportRSIDataFreq.Items.Add("Half Yearly");
                    m_ComboBoxReportRSIDataFreq.Items.Add("Yearly");

                    m_ComboBoxReportCCIDataFreq.Items.Add("Daily");
                    m_ComboBoxReportCCIDataFreq.Items.Add("Weekly");
                    m_ComboBoxReportCCIDataFreq.Items.Add("Monthly");
                    m_ComboBoxReportCCIDataFreq.Items.Add("Quarterly");
                    m_ComboBoxReportCCIDataFreq.Items.Add("Half Yearly");
                    m_ComboBoxReportCCIDataFreq.Items.Add("Yearly");

                    m_ComboBoxReportAROONDataFreq.Items.Add("Daily");
                    m_ComboBoxReportAROONDataFreq.Items.Add("Weekly");
                    m_ComboBoxReportAROONDataFreq.Items.Add("Monthly");
                    m_ComboBoxReportAROONDataFreq.Items.Add("Quarterly");
                    m_ComboBoxReportAROONDataFreq.Items.Add("Half Yearly");
                    m_ComboBoxReportAROONDataFreq.Items.Add("Yearly");

                    m_ComboBoxReportMACDDataFreq.Items.Add("Daily");
                    m_ComboBoxReportMACDDataFreq.Items.Add("Weekly");
                    m_ComboBoxReportMACDDataFreq.Items.Add("Monthly");
                    m_ComboBoxReportMACDDataFreq.Items.Add("Quarterly");
                    m_ComboBoxReportMACDDataFreq.Items.Add("Half Yearly");
                    m_ComboBoxReportMACDDataFreq.Items.Add("Yearly");

                    m_ComboBoxReportADXDataFreq.Items.Add("Daily");
                    m_ComboBoxReportADXDataFreq.Items.Add("Weekly");
                    m_ComboBoxReportADXDataFreq.Items.Add("Monthly");
                    m_ComboBoxReportADXDataFreq.Items.Add("Quarterly");
                    m_ComboBoxReportADXDataFreq.Items.Add("Half Yearly");
                    m_ComboBoxReportADXDataFreq.Items.Add("Yearly");

                    m_ComboBoxReportBollingerDataFreq.Items.Add("Daily");
                    m_ComboBoxReportBollingerDataFreq.Items.Add("Weekly");
                    m_ComboBoxReportBollingerDataFreq.Items.Add("Monthly");
                    m_ComboBoxReportBollingerDataFreq.Items.Add("Quarterly");
                    m_ComboBoxReportBollingerDataFreq.Items.Add("Half Yearly");
                    m_ComboBoxReportBollingerDataFreq.Items.Add("Yearly");

                    m_ComboBoxReportParaSARDataFreq.Items.Add("Daily");
                    m_ComboBoxReportParaSARDataFreq.Items.Add("Weekly");
                    m_ComboBoxReportParaSARDataFreq.Items.Add("Monthly");
                    m_ComboBoxReportParaSARDataFreq.Items.Add("Quarterly");
                    m_ComboBoxReportParaSARDataFreq.Items.Add("Half Yearly");
                    m_ComboBoxReportParaSARDataFreq.Items.Add("Yearly");

                    // The report pivot formulas are the same three entries as the tracker formula
                    // combo, in the same order, so their indices match.
                    m_ComboBoxReportPivotPointFormulaType.Items.Add("Avg(High + Low + Close)");
                    m_ComboBoxReportPivotPointFormulaType.Items.Add("Avg(High+Low+Close+Today Open)");
                    m_ComboBoxReportPivotPointFormulaType.Items.Add("Avg(High + Low + Today Open)");

                    // Adds twenty-three report study names, including "Fundamentals", which has no
                    // entry in the tracker study list. The list is sorted further down, so the
                    // order of these Add calls does not decide the displayed order.
                    m_ListBoxReportStudyTypes.Items.Add("Moving Average");
                    m_ListBoxReportStudyTypes.Items.Add("Volume");
                    m_ListBoxReportStudyTypes.Items.Add("Price");
                    m_ListBoxReportStudyTypes.Items.Add("Super Trend");
                    m_ListBoxReportStudyTypes.Items.Add("Relative Strength Index [RSI]");
                    m_ListBoxReportStudyTypes.Items.Add("Commodity Channel Index [CCI]");
                    m_ListBoxReportStudyTypes.Items.Add("Pivot Point");
                    m_ListBoxReportStudyTypes.Items.Add("MACD");
                    m_ListBoxReportStudyTypes.Items.Add("MACD Histogram");
                    m_ListBoxReportStudyTypes.Items.Add("Average Directional Index [ADX]");
                    m_ListBoxReportStudyTypes.Items.Add("Directional Moving Index [DMI]");
                    m_ListBoxReportStudyTypes.Items.Add("Parabolic SAR");
                    m_ListBoxReportStudyTypes.Items.Add("Fundamentals");
                    m_ListBoxReportStudyTypes.Items.Add("DEMA");
                    m_ListBoxReportStudyTypes.Items.Add("TEMA");
                    m_ListBoxReportStudyTypes.Items.Add("Rate Of Change [ROC]");
                    m_ListBoxReportStudyTypes.Items.Add("Williams Per Rate");
                    m_ListBoxReportStudyTypes.Items.Add("Average True Range [ATR]");
                    m_ListBoxReportStudyTypes.Items.Add("Alligator");
                    m_ListBoxReportStudyTypes.Items.Add("Bollinger");
                    m_ListBoxReportStudyTypes.Items.Add("Chaikin Money Flow(CMF)");
                    m_ListBoxReportStudyTypes.Items.Add("Aroon Oscillator");
                    m_ListBoxReportStudyTypes.Items.Add("Ichimoku");

                    // The Ichimoku OHLC selection happens before the study list is sorted. The
                    // sort affects only the study list, so this selection stays at index 0.
                    m_ComboBoxReportIchimokuOHLC.Items.Add("OHLC");
                    m_ComboBoxReportIchimokuOHLC.SelectedIndex = 0;

                    // Sorting puts "Alligator" first, ahead of "Aroon Oscillator" and "Average
                    // Directional Index [ADX]", so it becomes index 0.
                    m_ListBoxReportStudyTypes.Sorted = true;
                    // Selecting index 0 picks "Alligator" after the sort, and any handler wired to
                    // SelectedIndexChanged runs now, after every report combo has been filled.
                    m_ListBoxReportStudyTypes.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                // Shows the exception message with the form's title as the caption. The exception
                // is not rethrown, so the caller still receives the form even though setup stopped
                // partway, with only the controls filled before the failure.
                MessageBox.Show(ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
