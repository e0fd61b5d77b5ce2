/*
 * Declares the dashboard window's controls, per-period data and calculation delegates, and
 * releases its component container on disposal. An indicator grid has a text column and seven
 * image columns named like the periods registered in the static constructor's profile. A second
 * grid has a period column, a bullish column and a bearish column, next to count buttons and
 * labels. For each of the seven periods the form keeps a candle table plus an up counter and a
 * down counter, so these three sets line up by period.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using TickerPlant_Common;
using TickerPlant_Global;
using FennoRel;

namespace TickerPlant_UI
{
    public partial class FrmDashBoard : frmUIBaseAsync
    {
        #region declarations
        /// <summary>
        /// Container for designer-created components; Dispose checks it for null before releasing
        /// it.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// Context menu items cover the scroll bar mode (none, horizontal, vertical, both), visual
        /// settings, showing or hiding the header, title, float and label, window state, and field
        /// selection.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip m_ContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBars;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBarNone;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBarHorizontal;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBarVertical;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBarBoth;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemVisualSettings;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemShowHide;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemHeader;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemTitle;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemFloat;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemLabel;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemMinimize;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemMaximize;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemRestore;
        private System.Windows.Forms.Panel m_PanelLabel;
        private System.Windows.Forms.TextBox m_TxtBoxLabel;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemSelectField;
        /// <summary>
        /// Protected and const, so derived windows see the same value, and any code that reads it
        /// has it fixed at compile time.
        /// </summary>
        protected const long TICKERPLANT_DASHBOARD_REFRESH_TIMER_FREQUENCY = 120000;
        private tagInfoFeedRequestStructure m_stRequestStructure;
        private CFrmUISelectFields m_objFrmUISelectFields;
        private System.Windows.Forms.Panel m_PanelBody;
        private System.Windows.Forms.Panel m_PanelDataGrid;
        private System.Windows.Forms.SplitContainer m_SplitContainerMainVertical;
        private FennoRel.DataGridViewControl m_dgvGridView;
        /// <summary>
        /// Public const, so other classes can read this label text without an instance of the form.
        /// </summary>
        public const string m_strTechnicalIndicators = "Total No. Of Technical Indicators :";
        private CUIColumnInfo m_objColumnInfoForIndicator;
        private System.Windows.Forms.SplitContainer m_SplitHorizontal;
        private FennoRel.DataGridViewControl m_dgvGridViewBearish_Bullish;
        private System.Windows.Forms.DataGridViewTextBoxColumn sDifferentPeriod;
        private System.Windows.Forms.DataGridViewTextBoxColumn sBullish;
        private System.Windows.Forms.DataGridViewTextBoxColumn sBearish;
        private System.Windows.Forms.Panel m_PanelHorizontalBearishBullish;
        private System.Windows.Forms.SplitContainer m_SpiltHorizontalForBearishBullish;
        private System.Windows.Forms.Panel m_PanelBullishCount;
        private FennoRel.CTickerPlantButton m_btnBullishCount;
        private FennoRel.CTickerPlantLabel m_lblBullish;
        private System.Windows.Forms.Panel m_PanelBearishCount;
        private FennoRel.CTickerPlantButton m_btnBearishCount;
        private FennoRel.CTickerPlantLabel m_lblBearish;
        private FennoRel.CTickerPlantLabel m_labelTechnicalIndicator;
        public const int MAX_NO_OF_CANDLES = 300;
        private bool m_bOnlineflag = false;
        /// <summary>
        /// One candle table per period, in the same order as the period columns s5Mins to sWeekly.
        /// Each starts null, so code must not read a table before it has been assigned.
        /// </summary>
        public System.Data.DataTable m_dt5MinsCandle = null;
        public System.Data.DataTable m_dt10MinsCandle = null;
        public System.Data.DataTable m_dt15MinsCandle = null;
        public System.Data.DataTable m_dt30MinsCandle = null;
        public System.Data.DataTable m_dt1HourCandle = null;
        public System.Data.DataTable m_dtDailyCandle = null;
        public System.Data.DataTable m_dtWeeklyCandle = null;
        private int m_nCurrentFont = 13;
        private int m_nCandleProcessCount = 0;
        private System.Windows.Forms.Panel m_PanelHeader;
        private System.Windows.Forms.Button m_BtnRefresh;
        private System.Windows.Forms.Label m_lblIndicators;
        /// <summary>
        /// Public counters starting at zero; any code holding the form can read or reset them
        /// directly.
        /// </summary>
        public int m_nUpArrowCount = 0;
        public int m_nDownArrowCount = 0;
        private FennoRel.CTickerPlantCheckComboBoxMVT m_TPComboBoxSelectScheme;
        /// <summary>
        /// Splitter distances start at zero and auto refresh starts on; being public, they can be
        /// set from outside the form.
        /// </summary>
        public int m_SpliterDistanceVertical = 0;
        public int m_SpliterDistanceHorizontal = 0;
        public bool m_IsAutoRefresh = true;
        private bool m_boolFlgIsAcceptChanges;
        private System.Windows.Forms.Button m_btnZoomOut;
        private System.Windows.Forms.Button m_btnZoomIn;
        private int m_nCallBackCount = 0;
        private System.Data.DataRow m_objDatarow;
        /// <summary>
        /// These column fields carry the same names as the keys in the static constructor's profile
        /// (sIndicator, then s5Mins through sWeekly). Keep the two lists in step when changing
        /// either one.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn sIndicator;
        private System.Windows.Forms.DataGridViewImageColumn s5Mins;
        private System.Windows.Forms.DataGridViewImageColumn s10Mins;
        private System.Windows.Forms.DataGridViewImageColumn s15Mins;
        private System.Windows.Forms.DataGridViewImageColumn s30Mins;
        private System.Windows.Forms.DataGridViewImageColumn s1Hours;
        private System.Windows.Forms.DataGridViewImageColumn sDaily;
        private System.Windows.Forms.DataGridViewImageColumn sWeekly;
        private FennoRel.CTickerPlantButton m_ButtonLinkUnlink;
        private FennoRel.CTickerPlantCheckBox m_TPChkAutoRefresh;
        private int m_dMovAvg1 = 0;
        private int m_dMovAvg2 = 0;
        Int32 m_nCount = 0;
        private int m_nSegmentId;
        private int m_nInstrumentType;
        private int m_nMsgType;
        /// <summary>
        /// A class field with no initializer, so it starts false.
        /// </summary>
        private bool l_bIsInProgress;
        /// <summary>
        /// Up counts per period, starting at zero as uninitialized class fields. Each pairs with
        /// the down count for the same period below and with that period's candle table.
        /// </summary>
        private int m_n5MinUpCount;
        private int m_n10MinUpCount;
        private int m_n15MinUpCount;
        private int m_n30MinUpCount;
        private int m_n1HourUpCount;
        private int m_nDailyUpCount;
        private int m_nWeeklyUpCount;
        /// <summary>
        /// Down counts per period, in the same period order as the up counts above.
        /// </summary>
        private int m_n5MinDownCount;
        private int m_n10MinDownCount;
        private int m_n15MinDownCount;
        private int m_n30MinDownCount;
        private int m_n1HourDownCount;
        private int m_nDailyDownCount;
        private int m_nWeeklyDownCount;
        /// <summary>
        /// Delegate used to hand a dropped column over to the dashboard handler, so the work can be
        /// marshalled onto the UI thread when needed.
        /// </summary>
        // repeats m_DelProcessDashBoardOnDragDrop of TickerPlant_UI/FrmDashBoard.DragDropAndChartTitleDelegates.cs (whose form the call m_delProcessDashBoardOnDragDrop(this, key, index) fits):
        // delegate void m_DelProcessDashBoardOnDragDrop(CUIColumn o_objColumn);
        private System.Data.DataTable m_objDataTablePeriodCount;
        m_DelProcessDashBoardOnDragDrop m_delProcessDashBoardOnDragDrop;
        FrmDashBoardConfig.DashBoardIndicators l_DashBoardIndicators;
        FrmDashBoard.FormCandle m_DelFormCandle;
        FrmDashBoard.DelgateSetImage m_DelSetImage;
        FrmDashBoard.CreatePeriodCandle m_DelMinsCreatePeriodCandle;
        /// <summary>
        /// Indicator calculations are held as delegate fields. Most share the CalculateIndicator
        /// signature, while RSI, MACD, SuperTrend, STOCH, CCI, OnBalanceVolume and AwesomeOsc have
        /// their own delegate types. Each field stays null until assigned, and invoking a null
        /// delegate throws NullReferenceException.
        /// </summary>
        FrmDashBoard.CalculateIndicator m_DelSMA_EMACalculateIndicator;
        FrmDashBoard.CalculateIndicator m_DelSMACalculateIndicator;
        FrmDashBoard.CalculateIndicator m_DelEMACalculateIndicator;
        FrmDashBoard.CalculateIndicator m_DelWMACalculateIndicator;
        FrmDashBoard.CalculateIndicator m_DelRSI_EMACalculateIndicator;
        FrmDashBoard.CalculateRSIIndicator m_DelRSICalculateIndicator;
        FrmDashBoard.CalculateMACDIndicator m_DelMACDCalculateIndicator;
        FrmDashBoard.CalculateSuperTrendIndicator m_DelSuperTrendCalculateIndicator;
        FrmDashBoard.CalculateIndicator m_DelSMAOHLCCalculateIndicator;
        FrmDashBoard.CalculateIndicator m_DelEMAOHLCCalculateIndicator;
        FrmDashBoard.CalculateIndicator m_DelPLDI_MINDICalculateIndicator;
        FrmDashBoard.CalculateIndicator m_DelPLDI_ADXCalculateIndicator;
        FrmDashBoard.CalculateIndicator m_DelMINDI_ADXCalculateIndicator;
        FrmDashBoard.CalculateIndicator m_DelADX_PLDICalculateIndicator;
        FrmDashBoard.CalculateIndicator m_DelADX_MINDICalculateIndicator;
        FrmDashBoard.CalculateSTOCHIndicator m_DelSTOCH_STOCHDCalculateIndicator;
        FrmDashBoard.CalculateCCIIndicator m_DelCCI_EMACalculateIndicator;
        FrmDashBoard.CalculateOnBalanceVolume m_DelOnBalanceVolume;
        FrmDashBoard.CalculateAwesomeOscIndicator m_DelAwesomeOsc;
        FrmDashBoard.m_objGetChartTitle m_delGetChartTitle;
        /// <summary>
        /// Held as double and starting at zero.
        /// </summary>
        private double m_nDiffYesterdayOBV = 0;
        private double m_nYesterdayOBV = 0;

        #endregion

        /// <summary>
        /// Follows the standard dispose pattern. Managed components are released only when
        /// disposing is true, because during finalization they may already have been collected.
        /// base.Dispose runs in both cases, so the base window still frees its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
