/*
 * A base form that holds many per-window settings as plain stored properties (display flags,
 * filter criteria, date and report parameters, splitter positions, gap thresholds) and exposes
 * events that report workspace saves, z-order changes, floating and docking, and web-service data
 * requests to whoever subscribes. Derived forms call the protected helpers at the end, and each
 * helper raises its event only when a handler is attached. Floating and unfloating share one
 * remembered dock size and location. FloatChildWindow(true) records the current size before
 * raising the float event, and FloatChildWindow(false) restores both values after raising the
 * unfloat event.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Drawing;
using TickerPlant_Common;
using System.ComponentModel;

namespace TickerPlant_UI
{
    //Base Class For all Forms inside UI
    /// <summary>
    /// All the forms of the UI inherits the Base Class.
    /// It extends System.Windows.Forms.Form Class. 
    /// </summary>
    public partial class frmUIBase : Form
    {
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The components container is only disposed on the explicit Dispose path; when
            // disposing is false, managed objects must not be touched, so only the base cleanup
            // runs.
            if (disposing && (components != null))
            {
                // Disposing the container releases every designer component that was added to it
                // in one call.
                components.Dispose();
            }
            // The base call always runs, whichever branch was taken, so the Form releases its own
            // window handle and resources even when components is null.
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_printDocForGridView = new System.Drawing.Printing.PrintDocument();
            this.SuspendLayout();
            // 
            // m_printDocForGridView
            // 
            this.m_printDocForGridView.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.m_printDocForGridView_PrintPage);
            // 
            // frmUIBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.ClientSize = new System.Drawing.Size(860, 305);
            this.Name = "frmUIBase";
            this.Text = "frmUIBase";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmUIBase_FormClosed);
            this.Activated += new System.EventHandler(this.frmUIBase_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmUIBase_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(frmUIBase_KeyDown);
            this.Load += new System.EventHandler(this.frmUIBase_Load);
            this.ResumeLayout(false);


        }
        #endregion

        /// <summary>
        /// This only stores the chosen ScrollBars value. Setting it does not change any control's
        /// scroll bars by itself; whatever reads ScrollBars has to apply it.
        /// </summary>
        public System.Windows.Forms.ScrollBars ScrollBars
        {
            get { return m_objScrollBars; }
            set { m_objScrollBars = value; }
        }
        // N: Update the IsLink.
        // E: NIL.
        public bool IsLink
        {
            // This flag, like the other Is* flags here, is stored as given and never checked
            // against the related events. For example, setting IsLink to true neither subscribes
            // to nor raises m_eventLinked.
            get { return m_bIsIsLink; }
            set { m_bIsIsLink = value; }
        }

        // N: Update the  IsChartApply.
        // E: NIL.
        public bool IsChartApply
        {
            // IsChartApply and IsPerfChartChartApply are separate flags; changing one leaves the
            // other as it was.
            get { return m_bIsChartApply; }
            set { m_bIsChartApply = value; }
        }

        // N: Update the IsPerfChartApply.
        // E: NIL.
        public bool IsPerfChartChartApply
        {
            get { return m_bIsPerfChartApply; }
            set { m_bIsPerfChartApply = value; }
        }

        // N: Update the IsExportToMarketWatch.
        // E: NIL.
        public bool IsExportToMarketWatch
        {
            // The property only stores the flag, so turning it on does not raise
            // m_eventApplyToMarketWatch.
            get { return m_bIsExportToMarketWatch; }
            set { m_bIsExportToMarketWatch = value; }
        }

        // N: Update the IsGetQuote.
        // E: NIL.
        public bool IsGetQuote
        {
            get { return m_bIsGetQuote; }
            set { m_bIsGetQuote = value; }
        }

        // N: Update the IsTimeNSell.
        // E: NIL.
        public bool IsTimeNSell
        {
            get { return m_bIsTimeNSell; }
            set { m_bIsTimeNSell = value; }
        }

        /// <summary>
        /// The location set here is what FloatChildWindow(false) moves the form back to when it
        /// unfloats. Nothing in this class records it automatically, so a window that was never
        /// given a value goes back to the default Point (0,0).
        /// </summary>
        public Point m_bDockLocation
        {
            get { return m_objDockLocation; }
            set { m_objDockLocation = value; }
        }

        /// <summary>
        /// FloatChildWindow(true) overwrites this with the current Size just before floating. A
        /// value set here beforehand is therefore only used if the window unfloats without having
        /// been floated through that overload.
        /// </summary>
        public System.Drawing.Size m_bDockSize
        {
            get { return m_objDockSize; }
            set { m_objDockSize = value; }
        }
        public bool IsForexDetail
        {
            // The flag is only stored and does not raise m_eventOpenForexReportDetail on its own.
            get { return m_bIsForexDetail; }
            set { m_bIsForexDetail = value; }
        }
        /// <summary>
        /// C# only lets field-like events be invoked from inside the declaring class. Derived forms
        /// therefore cannot raise these directly and have to go through protected helpers of
        /// frmUIBase, such as ProcessWindowStatus or FloatChildWindow. Each event's arguments are
        /// fixed by its delegate type.
        /// </summary>
        public event m_DelRowDoubleClick m_eventRowDoubleClick;
        public event m_DelGetScripCode m_eventGetScripCode;
        public event m_objProcessMenuItemSaveWorkSpace m_eventProcessMenuItemSaveWorkSpace;
        /// <summary>
        /// The activate and close z-order events are separate, so a subscriber that tracks stacking
        /// order needs both to see a window arrive on top and leave.
        /// </summary>
        public event m_objZOrderChangeOnActivate m_eventOnZOrderChangeOnActivate;
        public event m_objZOrderChangeOnClose m_eventOnZOrderChangeOnClose;
        /// <summary>
        /// The float and unfloat events are raised in pairs by FloatChildWindow(bool), and each one
        /// passes the form itself as the window argument.
        /// </summary>
        public event m_objFloatWindow m_eventFloatWindow;
        public event m_objUnFloatWindow m_eventUnFloatWindow;
        public event m_objCheckScripExistance m_eventCheckScripExistance;
        public event m_objCopyObject m_eventCopyObject;
        public event m_objCutObject m_eventCutObject;
        public event m_DelLinked m_eventLinked;
        public event m_DelUnlinked m_eventUnlinked;
        public event m_objApplyToMarketWatch m_eventApplyToMarketWatch;
        public event m_objApplyToBondView m_eventApplyToBondView;
        public event m_objApplyChart m_eventApplyChart;
        public event m_objApplyPerformanceChart m_eventApplyPerformanceChart;
        public event m_objApplyGetQuote m_eventApplygetQuote;
        public event m_objApplyTimeNSell m_eventApplyTimeAndSales;
        public event m_objOpenForexReportDetail m_eventOpenForexReportDetail;
        public event m_objApplyFilteredProfileToMarketWatch m_eventApplyFilteredProfileToMarketWatch;
        public event m_objApplyIndexWatchFilteredProfileToMarketWatch m_eventApplyIndexWatchFilteredProfileToMarketWatch;


        #region Protected variables
        // N: Update the Header.
        // E: NIL.
        public bool IsHeaderVisible
        {
            // The header, title, static panel and label flags only hold values and do not show or
            // hide any control when they are set.
            get { return m_bIsHeaderVisible; }
            set { m_bIsHeaderVisible = value; }
        }

        // N: Update Title.
        // E: NIL.
        public bool IsTitleVisible
        {
            get { return m_bIsTitileVisible; }
            set { m_bIsTitileVisible = value; }
        }

        // N: Update the StaticPanel.
        // E: NIL.
        public bool IsStaticPanelVisible
        {
            get { return m_bIsStaticPanelVisible; }
            set { m_bIsStaticPanelVisible = value; }
        }

        // N: Update the Window as Float or Not.
        // E: NIL.
        public bool IsFloat
        {
            // IsFloat is independent of FloatChildWindow. Calling FloatChildWindow(true) does not
            // set this flag, so callers that rely on IsFloat must keep it in step themselves.
            get { return m_bIsFloatWindow; }
            set { m_bIsFloatWindow = value; }
        }

        // N: Update the Action for the RadiButton.
        // E: NIL.
        public bool IsRadioButtonChecked
        {
            get { return m_bISRadioButtonChecked; }
            set { m_bISRadioButtonChecked = value; }
        }

        // N: Update Label.
        // E: NIL.
        public bool IsLabelVisible
        {
            get { return m_bIsLabelVisible; }
            set { m_bIsLabelVisible = value; }
        }

        // N: Update the VisualSettings.
        // E: NIL.
        public CVisualSettingStructure VisualSettings
        {
            // The getter returns the stored reference itself, so a caller who changes the returned
            // structure changes the window's settings directly.
            get { return m_objVisualSettingWorkSpace; }
            set { m_objVisualSettingWorkSpace = value; }
        }

        public CEventTrackerConfig EventTrackerConfig
        {
            // Four separate tracker configurations are kept: the general one plus EQ, FAO and
            // EQIDX. Setting one never fills in or replaces the others.
            get { return m_objEventTrackerConfigWorkSpace; }
            set { m_objEventTrackerConfigWorkSpace = value; }
        }

        public CEventTrackerConfig EventTrackerConfigEQ
        {
            get { return m_objEventTrackerConfigWorkSpaceEQ; }
            set { m_objEventTrackerConfigWorkSpaceEQ = value; }
        }

        public CEventTrackerConfig EventTrackerConfigFAO
        {
            get { return m_objEventTrackerConfigWorkSpaceFAO; }
            set { m_objEventTrackerConfigWorkSpaceFAO = value; }
        }

        public CEventTrackerConfig EventTrackerConfigEQIDX
        {
            get { return m_objEventTrackerConfigWorkSpaceEQIDX; }
            set { m_objEventTrackerConfigWorkSpaceEQIDX = value; }
        }

        public CBulkDealConfig BulkDealConfig
        {
            get { return m_objBulkDealConfigWorkSpace; }
            set { m_objBulkDealConfigWorkSpace = value; }
        }

        public bool IsTopWindow
        {
            get { return m_bIsTopWindow; }
            set { m_bIsTopWindow = value; }
        }

        public string GroupBy
        {
            // GroupBy and the other text criteria are kept as raw strings, with no parsing or
            // validation when they are set.
            get { return m_strGroupBy; }
            set { m_strGroupBy = value; }
        }

        public string MonthName
        {
            get { return m_strMonthName; }
            set { m_strMonthName = value; }
        }

        public string YearValue
        {
            // The year is held as text, so "2" and "02" are different values. Whatever compares or
            // parses it has to normalise the format.
            get { return m_strYear; }
            set { m_strYear = value; }
        }

        public string ExchangeName
        {
            get { return m_strExchangeName; }
            set { m_strExchangeName = value; }
        }

        public string GroupName
        {
            get { return m_strGroupName; }
            set { m_strGroupName = value; }
        }

        public int IndexCode
        {
            get { return m_nIndexCode; }
            set { m_nIndexCode = value; }
        }

        public int SectorCode
        {
            get { return m_nSectorCode; }
            set { m_nSectorCode = value; }
        }

        public int NoOfRecords
        {
            get { return m_nNoOfRecords; }
            set { m_nNoOfRecords = value; }
        }
        /// <summary>
        /// Form already inherits Control.TabIndex. This declaration hides it, so a value set
        /// through a frmUIBase reference goes into m_nTabIndex and leaves the control's real tab
        /// order unchanged. Code that reaches the form through a Control reference still gets the
        /// inherited TabIndex.
        /// </summary>
        public int TabIndex
        {
            get { return m_nTabIndex; }
            set { m_nTabIndex = value; }
        }

        public string Volume
        {
            get { return m_strVolume; }
            set { m_strVolume = value; }
        }

        public string Series
        {
            get { return m_strSeries; }
            set { m_strSeries = value; }
        }

        public decimal Xpercent
        {
            // Xpercent, XpercentLow and XpercentHigh are three independent values. The setters do
            // not check that Low is at most High; for example, Low = 5 and High = 2 are stored
            // exactly as given.
            get { return m_nXpercent; }
            set { m_nXpercent = value; }
        }

        public decimal XpercentLow
        {
            get { return m_nXpercentLow; }
            set { m_nXpercentLow = value; }
        }
        public decimal XpercentHigh
        {
            get { return m_nXpercentHigh; }
            set { m_nXpercentHigh = value; }
        }

        public decimal ReversalValueLow
        {
            // The reversal bounds are not ordered by the setters either, so a Low greater than a
            // High is accepted as is.
            get { return m_nReversalValueLow; }
            set { m_nReversalValueLow = value; }
        }

        public decimal ReversalValueHigh
        {
            get { return m_nReversalValueHigh; }
            set { m_nReversalValueHigh = value; }
        }

        public string InstrumentName
        {
            get { return m_strInstrumentName; }
            set { m_strInstrumentName = value; }
        }

        public string Symbol
        {
            get { return m_strSymbol; }
            set { m_strSymbol = value; }
        }

        public string InstrumentType
        {
            get { return m_strInstrumentType; }
            set { m_strInstrumentType = value; }
        }

        public string TradingType
        {
            get { return m_strTradingType; }
            set { m_strTradingType = value; }
        }
        public string BuyerSeller
        {
            get { return m_strBuyerSeller; }
            set { m_strBuyerSeller = value; }
        }

        public string Range
        {
            get { return m_strRange; }
            set { m_strRange = value; }
        }

        public int VolumeFrom
        {
            // VolumeFrom and VolumeTo can be set in any order and to any int. A From of 1000 with
            // a To of 500 is kept unchanged, so whatever filters by this range must decide how to
            // handle it.
            get { return m_nVolumeFrom; }
            set { m_nVolumeFrom = value; }
        }

        public int VolumeTo
        {
            get { return m_nVolumeTo; }
            set { m_nVolumeTo = value; }
        }

        public decimal LTPFrom
        {
            // The LTP range bounds are decimals with no ordering or sign check.
            get { return m_nLTPFrom; }
            set { m_nLTPFrom = value; }
        }
        public decimal LTPTo
        {
            get { return m_nLTPTo; }
            set { m_nLTPTo = value; }
        }
        public string SymbolToCompare
        {
            get { return m_strSymbolToCompare; }
            set { m_strSymbolToCompare = value; }
        }
        public bool CheckWorkSpaceLoad
        {
            // This stores only whether a workspace load check was asked for; reading it does not
            // trigger a load.
            get { return m_bCheckWorkSpaceLoad; }
            set { m_bCheckWorkSpaceLoad = value; }
        }
        public string MutualFundName
        {
            get { return m_strMutualFundName; }
            set { m_strMutualFundName = value; }
        }
        public string MutualFundSchemeName
        {
            get { return m_strMutualFundSchemeName; }
            set { m_strMutualFundSchemeName = value; }
        }

        public string MutualFundTypeScheme
        {
            // The backing fields keep their own spellings, which differ from some of the property
            // names. Rename the field and the property together if either one changes.
            get { return m_strMutulFundTypeScheme; }
            set { m_strMutulFundTypeScheme = value; }
        }

        public string MutulFundMainCategoryName
        {
            get { return m_strMutulFundMainCategoryName; }
            set { m_strMutulFundMainCategoryName = value; }
        }

        public string MutulFundPlan
        {
            get { return m_strMutulFundPlan; }
            set { m_strMutulFundPlan = value; }
        }

        public string MutualFundCategoryName
        {
            get { return m_strMutualFundCategoryName; }
            set { m_strMutualFundCategoryName = value; }
        }

        public string MutualFundPeriodValue
        {
            get { return m_strMutualFundPeriod; }
            set { m_strMutualFundPeriod = value; }
        }
        public string Decimal
        {
            // Decimal and Units are string properties, and Decimal is not the System.Decimal type
            // used by the range properties.
            get { return m_strDecimal; }
            set { m_strDecimal = value; }
        }
        public string Units
        {
            get { return m_strUnits; }
            set { m_strUnits = value; }
        }
        public bool UpSideGap
        {
            // The up and down gap flags are independent, so both can be true at once. The gap size
            // itself is held separately in UpSideGapValue and DownSideGapValue.
            get { return m_bUpSideGap; }
            set { m_bUpSideGap = value; }
        }
        public bool DownSideGap
        {
            get { return m_bDownSideGap; }
            set { m_bDownSideGap = value; }
        }
        public bool DayHigh
        {
            get { return m_bDayHigh; }
            set { m_bDayHigh = value; }
        }
        public bool DayLow
        {
            get { return m_bDayLow; }
            set { m_bDayLow = value; }
        }
        public bool Week52High
        {
            // The day and 52-week high and low flags are four separate switches; setting one never
            // clears another.
            get { return m_bWeek52High; }
            set { m_bWeek52High = value; }
        }
        public bool Week52Low
        {
            get { return m_bWeek52Low; }
            set { m_bWeek52Low = value; }
        }
        public bool Price
        {
            get { return m_bPrice; }
            set { m_bPrice = value; }
        }
        public bool Yield
        {
            get { return m_bYield; }
            set { m_bYield = value; }
        }
        public bool CheckedColor
        {
            get { return m_bColor; }
            set { m_bColor = value; }
        }
        public string BookIndicator
        {
            get { return m_strBookIndicator; }
            set { m_strBookIndicator = value; }
        }
        public string REPOIndicator
        {
            get { return m_strREPOIndicator; }
            set { m_strREPOIndicator = value; }
        }

        public string IndexName
        {
            get { return m_strIndexName; }
            set { m_strIndexName = value; }
        }

        public string Currency
        {
            get { return m_strCurrency; }
            set { m_strCurrency = value; }
        }
        public string Value
        {
            get { return m_strValue; }
            set { m_strValue = value; }
        }
        public int UpSideGapValue
        {
            // Three separate sets of gap thresholds exist: the plain ones, the FAO ones and the
            // EQIDX ones. Each pair is stored with no link to the others or to the UpSideGap and
            // DownSideGap flags.
            get { return m_nUpSideGapValue; }
            set { m_nUpSideGapValue = value; }
        }
        public int DownSideGapValue
        {
            get { return m_nDownSideGapValue; }
            set { m_nDownSideGapValue = value; }
        }

        public string SpotGroup
        {
            get { return m_strSpotGroup; }
            set { m_strSpotGroup = value; }
        }
        public string Grade
        {
            get { return m_strGrade; }
            set { m_strGrade = value; }
        }
        public string SpotLocation
        {
            get { return m_strSpotLocation; }
            set { m_strSpotLocation = value; }
        }
        public string Period
        {
            get { return m_strPeriod; }
            set { m_strPeriod = value; }
        }

        public string FromDate
        {
            // Dates are held as strings with no format check, so an empty or malformed value is
            // only caught, if at all, by the code that parses it.
            get { return m_strFromDate; }
            set { m_strFromDate = value; }
        }

        public string ToDate
        {
            get { return m_strToDate; }
            set { m_strToDate = value; }
        }
        public string ReportType
        {
            get { return m_strReportType; }
            set { m_strReportType = value; }
        }

        public int LeftSplitterDistance
        {
            // Splitter distances are plain ints and are not checked against any splitter's size
            // here. A negative or oversized value is stored and only fails when it is applied to a
            // control.
            get { return m_nSplitterLeftSplitterDistance; }
            set { m_nSplitterLeftSplitterDistance = value; }
        }

        public int RightSplitterDistance
        {
            get { return m_nSplitterRightSplitterDistance; }
            set { m_nSplitterRightSplitterDistance = value; }
        }

        public int MainSplitterDistance
        {
            get { return m_nSplitterMainSplitterDistance; }
            set { m_nSplitterMainSplitterDistance = value; }
        }
        public bool LeftCollapsed
        {
            // The collapsed flags are separate from the distances, so a panel can be marked
            // collapsed and still keep a stored distance for when it is expanded again.
            get { return m_bIsLeftCollapsed; }
            set { m_bIsLeftCollapsed = value; }
        }
        public bool RightCollapsed
        {
            get { return m_bIsRightCollapsed; }
            set { m_bIsRightCollapsed = value; }
        }
        public string Report
        {
            get { return m_strReport; }
            set { m_strReport = value; }
        }
        public string Descr
        {
            get { return m_strDescr; }
            set { m_strDescr = value; }
        }
        public string BoardMeetingType
        {
            get { return m_strBoardMeetingType; }
            set { m_strBoardMeetingType = value; }
        }

        public int TopSplitterDistance
        {
            get { return m_nSplitterTopSplitterDistance; }
            set { m_nSplitterTopSplitterDistance = value; }
        }

        public int MiddleSplitterDistance
        {
            get { return m_nSplitterMiddleSplitterDistance; }
            set { m_nSplitterMiddleSplitterDistance = value; }
        }
        public string MonthYear
        {
            get { return m_strMonthYear; }
            set { m_strMonthYear = value; }
        }
        public string BarReversal
        {
            get { return m_strBarReversal; }
            set { m_strBarReversal = value; }
        }
        public string StockTrend
        {
            get { return m_strStockTrend; }
            set { m_strStockTrend = value; }
        }

        public int UpSideGapValueFAO
        {
            get { return m_nUpSideGapValueFAO; }
            set { m_nUpSideGapValueFAO = value; }
        }
        public int DownSideGapValueFAO
        {
            get { return m_nDownSideGapValueFAO; }
            set { m_nDownSideGapValueFAO = value; }
        }

        public int UpSideGapValueEQIDX
        {
            get { return m_nUpSideGapValueEQIDX; }
            set { m_nUpSideGapValueEQIDX = value; }
        }

        public int DownSideGapValueEQIDX
        {
            get { return m_nDownSideGapValueEQIDX; }
            set { m_nDownSideGapValueEQIDX = value; }
        }

        public string IssuerName
        {
            get { return m_strIssuerName; }
            set { m_strIssuerName = value; }
        }

        public string IssuerType
        {
            get { return m_strIssuerType; }
            set { m_strIssuerType = value; }
        }

        public int FTCode
        {
            get { return m_nFTCode; }
            set { m_nFTCode = value; }
        }

        public int ReportTypeCode
        {
            // The property name ReportTypeCode maps to the field m_nRepotyTypeCode, so keep the
            // two in step when editing.
            get { return m_nRepotyTypeCode; }
            set { m_nRepotyTypeCode = value; }
        }

        public string Source
        {
            get { return m_strSource; }
            set { m_strSource = value; }
        }
        public int InsurerSectorCode
        {
            get { return m_nInsurerSectorCode; }
            set { m_nInsurerSectorCode = value; }
        }
        public int InsurerTypeCode
        {
            get { return m_nInsurerTypeCode; }
            set { m_nInsurerTypeCode = value; }
        }
        public int PremiumTypeCode
        {
            get { return m_nPremiumTypeCode; }
            set { m_nPremiumTypeCode = value; }
        }
        public int CommodityUnusualsCrashersReportByCode
        {
            get { return m_nUnusualCrashersReportByCode; }
            set { m_nUnusualCrashersReportByCode = value; }
        }

        public decimal OpenGapFrom
        {
            // OpenGapFrom, OpenGapTo and OpenGap are three unrelated slots. OpenGap is not worked
            // out from the From and To values.
            get { return m_nOpenGapFrom; }
            set { m_nOpenGapFrom = value; }
        }

        public decimal OpenGapTo
        {
            get { return m_nOpenGapTo; }
            set { m_nOpenGapTo = value; }
        }

        public decimal OpenGap
        {
            get { return m_nOpenGap; }
            set { m_nOpenGap = value; }
        }

        public int BPLRSectorCode
        {
            get { return m_nBPLRSectorCode; }
            set { m_nBPLRSectorCode = value; }
        }

        public int BPLRFTCode
        {
            get { return m_nBPLRFTCode; }
            set { m_nBPLRFTCode = value; }
        }

        public double BPLRRate
        {
            // BPLRRate is the only double among the numeric settings. The price and percent values
            // use decimal, so mixing them in arithmetic needs an explicit conversion.
            get { return m_nBPLRRate; }
            set { m_nBPLRRate = value; }
        }
        #endregion Protected variables

        //Event to Maximize the window
        public event MaximizeWindow MaximizeWindowEvent;

        //Event to Register the Web Service Data to to DataGridCalss
        public event GetWebServiceData GetWebServiceDataEvent;

        /// <summary>
        /// Hands the request to whoever registered GetWebServiceDataEvent (the main program's web
        /// service client), which fills f_objDataSet by reference; with no subscriber the DataSet is left as it is.
        /// </summary>
        protected void RaiseBaseEvent(object f_objWindow, tagInfoFeedRequestStructure f_stWebRequestStructure, ref System.Data.DataSet f_objDataSet)
        {
            if (GetWebServiceDataEvent != null)
            {
                // Because the DataSet is passed by ref, the handler can replace the caller's
                // reference with a new DataSet rather than only adding tables to the existing one.
                GetWebServiceDataEvent(f_objWindow, f_stWebRequestStructure, ref f_objDataSet);
            }
        }

        //Process the Status of the Window.
        protected void ProcessWindowStatus(Object f_objthis)
        {
            // The window object is passed through untouched, so subscribers receive whatever the
            // derived form supplies, usually the form itself.
            if (this.m_eventProcessMenuItemSaveWorkSpace != null)
            {
                m_eventProcessMenuItemSaveWorkSpace(f_objthis);
            }
        }

        //Process the ZOrderChangeOnActivate of the Window.
        protected void ProcessZOrderChangeOnActivate(Object f_objWindow)
        {
            // Nothing happens when no handler is attached, so z-order tracking only works after a
            // subscriber has hooked this event.
            if (m_eventOnZOrderChangeOnActivate != null)
            {
                m_eventOnZOrderChangeOnActivate(f_objWindow);
            }
        }

        //Process the ZOrderChangeOnClose of the Window.
        protected void ProcessZOrderChangeOnClose(Object f_objWindow)
        {
            // This mirrors the activate helper. It should be called when a window closes so that a
            // subscriber tracking z-order can drop it.
            if (m_eventOnZOrderChangeOnClose != null)
            {
                m_eventOnZOrderChangeOnClose(f_objWindow);
            }
        }

        //Process the Float the Window.
        protected void FloatChildWindow(Object f_objWindow)
        {
            // Unlike the bool overload, this version only raises the float event for the given
            // window. It does not record the dock size, so a later FloatChildWindow(false)
            // restores whatever size was stored earlier.
            if (m_eventFloatWindow != null)
            {
                m_eventFloatWindow(f_objWindow);
            }
        }
        protected void FloatChildWindow(bool f_bIsFloat)
        {
            if (f_bIsFloat)
            {
                // The docked size must be captured before the float handler runs, because the
                // handler may resize or re-parent the form. Without this step, unfloating would
                // restore a stale size.
                m_objDockSize = this.Size;
                if (m_eventFloatWindow != null)
                    m_eventFloatWindow(this);
            }
            else
            {
                // The unfloat event is raised before the geometry is restored. That way the stored
                // dock location and size win over any sizing the handler applies. For example, a
                // form floated at 860x305 and later shrunk to 400x200 comes back at 860x305.
                if (m_eventUnFloatWindow != null)
                    m_eventUnFloatWindow(this);
                // Location comes only from m_objDockLocation, which this method never sets.
                // Callers must set m_bDockLocation before unfloating, or the form goes back to
                // whatever value was last stored.
                Location = m_objDockLocation;
                Size = m_objDockSize;
            }
        }
    }
}
