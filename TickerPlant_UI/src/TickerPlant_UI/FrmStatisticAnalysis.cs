/*
 * Shows a rolling risk-statistics report for one symbol. It requests monthly price and index
 * history, turns each 13-row window into a mean log return, deviations, Sharpe, Sortino,
 * correlation, beta and Treynor values in dt_Stats, binds that table to the grid and charts it
 * with ZedGraph. A request starts in ShowInfoFromQuickWatch or, on workspace load, in
 * FormAndProcessRequest; both fill m_stRequestStructure and call ProcessWebRequest to start the
 * base async process. ProcessFunctionAsync fills m_objDataSet and CallBackOnMainThread reads it,
 * each under a lock on that DataSet. m_strRatioName, fixed at construction, picks the window title
 * and which ratio is drawn as bars beside the price candles.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Diagnostics;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Globalization;

using TickerPlant_Common;
using TickerPlant_TPContributors;
using TickerPlant_NSE;
using FennoRel;
using TickerPlant_NorviNor;
using TickerPlant_CMOTSNews;
using TorveZo;
using TickerPlant_TPContentsNews;
using TickerPlant_MCX;
using System.Collections;
using ZedGraph;
using System.Drawing.Drawing2D;

namespace TickerPlant_UI
{
    public partial class FrmStatisticAnalysis : frmUIBaseAsync
    {
        // Members of this window (as the other report windows declare them).
        private bool m_bIsResizable;
        /// <summary>
        /// Size recorded on load and whenever the context menu opens; the Title toggle reapplies it
        /// so that showing or hiding the caption ends with the window at this size.
        /// </summary>
        private Size m_objFormSize;
        /// <summary>
        /// Location saved just before the window is detached as a floating window, and put back
        /// when floating is turned off.
        /// </summary>
        private Point m_objRestoreLocation;

        #region Variables
        public int m_nContinuousContractType = 1;
        int m_nIndexFTCode = -1;
        int m_nSectorCode = -1;
        string m_strVolumeFilter = "";
        string m_strSeriesGroupFilter = "";
        string m_strSeriesFilter = "";
        string m_strPriceFilter = "";
        object m_nLockVar = new object();

        public string m_strFormName = "CFrmTopGainers";

        /// <summary>
        /// Response of the web request. ProcessFunctionAsync fills it by reference, and
        /// CallBackOnMainThread, FillGridDetails and DrawGraph read it; the fill and the
        /// main-thread read both lock on this object so they do not overlap. Table 0 holds the
        /// monthly history rows; table 1, when present, holds a row with MaxTimeStamp and
        /// MaxDateTime.
        /// </summary>
        public DataSet m_objDataSet = new DataSet();
        ArrayList m_objKeyArrayList = new ArrayList();

        ArrayList m_objArrayKeyCollection = new ArrayList();
        CNSEDataInfo m_objNSEDataInfo = new CNSEDataInfo();

        /// <summary>
        /// Display text of the latest update time from table 1; set back to empty when the
        /// MaxDateTime value is empty.
        /// </summary>
        string m_strLastUpdateTime = "";
        /// <summary>
        /// Raw MaxTimeStamp from table 1; stays -1 until a response supplies one.
        /// </summary>
        long m_nLastUpdateTime = -1;
        DateTime m_dateTimeRef = new DateTime(1980, 1, 1);

        string m_strSearchGrid = "";
        string m_strProfileName = "";
        ToolTip m_objToolTip = new ToolTip();

        public string m_strChartWebURL = "";
        public string m_strChartTemplateURL = "";
        public string l_strInfoForCutPaste = "";

        int m_nMsgType = 1;
        /// <summary>
        /// Constructor argument that chooses the report: "Treynor", "Sharpe" and "Sortino" each set
        /// the title and the charted ratio series; any other value keeps the generic tag and
        /// DrawGraph adds no curves.
        /// </summary>
        string m_strRatioName;

        string m_strViewType = "CompactChart";

        int m_nSegmentID;
        string m_strGroup;
        CFrmUISelectFields m_objFrmUISelectFields;
        int m_nCurrentFont;
        int m_nSelectedRowIndex;
        string m_strUserID;
        System.Threading.Timer m_TimerGrid;
        System.Threading.TimerCallback m_TimerCallBackGrid;
        Size l_ObjRestoreSize;
        Point l_objLocation;

        /// <summary>
        /// Delegate types for subscribers. Each one is stored in one of the three fields below and
        /// exposed through a custom event whose add and remove accessors lock the form instance.
        /// </summary>
        public delegate void SendEventBCastRequest(int f_nSegmentId, int f_nInstrumentType, int f_nVASMessageType, int f_nIndexFTCode, int f_nSectorCode, string f_strGroup);
        public delegate void SendEventDelBCastRequest(int f_nSegmentId, int f_nInstrumentType, int f_nVASMessageType, int f_nIndexFTCode, int f_nSectorCode, string f_strGroup);
        public delegate void GetEQPriceAnalysisBCastRequest(ref int f_nBCastSent, ref int f_nMaxBCastLimit);
        SendEventBCastRequest m_objSendEventBCastRequest;
        SendEventDelBCastRequest m_objSendEventDelBCastRequest;
        GetEQPriceAnalysisBCastRequest m_objGetEQPriceAnalysisBCastRequest;
        bool m_bIsLinkTopGainer = false;
        #endregion

        #region UI Control
        private System.ComponentModel.IContainer components = null;
        private FennoRel.DataGridViewControl m_dgvGridView;
        private System.Windows.Forms.Panel m_PanelHeader;
        private System.Windows.Forms.Panel m_PanelDataGrid;
        private System.Windows.Forms.Button m_btnZoomOut;
        private System.Windows.Forms.Button m_btnZoomIn;
        private System.Windows.Forms.Panel m_PanelBody;
        private System.Windows.Forms.ContextMenuStrip m_ContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemShowHide;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemHeader;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemTitle;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemFloat;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemLabel;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemWindowOption;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemClose;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemMinimize;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemMaximize;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemRestore;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemExportExcel;
        private ZedGraph.ZedGraphControl zg1;
        #endregion

        /// <summary>
        /// Output table bound to the grid, with one row per month from the thirteenth input row on.
        /// Its 15 columns are created in the constructor in the same order as the positional object
        /// array that FillGridDetails adds, so the two must change together.
        /// </summary>
        private DataTable dt_Stats = new DataTable("Statistics");
        #region Constructor
        /// <summary>
        /// Builds the controls, applies the base size m_nWidth × m_nHeight and the grid properties,
        /// records the grid's starting Y position and the initial size, then defines the schema of
        /// dt_Stats. Any exception is logged, and the form is left partly built instead of failing
        /// construction.
        /// </summary>
        public FrmStatisticAnalysis(string ratio)
        {
            try
            {
                m_strRatioName = ratio;
                this.InitializeComponent();

                this.Size = new Size(m_nWidth, m_nHeight);

                SetGridProperties(m_dgvGridView, false);

                this.m_nGridViewStartYLocation = m_dgvGridView.Location.Y;

                m_objFormSize = this.Size;

                // Date holds the EquityExpiry text of the newest row in each window; DrawGraph
                // later parses it with Convert.ToDateTime, so it must be a parseable date string.
                dt_Stats.Columns.Add("Date", Type.GetType("System.String"));

                dt_Stats.Columns.Add("LTP", Type.GetType("System.Double"));
                dt_Stats.Columns.Add(TERMINAL_COLUMN_DISPLAY_NAME_MEAN_RETURN, Type.GetType("System.Double"));
                dt_Stats.Columns.Add(TERMINAL_COLUMN_DISPLAY_NAME_STD_DEVIATION, Type.GetType("System.Double"));
                dt_Stats.Columns.Add(TERMINAL_COLUMN_DISPLAY_NAME_SHARPE_RATIO, Type.GetType("System.Double"));
                dt_Stats.Columns.Add(TERMINAL_COLUMN_DISPLAY_NAME_DOWNWARD_DEVIATION, Type.GetType("System.Double"));
                dt_Stats.Columns.Add(TERMINAL_COLUMN_DISPLAY_NAME_SORTINO_RATIO, Type.GetType("System.Double"));
                dt_Stats.Columns.Add(TERMINAL_COLUMN_DISPLAY_NAME_MONTH_EXPIRY_NIFTY_LTP, Type.GetType("System.Double"));
                dt_Stats.Columns.Add(TERMINAL_COLUMN_DISPLAY_NAME_STD_DEVIATION_NIFTY, Type.GetType("System.Double"));
                // RmsForBeta receives the correlation value returned by FindVarianceForNifty,
                // which the Beta column is then derived from.
                dt_Stats.Columns.Add("RmsForBeta", Type.GetType("System.Double"));
                dt_Stats.Columns.Add("Beta", Type.GetType("System.Double"));
                dt_Stats.Columns.Add("TreynorRatio", Type.GetType("System.Double"));
                dt_Stats.Columns.Add("OpenPrice", Type.GetType("System.Double"));
                dt_Stats.Columns.Add("HighPrice", Type.GetType("System.Double"));
                dt_Stats.Columns.Add("LowPrice", Type.GetType("System.Double"));


            }
            catch (Exception l_Exception)
            {
                CErrorLog.WriteLog("CFrmTopGainers", "CFrmTopGainers()", l_Exception.Message, 1);

            }

        }
        #endregion

        /// <summary>
        /// Disposes the designer container, which owns the context menu strip, and then lets the
        /// base form release everything else.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The chart zg1 is added to the grid's own Controls and docked to fill
        /// it, so it occupies the grid's area. m_PanelHeader and the zoom buttons are created and
        /// wired here but are not placed in any container by this method. The Show/Hide submenu
        /// holds only Title and Float; Header is created with a handler but is not added to any
        /// menu here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmStatisticAnalysis));
            this.m_dgvGridView = new FennoRel.DataGridViewControl();
            this.zg1 = new ZedGraph.ZedGraphControl();
            this.m_PanelHeader = new System.Windows.Forms.Panel();
            this.m_btnZoomOut = new System.Windows.Forms.Button();
            this.m_btnZoomIn = new System.Windows.Forms.Button();
            this.m_PanelDataGrid = new System.Windows.Forms.Panel();
            this.m_PanelBody = new System.Windows.Forms.Panel();
            this.m_ContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.m_ToolStripMenuItemExportExcel = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemShowHide = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemHeader = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemTitle = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemFloat = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridView)).BeginInit();
            this.m_dgvGridView.SuspendLayout();
            this.m_PanelHeader.SuspendLayout();
            this.m_PanelDataGrid.SuspendLayout();
            this.m_PanelBody.SuspendLayout();
            this.m_ContextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_dgvGridView
            // 
            this.m_dgvGridView.AllowDrop = true;
            this.m_dgvGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dgvGridView.Controls.Add(this.zg1);
            this.m_dgvGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dgvGridView.EnableHeadersVisualStyles = false;
            this.m_dgvGridView.Location = new System.Drawing.Point(0, 0);
            this.m_dgvGridView.Name = "m_dgvGridView";
            this.m_dgvGridView.Size = new System.Drawing.Size(1225, 211);
            this.m_dgvGridView.TabIndex = 7;
            this.m_dgvGridView.ColumnDisplayIndexChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.m_dgvGridView_ColumnDisplayIndexChanged);
            this.m_dgvGridView.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_dgvGridView_MouseUp);
            this.m_dgvGridView.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.m_dgvGridView_ColumnWidthChanged);
            // 
            // zg1
            // 
            this.zg1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.zg1.EditButtons = System.Windows.Forms.MouseButtons.Left;
            this.zg1.Location = new System.Drawing.Point(0, 0);
            this.zg1.Name = "zg1";
            this.zg1.PanModifierKeys = System.Windows.Forms.Keys.Shift;
            this.zg1.ScrollGrace = 0D;
            this.zg1.ScrollMaxX = 0D;
            this.zg1.ScrollMaxY = 0D;
            this.zg1.ScrollMaxY2 = 0D;
            this.zg1.ScrollMinX = 0D;
            this.zg1.ScrollMinY = 0D;
            this.zg1.ScrollMinY2 = 0D;
            this.zg1.Size = new System.Drawing.Size(1225, 211);
            this.zg1.TabIndex = 0;
            // 
            // m_PanelHeader
            // 
            this.m_PanelHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_PanelHeader.Location = new System.Drawing.Point(0, 0);
            this.m_PanelHeader.Name = "m_PanelHeader";
            this.m_PanelHeader.Size = new System.Drawing.Size(1225, 29);
            this.m_PanelHeader.TabIndex = 15;
            this.m_PanelHeader.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_PanelHeader_MouseUp);
            // 
            // m_btnZoomOut
            // 
            this.m_btnZoomOut.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_btnZoomOut.Location = new System.Drawing.Point(33, 5);
            this.m_btnZoomOut.Name = "m_btnZoomOut";
            this.m_btnZoomOut.Size = new System.Drawing.Size(30, 23);
            this.m_btnZoomOut.TabIndex = 13;
            this.m_btnZoomOut.Text = "A-";
            this.m_btnZoomOut.UseVisualStyleBackColor = true;
            this.m_btnZoomOut.Click += new System.EventHandler(this.m_btnZoomOut_Click);
            // 
            // m_btnZoomIn
            // 
            this.m_btnZoomIn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_btnZoomIn.Location = new System.Drawing.Point(4, 5);
            this.m_btnZoomIn.Name = "m_btnZoomIn";
            this.m_btnZoomIn.Size = new System.Drawing.Size(30, 23);
            this.m_btnZoomIn.TabIndex = 12;
            this.m_btnZoomIn.Text = "A+";
            this.m_btnZoomIn.UseVisualStyleBackColor = true;
            this.m_btnZoomIn.Click += new System.EventHandler(this.m_btnZoomIn_Click);
            // 
            // m_PanelDataGrid
            // 
            this.m_PanelDataGrid.Controls.Add(this.m_dgvGridView);
            this.m_PanelDataGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_PanelDataGrid.Location = new System.Drawing.Point(0, 29);
            this.m_PanelDataGrid.Name = "m_PanelDataGrid";
            this.m_PanelDataGrid.Size = new System.Drawing.Size(1225, 211);
            this.m_PanelDataGrid.TabIndex = 16;
            // 
            // m_PanelBody
            // 
            this.m_PanelBody.Controls.Add(this.m_PanelDataGrid);
            this.m_PanelBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_PanelBody.Location = new System.Drawing.Point(0, 0);
            this.m_PanelBody.Name = "m_PanelBody";
            this.m_PanelBody.Size = new System.Drawing.Size(1225, 240);
            this.m_PanelBody.TabIndex = 18;
            // 
            // m_ContextMenuStrip
            // 
            this.m_ContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemExportExcel,
            this.m_ToolStripMenuItemShowHide});
            this.m_ContextMenuStrip.Name = "m_ContextMenuStrip";
            this.m_ContextMenuStrip.Size = new System.Drawing.Size(137, 48);
            this.m_ContextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.m_ContextMenuStrip_Opening);
            // 
            // m_ToolStripMenuItemExportExcel
            // 
            this.m_ToolStripMenuItemExportExcel.Name = "m_ToolStripMenuItemExportExcel";
            this.m_ToolStripMenuItemExportExcel.Size = new System.Drawing.Size(136, 22);
            this.m_ToolStripMenuItemExportExcel.Text = "Export Excel";
            // 
            // m_ToolStripMenuItemShowHide
            // 
            this.m_ToolStripMenuItemShowHide.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemTitle,
            this.m_ToolStripMenuItemFloat});
            this.m_ToolStripMenuItemShowHide.Name = "m_ToolStripMenuItemShowHide";
            this.m_ToolStripMenuItemShowHide.Size = new System.Drawing.Size(136, 22);
            this.m_ToolStripMenuItemShowHide.Text = "Show/Hide";
            // 
            // m_ToolStripMenuItemHeader
            // 
            this.m_ToolStripMenuItemHeader.Checked = true;
            this.m_ToolStripMenuItemHeader.CheckOnClick = true;
            this.m_ToolStripMenuItemHeader.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_ToolStripMenuItemHeader.Name = "m_ToolStripMenuItemHeader";
            this.m_ToolStripMenuItemHeader.Size = new System.Drawing.Size(112, 22);
            this.m_ToolStripMenuItemHeader.Text = "Header";
            this.m_ToolStripMenuItemHeader.CheckedChanged += new System.EventHandler(this.m_ToolStripMenuItemHeader_CheckedChanged);
            // 
            // m_ToolStripMenuItemTitle
            // 
            this.m_ToolStripMenuItemTitle.Checked = true;
            this.m_ToolStripMenuItemTitle.CheckOnClick = true;
            this.m_ToolStripMenuItemTitle.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_ToolStripMenuItemTitle.Name = "m_ToolStripMenuItemTitle";
            this.m_ToolStripMenuItemTitle.Size = new System.Drawing.Size(112, 22);
            this.m_ToolStripMenuItemTitle.Text = TERMINAL_COLUMN_DISPLAY_NAME_TITLE;
            this.m_ToolStripMenuItemTitle.CheckedChanged += new System.EventHandler(this.m_ToolStripMenuItemTitle_CheckedChanged);
            // 
            // m_ToolStripMenuItemFloat
            // 
            this.m_ToolStripMenuItemFloat.CheckOnClick = true;
            this.m_ToolStripMenuItemFloat.Name = "m_ToolStripMenuItemFloat";
            this.m_ToolStripMenuItemFloat.Size = new System.Drawing.Size(112, 22);
            this.m_ToolStripMenuItemFloat.Text = "Float";
            this.m_ToolStripMenuItemFloat.CheckedChanged += new System.EventHandler(this.m_ToolStripMenuItemFloat_CheckedChanged);
            // 
            // FrmStatisticAnalysis
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1225, 240);
            this.Controls.Add(this.m_PanelBody);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmStatisticAnalysis";
            this.Text = "Statistic Analysis";
            this.Load += new System.EventHandler(this.CFrmStatAnalysis_Load);
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridView)).EndInit();
            this.m_dgvGridView.ResumeLayout(false);
            this.m_PanelHeader.ResumeLayout(false);
            this.m_PanelDataGrid.ResumeLayout(false);
            this.m_PanelBody.ResumeLayout(false);
            this.m_ContextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Load handler. It marks the window resizable, records its size and chooses between a
        /// fresh setup and a workspace restore.
        /// </summary>
        private void CFrmStatAnalysis_Load(object sender, EventArgs e)
        {
            try
            {
                m_bIsResizable = true;
                m_objFormSize = this.Size;
                // A new window reads its settings here. A window restored from a workspace only
                // resets its restore size and location to the defaults, and only when it was saved
                // maximized.
                if (CheckWorkSpaceLoad == false)
                {

                    SetAttributes();
                }
                else
                {
                    if (m_bMaximize)
                    {
                        m_objRestoreSize = m_objDefaultSize;
                        m_objLocation = m_objDefaultLocation;
                    }
                }

                // Cleared afterwards, so later calls to SetAttributes do not resend the workspace
                // request.
                CheckWorkSpaceLoad = false;
            }
            catch (Exception l_oException)
            {
                CErrorLog.WriteLog("CFrmTopGainers", "CFrmTopGainers_Load()", l_oException.Message, 1);
            }
        }
        bool m_bIsFirstTime;
        /// <summary>
        /// Request built by the most recent ShowInfoFromQuickWatch or FormAndProcessRequest.
        /// ProcessFunctionAsync passes it to RaiseBaseEvent, so it must be set before the async
        /// process starts.
        /// </summary>
        tagInfoFeedRequestStructure m_stRequestStructure;

        #region Required Functions
        public static string GetFormName()
        {
            return "FrmStatisticAnalysis";
        }
        public static string GetTopGainersString()
        {
            return "CFrmTopGainers";
        }
        /// <summary>
        /// These three events route subscription changes through lock(this), so adding and removing
        /// handlers from different threads is serialized on the form object.
        /// </summary>
        public event SendEventBCastRequest SendEventBCastRequestEvnt
        {
            add
            {
                lock (this)
                {
                    m_objSendEventBCastRequest += value;
                }
            }
            remove
            {
                lock (this)
                {
                    m_objSendEventBCastRequest -= value;
                }
            }
        }
        public event SendEventDelBCastRequest SendEventDelBCastRequestEvnt
        {
            add
            {
                lock (this)
                {
                    m_objSendEventDelBCastRequest += value;
                }
            }
            remove
            {
                lock (this)
                {
                    m_objSendEventDelBCastRequest -= value;
                }
            }
        }
        public event GetEQPriceAnalysisBCastRequest GetEQPriceAnalysisBCastRequestEvnt
        {
            add
            {
                lock (this)
                {
                    m_objGetEQPriceAnalysisBCastRequest += value;
                }
            }
            remove
            {
                lock (this)
                {
                    m_objGetEQPriceAnalysisBCastRequest -= value;
                }
            }
        }
        public bool IsLinkTopGainer
        {
            set
            {
                m_bIsLinkTopGainer = value;
            }
            get
            {
                return m_bIsLinkTopGainer;
            }
        }
        /// <summary>
        /// Builds a pipe-separated descriptor of segment, two fixed values, index code, sector code
        /// and group. With the field defaults (0, -1, -1, null group) it yields "0|1|11|-1|-1|",
        /// because concatenating a null string adds nothing. The result is also kept in
        /// l_strInfoForCutPaste.
        /// </summary>
        public string GetInfoForCutPaste()
        {
            l_strInfoForCutPaste = Convert.ToString(m_nSegmentID) + '|' + Convert.ToString(1) + '|' + Convert.ToString(11) + '|' + Convert.ToString(m_nIndexFTCode) + '|' + Convert.ToString(m_nSectorCode) + '|' + m_strGroup;

            return l_strInfoForCutPaste;
        }
        /// <summary>
        /// Copies the even, odd, fore and grid colours, the border style and the font from the
        /// settings into the grid. The even-row colour also becomes the grid background. Failures
        /// are logged and leave the settings applied so far.
        /// </summary>
        private void SetVisualSetting(CVisualSettingStructure f_objVisualSettings)
        {
            try
            {
                this.m_dgvGridView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
                this.m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
                this.m_dgvGridView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                this.m_dgvGridView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                this.m_dgvGridView.GridColor = f_objVisualSettings.m_stGridColor;
                this.m_dgvGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;

                this.m_dgvGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;

                System.Drawing.Font l_objPanelFont = new System.Drawing.Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                this.m_dgvGridView.Font = l_objPanelFont;

                // Header colours are applied only when the settings carry one; an empty Color
                // leaves the grid's current header style as it is.
                if (!f_objVisualSettings.m_objColumnBackColor.IsEmpty)
                {
                    this.m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
                }

                if (!f_objVisualSettings.m_objColumnForeColor.IsEmpty)
                {
                    this.m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;
                }

            }
            catch (Exception l_Exception)
            {
                CErrorLog.WriteLog("CFrmTopGainers", "SetVisualSetting()", l_Exception.Message, 1);
            }
        }


        /// <summary>
        /// Sets up a window: it sends the stored request when the window comes from a workspace,
        /// sets the title from m_strRatioName, builds the grid columns from the saved column
        /// profile, syncs the menu checks with the base flags, and applies the visual settings.
        /// </summary>
        public void SetAttributes()
        {
            try
            {
                // When called from the Load handler this flag is already false, so the request
                // goes out here only when SetAttributes is called while a workspace load is still
                // flagged.
                if (CheckWorkSpaceLoad)
                {
                    FormAndProcessRequest();
                }

                this.Tag = "Statistical Analysis";

                if (m_strRatioName == "Treynor")
                {
                    this.Tag = "Treynor Ratio";
                    this.Text = "Treynor Ratio";
                }
                else if (m_strRatioName == "Sharpe")
                {
                    this.Tag = TERMINAL_COLUMN_DISPLAY_NAME_SHARPE_RATIO;
                    this.Text = TERMINAL_COLUMN_DISPLAY_NAME_SHARPE_RATIO;
                }
                else if (m_strRatioName == "Sortino")
                {
                    this.Tag = TERMINAL_COLUMN_DISPLAY_NAME_SORTINO_RATIO;
                    this.Text = TERMINAL_COLUMN_DISPLAY_NAME_SORTINO_RATIO;
                }

                // The column profile is read only when none exists yet; a profile that is already
                // present, such as one rebuilt after a column move, is reused.
                if (m_objColumnInfo == null)
                {
                    m_objColumnInfo = new CUIColumnInfo();
                    ReadWebUISettings(this.Name, ref m_objColumnInfo);
                }

                UpdateColumnProfileInGridView(m_objColumnInfo);

                this.ContextMenuStrip = m_ContextMenuStrip;

                m_ToolStripMenuItemHeader.Checked = m_bIsHeaderVisible;
                m_ToolStripMenuItemTitle.Checked = m_bIsTitileVisible;
                m_ToolStripMenuItemFloat.Checked = m_bIsFloatWindow;


                // A fresh settings object is read on each call, and the same value is kept as
                // m_objVisualSettingWorkSpace, which the zoom buttons later update.
                m_objVisualSetting = new CVisualSettingStructure();
                ReadWebVisualSettings(this.Name, ref m_objVisualSetting);

                m_objVisualSettingWorkSpace = m_objVisualSetting;
                SetVisualSetting(m_objVisualSetting);


            }
            catch (Exception l_Exception)
            {
                CErrorLog.WriteLog("CFrmTopGainers", "SetAttributes()", l_Exception.Message, 1);
            }
        }
        public int ContinuousContractType
        {
            get
            {
                return m_nContinuousContractType;
            }
            set
            {
                m_nContinuousContractType = value;
            }
        }
        /// <summary>
        /// Rebuilds and sends the request from the filter string kept in Value; SetAttributes calls
        /// it for windows restored from a workspace.
        /// </summary>
        public void FormAndProcessRequest()
        {
            try
            {
                // Assign the Request structure members.

                m_stRequestStructure = new tagInfoFeedRequestStructure();

                m_stRequestStructure.l_btUserId = null;
                m_stRequestStructure.l_btUserKey = null;

                m_stRequestStructure.l_nMsgCode = (short)WebServiceConstant.MsgCode.TERMINAL_STATISTICAL_REPORT;

                // Segment and instrument type are fixed at 1 in the request; the caller's actual
                // segment and instrument travel only inside the filter string.
                m_stRequestStructure.l_nSegmentId = 1;

                m_stFilterCriteria.m_strValue = Value;

                // Value holds the filter in '~'-separated form and is converted back to the '|'
                // form that ShowInfoFromQuickWatch sends, e.g. "1182=4~1041=1~1019=22~" becomes
                // "1182=4|1041=1|1019=22|".
                String l_btFilterCriteria = Value.Replace('~', '|');

                m_stRequestStructure.l_nInstrumentType = 1;
                m_stRequestStructure.l_btFilterCriteria = System.Text.Encoding.ASCII.GetBytes(l_btFilterCriteria);


                // Process the web request.
                ProcessWebRequest(this, m_stRequestStructure);
            }
            catch (Exception l_oException)
            {
                CErrorLog.WriteLog("CFrmTopGainers", "FormAndProcessRequest()", l_oException.Message, 1);
            }
        }

        /// <summary>
        /// Starts the base async process. The arguments are not used here; ProcessFunctionAsync
        /// reads the request from m_stRequestStructure instead. Start failures are logged.
        /// </summary>
        private void ProcessWebRequest(object f_objWindow, tagInfoFeedRequestStructure f_stInfoFeedRequestStructure)
        {
            try
            {
                base.StartAsyncProcess();

            }
            catch (Exception l_Exception)
            {
                CErrorLog.WriteLog("CFrmTopGainers", "ProcessWebRequest()", l_Exception.Message, 1);
            }
        }

        #endregion Required Functions

        #region ContextMenuStrip Action Events
        /// <summary>
        /// Float toggle. Checking it detaches the window from its MDI parent and floats it;
        /// unchecking puts back the saved location and docks it again through FloatChildWindow.
        /// </summary>
        private void m_ToolStripMenuItemFloat_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_ToolStripMenuItemFloat.Checked)
                {
                    // The location is captured before MdiParent is cleared, so that unchecking can
                    // put the window back where it was.
                    m_objRestoreLocation = this.Location;
                    this.MdiParent = null;
                    m_bIsFloatWindow = true;
                    FloatChildWindow(true);
                }
                else
                {
                    this.Location = m_objRestoreLocation;
                    m_bIsFloatWindow = false;
                    FloatChildWindow(false);
                }
            }
            catch (Exception l_oException)
            {
                CErrorLog.WriteLog("CFrmTopGainers", "m_ToolStripMenuItemFloat_CheckedChanged()", l_oException.Message, 1);
            }
        }

        /// <summary>
        /// Title toggle. Showing the title restores the control box and sets Text from Tag; hiding
        /// it blanks Text and removes the control box. m_bIsTitileVisible records the choice.
        /// </summary>
        private void m_ToolStripMenuItemTitle_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_ToolStripMenuItemTitle.Checked)
                {
                    this.ControlBox = true;
                    this.Text = this.Tag.ToString();
                    m_bIsTitileVisible = true;
                }
                else
                {
                    this.Text = "";
                    this.ControlBox = false;
                    m_bIsTitileVisible = false;
                }
                // Turning the caption and control box on or off can change the window's outer
                // size, so the size captured when the context menu opened is applied again.
                this.Size = m_objFormSize;

            }
            catch (Exception l_oException)
            {
                CErrorLog.WriteLog("CFrmTopGainers", "m_ToolStripMenuItemTitle_CheckedChanged()", l_oException.Message, 1);
            }
        }

        private void m_ToolStripMenuItemHeader_CheckedChanged(object sender, EventArgs e)
        {
        }
        #endregion ContextMenuStrip Action Events

        #region Buttons Events
        /// <summary>
        /// Enlarges the grid's cell and header fonts by 2 points and brings the window to the
        /// front.
        /// </summary>
        private void m_btnZoomIn_Click(object sender, EventArgs e)
        {
            try
            {
                this.BringToFront();
                // Convert.ToInt32 rounds the float size to the nearest integer with ties to even,
                // so 8.25 counts as 8 and 9.5 counts as 10.
                m_nCurrentFont = Convert.ToInt32(m_dgvGridView.DefaultCellStyle.Font.Size);
                // Growth stops once the rounded size passes 20: 20 becomes 22, while 21 or more is
                // left unchanged.
                if (m_nCurrentFont <= 20)
                {
                    m_nCurrentFont = m_nCurrentFont + 2;

                    // Both fonts take the grid's font name and style with the new size, and the
                    // size is also written into m_objVisualSettingWorkSpace.
                    m_dgvGridView.DefaultCellStyle.Font = new Font(this.m_dgvGridView.Font.Name, m_nCurrentFont, this.m_dgvGridView.Font.Style);
                    m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new Font(this.m_dgvGridView.Font.Name, m_nCurrentFont, this.m_dgvGridView.Font.Style);

                    if (m_objVisualSettingWorkSpace != null)
                    {
                        m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                    }
                }
            }
            catch (Exception l_oException)
            {
                CErrorLog.WriteLog("CFrmTopGainers", "m_btnZoomIn_Click()", l_oException.Message, 1);

            }
        }

        /// <summary>
        /// Shrinks the grid's cell and header fonts by 2 points, mirroring the zoom-in handler.
        /// </summary>
        private void m_btnZoomOut_Click(object sender, EventArgs e)
        {
            try
            {
                this.BringToFront();
                m_nCurrentFont = Convert.ToInt32(m_dgvGridView.DefaultCellStyle.Font.Size);
                // Shrinking stops below 10: 10 becomes 8, and 9 or less is left unchanged.
                if (m_nCurrentFont >= 10)
                {
                    m_nCurrentFont = m_nCurrentFont - 2;

                    m_dgvGridView.DefaultCellStyle.Font = new Font(this.m_dgvGridView.Font.Name, m_nCurrentFont, this.m_dgvGridView.Font.Style);
                    m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new Font(this.m_dgvGridView.Font.Name, m_nCurrentFont, this.m_dgvGridView.Font.Style);
                    if (m_objVisualSettingWorkSpace != null)
                    {
                        m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                    }
                }
            }
            catch (Exception l_oException)
            {
                CErrorLog.WriteLog("CFrmTopGainers", "m_btnZoomOut_Click()", l_oException.Message, 1);
            }
        }
        #endregion Buttons Events

        private void m_ToolStripMenuItemClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Minimizes the window and records the minimized state; clearing m_bMaximize lets the
        /// Restore handler choose between maximizing and restoring the saved size.
        /// </summary>
        private void m_ToolStripMenuItemMinimize_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
            if (!m_bMinimize)
            {
                m_bMinimize = true;
            }
            m_bMaximize = false;
        }

        /// <summary>
        /// Maximize handler. Because m_bMaximize is cleared first, every click takes the maximize
        /// branch, which also clears the minimized flag.
        /// </summary>
        private void m_ToolStripMenuItemMaximize_Click(object sender, EventArgs e)
        {
            m_bMaximize = false;
            if (!m_bMaximize)
            {
                if (m_bMinimize)
                {
                    m_bMinimize = false;
                }
                m_bMaximize = true;
                Maximise(this);
            }
            else
            {
                this.Size = m_objRestoreSize;
                this.Location = m_objLocation;
                m_bMaximize = false;
            }
        }

        private void m_PanelHeader_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                this.BringToFront();
            }
            catch (Exception l_oException)
            {
                CErrorLog.WriteLog("CFrmTopGainers", "m_PanelHeader_MouseUp()", l_oException.Message, 1);
            }
        }

        private void m_dgvGridView_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                this.BringToFront();
            }
            catch (Exception l_oException)
            {
                CErrorLog.WriteLog("CFrmTopGainers", "m_dgvGridView_MouseUp()", l_oException.Message, 1);
            }
        }

        /// <summary>
        /// Restore handler. A workspace-loaded window returns to its default size and location
        /// once, and the flag is then cleared. Otherwise a minimized, non-maximized window is
        /// maximized, and a maximized one goes back to m_objRestoreSize and m_objLocation.
        /// </summary>
        private void m_ToolStripMenuItemRestore_Click(object sender, EventArgs e)
        {
            if (m_bCheckWorkSpaceLoad)
            {
                this.Size = m_objDefaultSize;
                this.Location = m_objDefaultLocation;
                m_bCheckWorkSpaceLoad = false;
            }
            else
            {
                if (!m_bMaximize)
                {
                    if (m_bMinimize)
                    {
                        m_bMinimize = false;
                        m_bMaximize = true;
                        Maximise(this);
                    }
                }
                else
                {
                    if (m_bMinimize)
                    {
                        m_bMinimize = false;
                    }
                    this.Size = m_objRestoreSize;
                    this.Location = m_objLocation;
                    m_bMaximize = false;
                }
            }
        }

        /// <summary>
        /// Passes this window to the base copy handler and logs any failure; the cut handler below
        /// does the same without its own catch.
        /// </summary>
        private void m_MenuItemCopyObject_Click(object sender, EventArgs e)
        {
            try
            {
                fireEventCopyObject(this);
            }
            catch (Exception l_oException)
            {
                CErrorLog.WriteLog("CFrmTopGainers", "m_MenuItemCopyObject_Click()", l_oException.Message, 1);
            }

        }

        private void m_ToolStripMenuItemCutObjet_Click(object sender, EventArgs e)
        {
            fireEventCutObject(this);
        }

        /// <summary>
        /// Runs each time the context menu opens. It records the current size for the Title toggle
        /// and decides whether Export Excel is enabled.
        /// </summary>
        private void m_ContextMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            try
            {
                m_objFormSize = this.Size;

                // Export stays enabled only if every check passes, in order: the MANAGE_SPLIT
                // right on the Statistical_Analysis module, at least one grid row, more than three
                // grid columns, and the global ExportToExcel switch.
                if (CUIFunctions.IsUserPrivilegesAllowed((int)CUIFunctions.Modules.Statistical_Analysis, (int)CUIFunctions.Rights.MANAGE_SPLIT) == 0)
                {
                    m_ToolStripMenuItemExportExcel.Enabled = false;
                }
                else if (m_dgvGridView.RowCount == 0 || m_dgvGridView.ColumnCount <= 3)
                {
                    m_ToolStripMenuItemExportExcel.Enabled = false;
                }
                else
                {
                    if (CUIFunctions.ExportToExcel)
                    {
                        m_ToolStripMenuItemExportExcel.Enabled = true;
                    }
                    else
                    {
                        m_ToolStripMenuItemExportExcel.Enabled = false;
                    }
                }
            }
            catch (Exception l_oException)
            {
                CErrorLog.WriteLog("CFrmTopGainers", "m_ContextMenuStrip_Opening()", l_oException.Message, 1);
            }
        }

        /// <summary>
        /// Stores the new width in the profile slot at the column's display position. This relies
        /// on m_objColumnAttr being ordered by display index, which the display-index handler below
        /// keeps up by rebuilding the profile.
        /// </summary>
        private void m_dgvGridView_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            try
            {
                m_objColumnInfo.m_objColumnAttr[e.Column.DisplayIndex].m_nWidth = e.Column.Width;
            }
            catch (Exception l_oException)
            {
                CErrorLog.WriteLog("CFrmTopGainers", "m_dgvGridView_ColumnWidthChanged()", l_oException.Message, 1);
            }
        }

        /// <summary>
        /// After a column is moved, the whole profile is rebuilt from the grid's current columns
        /// and replaces the old one, so later width changes land in the right slot.
        /// </summary>
        private void m_dgvGridView_ColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
        {
            try
            {
                CUIColumnInfo l_objColumnInfo = new CUIColumnInfo();

                FillColumnProfile(m_dgvGridView, ref l_objColumnInfo);
                m_objColumnInfo = l_objColumnInfo;
            }
            catch (Exception l_oException)
            {
                CErrorLog.WriteLog("CFrmTopGainers", "m_dgvGridView_ColumnDisplayIndexChanged()", l_oException.Message, 1);
            }
        }

        /// <summary>
        /// Runs on the async path. It asks the base to fill m_objDataSet for m_stRequestStructure
        /// while holding the same lock that CallBackOnMainThread takes, so the grid never reads a
        /// DataSet that is half filled.
        /// </summary>
        public override void ProcessFunctionAsync()
        {
            lock (this.m_objDataSet)
            {
                RaiseBaseEvent(this, m_stRequestStructure, ref this.m_objDataSet);
            }
        }


        /// <summary>
        /// Runs on the UI thread after the fetch. When table 0 has rows it recomputes dt_Stats,
        /// binds it to the grid and reads update times from table 1; it then refreshes the title
        /// and draws the chart. Any exception in these steps is swallowed without logging.
        /// </summary>
        public override void CallBackOnMainThread()
        {
            try
            {
                // The grid and stats are rebuilt only when the first table has rows. An empty
                // response leaves the previous dt_Stats and chart in place.
                if (this.m_objDataSet != null)
                {
                    lock (this.m_objDataSet)
                    {

                        if (m_objDataSet.Tables.Count > 0)
                        {
                            if (m_objDataSet.Tables[0].Rows.Count > 0)
                            {
                                // dt_Stats is cleared before FillGridDetails (which clears it
                                // again), so stale rows never mix with new ones even if the
                                // computation stops early.
                                dt_Stats.Clear();
                                FillGridDetails();
                                // Bind the data source to dataGridview.
                                m_dgvGridView.DataSource = dt_Stats;


                                //Storing for Real-time update 
                                if (m_objDataSet.Tables.Count > 1)
                                {

                                    if (m_objDataSet.Tables[1].Rows.Count > 0)
                                    {
                                        if (m_objDataSet.Tables[1].Columns.Contains("MaxTimeStamp"))
                                        {
                                            // Both checks must pass; a DBNull or empty value
                                            // converts to "" and leaves m_nLastUpdateTime at its
                                            // previous value.
                                            if ((Convert.ToString(m_objDataSet.Tables[1].Rows[0]["MaxTimeStamp"]) != "") && (m_objDataSet.Tables[1].Rows[0]["MaxTimeStamp"] != null))
                                            {
                                                m_nLastUpdateTime = Convert.ToInt64(m_objDataSet.Tables[1].Rows[0]["MaxTimeStamp"]);
                                            }
                                        }

                                        if (m_objDataSet.Tables[1].Columns.Contains("MaxDateTime"))
                                        {
                                            if ((Convert.ToString(m_objDataSet.Tables[1].Rows[0]["MaxDateTime"]) != "") && (m_objDataSet.Tables[1].Rows[0]["MaxDateTime"] != null))
                                            {
                                                // The time is shifted by LORVADEX_TIME_ZONE_OFFSET
                                                // seconds and shown as dd-MMMM-yyyy HH:mm; a zone
                                                // suffix is added only when that offset is zero.
                                                m_strLastUpdateTime = Convert.ToDateTime(m_objDataSet.Tables[1].Rows[0]["MaxDateTime"].ToString()).AddSeconds(CCommonConstants.LORVADEX_TIME_ZONE_OFFSET).ToString("dd-MMMM-yyyy HH:mm");
                                                if (CCommonConstants.LORVADEX_TIME_ZONE_OFFSET == 0)
                                                {
                                                    m_strLastUpdateTime += " IST";
                                                }
                                            }
                                            else
                                            {
                                                m_strLastUpdateTime = "";
                                            }
                                        }
                                    }
                                }


                            }
                        }
                        else
                        {
                            // Reached only when the response contains no tables at all: helper
                            // columns are hidden if the current column profile includes them.
                            if (m_dgvGridView.Columns.Contains("Key"))
                            {
                                m_dgvGridView.Columns["Key"].Visible = false;
                            }

                            if (m_dgvGridView.Columns.Contains("SymbolForChart"))
                            {
                                m_dgvGridView.Columns["SymbolForChart"].Visible = false;
                            }
                            if (m_dgvGridView.Columns.Contains("SeriesForChart"))
                            {
                                m_dgvGridView.Columns["SeriesForChart"].Visible = false;
                            }
                        }
                        // The title is set again on every response, but only while the title is
                        // visible, because hiding it sets Text to empty.
                        if (IsTitleVisible)
                        {
                            if (m_strRatioName == "Treynor")
                            {
                                this.Tag = "Treynor Ratio";
                                this.Text = "Treynor Ratio";
                            }
                            else if (m_strRatioName == "Sharpe")
                            {
                                this.Tag = TERMINAL_COLUMN_DISPLAY_NAME_SHARPE_RATIO;
                                this.Text = TERMINAL_COLUMN_DISPLAY_NAME_SHARPE_RATIO;
                            }
                            else if (m_strRatioName == "Sortino")
                            {
                                this.Tag = TERMINAL_COLUMN_DISPLAY_NAME_SORTINO_RATIO;
                                this.Text = TERMINAL_COLUMN_DISPLAY_NAME_SORTINO_RATIO;
                            }
                        }
                    }
                }
                // The chart is drawn after the lock is released and under the same non-empty
                // condition as the grid rebuild; DrawGraph reads the symbol name from table 0 and
                // the series from dt_Stats.
                if (this.m_objDataSet != null && m_objDataSet.Tables.Count > 0 && m_objDataSet.Tables[0].Rows.Count > 0)
                {
                    DrawGraph(zg1);
                }
            }
            catch (Exception ex)
            {
                
            }
        }

        /// <summary>
        /// Downside deviation against a threshold: only returns below f_nRiskFreeRate add their
        /// squared shortfall, but the sum is divided by the full count. Example: returns [0.02,
        /// -0.01, 0.03] with rate 0.01 give 0.0004 / 3 ≈ 0.000133, whose root is ≈ 0.01155. An
        /// empty list gives 0/0 = NaN; any exception returns the partial sum.
        /// </summary>
        private double FindDownwardDeviation(List<double> f_stListOfNumbers, double f_nRiskFreeRate)
        {
            double l_nDownwardDeviation = 0.0;
            try
            {
                for (int i = 0; i < f_stListOfNumbers.Count; i++)
                {

                    if ((f_stListOfNumbers[i] - f_nRiskFreeRate) < 0)
                    {
                        l_nDownwardDeviation += Math.Pow(f_stListOfNumbers[i] - f_nRiskFreeRate, 2);
                    }

                }

                return Math.Sqrt((l_nDownwardDeviation / f_stListOfNumbers.Count));
            }
            catch (Exception e)
            {
                return l_nDownwardDeviation;
            }
        }
        /// <summary>
        /// Plain running total. An empty list gives 0, so callers that divide by the count get 0/0
        /// = NaN, not an exception.
        /// </summary>
        private double FindSum(List<double> f_stListOfNumbers)
        {
            double sum = 0;

            foreach (double number in f_stListOfNumbers)
            {
                sum = sum + number;
            }
            return sum;
        }

        /// <summary>
        /// Standard deviation around the list's own mean, dividing the squared deviations by the
        /// count n. Example: [0.01, 0.03] has mean 0.02 and squares 0.0001 + 0.0001; 0.0002 / 2 =
        /// 0.0001, whose root is 0.01. An empty list yields NaN; an exception returns the partial
        /// sum.
        /// </summary>
        private double FindStdDevialtionSample(List<double> f_stListOfNumbers)
        {
            double sum = 0;
            try
            {

                double f_nMeanOfNumbers = FindSum(f_stListOfNumbers) / f_stListOfNumbers.Count;

                for (int i = 0; i < f_stListOfNumbers.Count; i++)
                {
                    sum += Math.Pow(f_stListOfNumbers[i] - f_nMeanOfNumbers, 2);
                }
                return Math.Sqrt(sum / f_stListOfNumbers.Count);
            }
            catch (Exception e)
            {
                return sum;
            }
        }
        /// <summary>
        /// Truncates toward zero at the given number of decimals by scaling, truncating and scaling
        /// back: 0.123456 with 4 gives 1234.56 → 1234 → 0.1234, and -0.123456 gives -0.1234.
        /// </summary>
        public static double TruncateDecimals(double InputNumber, double DecimalPlaces)
        {
            return Math.Truncate(InputNumber * Math.Pow(10, DecimalPlaces)) / Math.Pow(10, DecimalPlaces);
        }
        /// <summary>
        /// Fills f_nPerChange with the log return between each pair of neighbouring prices, each
        /// cut to 4 decimals, and returns their mean. Thirteen prices give twelve returns; prices
        /// 100 then 110 give ln(1.1) = 0.09531…, stored as 0.0953. The list is cleared first, so
        /// each call replaces the caller's returns. Fewer than two prices give 0/0 = NaN.
        /// </summary>
        private double FindReturn(List<double> l_stList, ref List<double> f_nPerChange)
        {
            double sum = 0.0;
            f_nPerChange.Clear();
            try
            {
                for (int j = 1; j < l_stList.Count; j++)
                {
                    double sd = TruncateDecimals(Math.Log(l_stList[j] / l_stList[j - 1]), 4);
                    sum += sd;
                    f_nPerChange.Add(sd);
                }



                return (sum / f_nPerChange.Count);

            }
            catch (Exception e)
            {
                return sum;
            }
        }
        /// <summary>
        /// Averages every entry except the last one: with the 13 rates of a window it sums indices
        /// 0–11 and divides by 12, so the newest month's rate is left out. A one-element list
        /// divides 0 by 0 and gives NaN.
        /// </summary>
        private double FindRiskFreeAverage(List<double> f_RiskFreeRates)
        {
            double l_nRiskFreeRate = 0.0;

            for (int i = 0; i < f_RiskFreeRates.Count - 1; i++)
            {
                l_nRiskFreeRate += (f_RiskFreeRates[i]);
            }
            return (l_nRiskFreeRate / (f_RiskFreeRates.Count - 1));

        }
        /// <summary>
        /// Computes the Pearson correlation coefficient of the stock and index return lists: (nΣxy
        /// − ΣxΣy) / (√(nΣy² − (Σy)²) · √(nΣx² − (Σx)²)), with n taken from the stock list. Both
        /// lists must be at least as long as the stock list or the indexer throws and 0 is
        /// returned. Constant returns make a denominator zero and give NaN or Infinity.
        /// </summary>
        double FindVarianceForNifty(List<double> ListOfPerChange, List<double> ListOfPerChangeForNifty)
        {
            try
            {
                List<double> f_stListOfNumbers1 = new List<double>();
                List<double> f_stListOfNumbers2 = new List<double>();
                double l_nLengthnNiftyListPrice = ListOfPerChange.Count;
                double l_nSummationStockListPrice = FindSum(ListOfPerChange);
                double l_nSummationNiftyListPrice = FindSum(ListOfPerChangeForNifty);
                double l_nSumOfMultiplication = 0.0;
                double l_nMultiplicationOfSummation = (l_nSummationStockListPrice * l_nSummationNiftyListPrice);
                double l_nDenominatorPart1 = 0.0;
                double l_nDenominatorPart2 = 0.0;


                for (int i = 0; i < ListOfPerChange.Count; i++)
                {
                    l_nSumOfMultiplication += (ListOfPerChange[i] * ListOfPerChangeForNifty[i]);

                    f_stListOfNumbers1.Add(Math.Pow(ListOfPerChange[i], 2));
                    f_stListOfNumbers2.Add(Math.Pow(ListOfPerChangeForNifty[i], 2));

                }
                // nΣxy is formed here; Σx·Σy was already computed above from the two list sums.
                l_nSumOfMultiplication = l_nLengthnNiftyListPrice * (l_nSumOfMultiplication);


                l_nDenominatorPart1 = Math.Sqrt(((l_nLengthnNiftyListPrice) * (FindSum(f_stListOfNumbers2))) - (Math.Pow(l_nSummationNiftyListPrice, 2)));

                l_nDenominatorPart2 = Math.Sqrt(((l_nLengthnNiftyListPrice) * (FindSum(f_stListOfNumbers1))) - (Math.Pow(l_nSummationStockListPrice, 2)));


                return (l_nSumOfMultiplication - l_nMultiplicationOfSummation) / (l_nDenominatorPart1 * l_nDenominatorPart2);
            }
            catch (Exception l_oException)
            {
                return 0;
            }

        }
        /// <summary>
        /// Turns table 0 into dt_Stats with a 13-row sliding window. Each input row adds its prices
        /// (divided by 100) and its risk-free rate to parallel lists. From row 12 on, the window of
        /// 13 entries yields one output row, and then the oldest entry of each list is dropped. N
        /// input rows therefore give N − 12 output rows (24 give 12), and fewer than 13 give none.
        /// Any exception stops the loop silently and keeps the rows already added.
        /// </summary>
        void FillGridDetails()
        {
            try
            {
                dt_Stats.Clear();
                List<Double> f_nLTP = new List<double>();
                List<Double> f_nNiftyLTP = new List<double>();
                List<Double> f_nPerChange = new List<double>();
                List<Double> f_nPerChangeNifty = new List<double>();
                List<Double> f_nOpenPrice = new List<double>(), f_nRiskFreeRate = new List<double>(), f_nHighPriceList = new List<double>(), f_nLowPriceList = new List<double>();
                for (int i = 0; i < m_objDataSet.Tables[0].Rows.Count; i++)
                {
                    // Close and index values are divided by 100 before use; the risk-free rate
                    // below is taken as stored.
                    f_nLTP.Add(Convert.ToDouble(m_objDataSet.Tables[0].Rows[i][TERMINAL_COLUMN_NCLOSING_PRICE]) / 100);
                    f_nNiftyLTP.Add(Convert.ToDouble(m_objDataSet.Tables[0].Rows[i][TERMINAL_COLUMN_NCLOSE_INDEXVALUE]) / 100);
                    
                    f_nRiskFreeRate.Add(Convert.ToDouble(m_objDataSet.Tables[0].Rows[i]["nRiskFreeRate"]));

                    // Empty open, high or low values become 0, so every list stays aligned with
                    // the close list and index 12 always refers to the same month.
                    if (!String.IsNullOrEmpty(m_objDataSet.Tables[0].Rows[i][TERMINAL_COLUMN_NOPENING_PRICE].ToString()))
                    {
                        f_nOpenPrice.Add(Convert.ToDouble(m_objDataSet.Tables[0].Rows[i][TERMINAL_COLUMN_NOPENING_PRICE]) / 100);
                    }
                    else
                    {
                        f_nOpenPrice.Add(0);
                    }
                    if (!String.IsNullOrEmpty(m_objDataSet.Tables[0].Rows[i]["High"].ToString()))
                    {
                        f_nHighPriceList.Add(Convert.ToDouble(m_objDataSet.Tables[0].Rows[i]["High"]) / 100);
                    }
                    else
                    {
                        f_nHighPriceList.Add(0);
                    }
                    if (!String.IsNullOrEmpty(m_objDataSet.Tables[0].Rows[i]["Low"].ToString()))
                    {
                        f_nLowPriceList.Add(Convert.ToDouble(m_objDataSet.Tables[0].Rows[i]["Low"]) / 100);
                    }
                    else
                    {
                        f_nLowPriceList.Add(0);
                    }

                    // At this point each list holds exactly 13 entries (indices 0–12): the
                    // previous pass removed one after adding its row, and this pass added one.
                    // Index 12 is therefore the newest month.
                    if (i >= 12)
                    {
                        // Window statistics: the risk-free average of the older 12 months, the
                        // mean of the 12 stock log returns, and their deviation, each truncated to
                        // 4 decimals before the ratios are formed from the truncated values.
                        double f_nRiskFreeRate_Average = TruncateDecimals(FindRiskFreeAverage(f_nRiskFreeRate), 4);
                        double f_nRiskFreeMonthlyReturn = TruncateDecimals(FindReturn(f_nLTP, ref f_nPerChange), 4);
                        double f_nStdDeviation = TruncateDecimals(FindStdDevialtionSample(f_nPerChange), 4);
                        // Sharpe and Sortino both divide the excess return (mean return − average
                        // risk-free rate) by a deviation and keep 2 decimals. A deviation that
                        // truncates to 0 gives ±Infinity or NaN in the row, not an exception.
                        double sharpRatio = TruncateDecimals((f_nRiskFreeMonthlyReturn - f_nRiskFreeRate_Average) / f_nStdDeviation, 2);
                        double f_nDownwardDeviation = TruncateDecimals(FindDownwardDeviation(f_nPerChange, f_nRiskFreeRate_Average), 4);
                        double sortinoRatio = TruncateDecimals((f_nRiskFreeMonthlyReturn - f_nRiskFreeRate_Average) / f_nDownwardDeviation, 2);
                        double per = TruncateDecimals(FindReturn(f_nNiftyLTP, ref f_nPerChangeNifty), 4);
                        double stdDevNifty = TruncateDecimals(FindStdDevialtionSample(f_nPerChangeNifty), 4);
                        // Beta reduces to corr × σstock / σindex: corr 0.5, σstock 0.08 and σindex
                        // 0.04 give 0.5 × 0.08 × 0.04 / 0.0016 = 1.0. Treynor then divides the
                        // same excess return by beta and keeps 3 decimals.
                        double corr = TruncateDecimals(FindVarianceForNifty(f_nPerChange, f_nPerChangeNifty), 4);
                        // Beta=CORR()*1.25 Percent*20.95 Percent/(20.95 Percent^2)
                        double beta = TruncateDecimals((corr) * f_nStdDeviation * stdDevNifty / Math.Pow(stdDevNifty, 2), 4);

                        // TreynorRatio = [(0.0116-0.0287)]/0.71377=-0.023
                        double TreynorRatio = TruncateDecimals((f_nRiskFreeMonthlyReturn - f_nRiskFreeRate_Average) / beta, 3);

                        // Values are positional and must follow the column order set in the
                        // constructor. The date comes from row i, the newest month, matching the
                        // [12] entries.
                        dt_Stats.Rows.Add(new object[] { m_objDataSet.Tables[0].Rows[i]["EquityExpiry"].ToString(), f_nLTP[12], f_nRiskFreeMonthlyReturn, f_nStdDeviation, sharpRatio, f_nDownwardDeviation, sortinoRatio, f_nNiftyLTP[12], stdDevNifty, corr, beta, TreynorRatio, f_nOpenPrice[12], f_nHighPriceList[12], f_nLowPriceList[12] });
                        // Only the price, rate, open, high and low lists are trimmed; the return
                        // lists are rebuilt from scratch by FindReturn on the next window.
                        f_nLTP.RemoveAt(0);
                        f_nRiskFreeRate.RemoveAt(0);
                        f_nNiftyLTP.RemoveAt(0);
                        f_nOpenPrice.RemoveAt(0);
                        f_nHighPriceList.RemoveAt(0);
                        f_nLowPriceList.RemoveAt(0);
                    }

                }



            }
            catch (Exception exFileOperation)
            {
            }
        }

        /// <summary>
        /// Rebuilds the grid columns from the profile, adding the first m_nNoOfSelectedColumns
        /// entries. Each column's name and DataPropertyName come from m_btName, so a profile name
        /// must equal a dt_Stats column name for that column to show data.
        /// </summary>
        private void UpdateColumnProfileInGridView(CUIColumnInfo f_objColumnInfo)
        {
            try
            {
                m_dgvGridView.Columns.Clear();
                // With auto-generation off, binding dt_Stats does not add its other columns; only
                // profile columns appear.
                m_dgvGridView.AutoGenerateColumns = false;

                for (int i = 0; i < f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; i++)
                {
                    m_dgvGridView.Columns.Add(Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName),
                        Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btDisplayName));

                    m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].DataPropertyName = Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName);

                    m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].Width = f_objColumnInfo.m_objColumnAttr[i].m_nWidth;

                    m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].DefaultCellStyle.Alignment = f_objColumnInfo.m_objColumnAttr[i].m_Alignment;
                    m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].HeaderCell.Style.Alignment = f_objColumnInfo.m_objColumnAttr[i].m_Alignment;

                    // Columns[i] is the column just added, since the collection was cleared before
                    // the loop.
                    if (!m_bIsSortingAllowed)
                    {
                        m_dgvGridView.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                    }
                }
            }
            catch (Exception l_oException)
            {
                CErrorLog.WriteLog("CFrmTopGainers", "UpdateColumnProfileInGridView()", l_oException.Message, 1);
            }
        }

        /// <summary>
        /// Entry point for a selected scrip. It accepts only scrips whose FT code is in the index
        /// constituent list loaded for INFOFEED_NSE_EQ_NIFTY_INDEX_FTCODE, builds the filter string
        /// and sends the request. If the list lookup does not return 0, the list stays empty and
        /// every scrip is rejected with the message.
        /// </summary>
        public void ShowInfoFromQuickWatch<T>(int f_nSegmentID, int f_nInstrumentType, T f_CommonClass)
        {


            ArrayList f_objNiftyFTArrayList = new ArrayList();
            CLINKLIST l_LinkList;
            l_LinkList = new CLINKLIST();
            if (m_objNSEDataInfo.GetNSEIndexFTCodeLinkMasterList(CNSEConstants.INFOFEED_NSE_EQ_NIFTY_INDEX_FTCODE, ref l_LinkList) == 0)
            {
                for (int h = 0; h < l_LinkList.GetNoOfNodes(); h++)
                {
                    f_objNiftyFTArrayList.Add(((CTerminalNSEIndexFTCodeMasterInfo)l_LinkList.GetNode(h)).m_objTerminalNSEIndexFTCodeMasterDetail.m_nFTCode);
                }
            }

            // f_CommonClass is cast to CLorvaDexNSEEQScripInfo whatever T is, so other types throw
            // here.
            if (!f_objNiftyFTArrayList.Contains(((CTickerPlantNSEEQScripInfo)(object)f_CommonClass).m_objScripDetail.m_nFTCode))
            {
                MessageBox.Show("Symbol does not exist in NIFTY 50");
                return;
            }

            String l_btFilterCriteria = "";

            // Request fields are rebuilt from scratch, so nothing from an earlier request carries
            // over except m_stFilterCriteria.
            m_bIsFirstTime = true;

            // Assign the Request structure members.

            m_stRequestStructure = new tagInfoFeedRequestStructure();

            m_stRequestStructure.l_btUserId = null;
            m_stRequestStructure.l_btUserKey = null;

            m_stRequestStructure.l_nMsgCode = (short)WebServiceConstant.MsgCode.TERMINAL_STATISTICAL_REPORT;

            m_stRequestStructure.l_nSegmentId = 1;

            // The filter is a '|'-terminated sequence of key=value pairs. For segment 4,
            // instrument 1 and FT code 22 the finished string is "1182=4|1041=1|1019=22|".
            l_btFilterCriteria = "1182=" + f_nSegmentID + '|';

            m_stRequestStructure.l_nInstrumentType = 1;

            l_btFilterCriteria += "1041=" + f_nInstrumentType + '|';

            FillFilterCriteria(f_nSegmentID, f_nInstrumentType, ref l_btFilterCriteria, f_CommonClass);


            // The '~' form is kept in m_stFilterCriteria for later reuse, while the '|' form is
            // what is sent as ASCII bytes; FormAndProcessRequest reverses this replacement.
            m_stFilterCriteria.m_strValue = l_btFilterCriteria.Replace('|', '~');

            m_stRequestStructure.l_btFilterCriteria = System.Text.Encoding.ASCII.GetBytes(l_btFilterCriteria);


            // Process the web request.
            ProcessWebRequest(this, m_stRequestStructure);
        }

        /// <summary>
        /// Appends the scrip's FT code term for segment 4 with instrument type 1, and copies the
        /// code into m_stFilterCriteria when T is the equity scrip type. Other segments or
        /// instrument types append nothing. Returns 0, or -1 after logging an exception.
        /// </summary>
        private short FillFilterCriteria<T>(int f_nSegmentID, int f_nInstrumentType, ref string f_strFilter, T f_CommonClass)
        {
            try
            {
                switch (f_nSegmentID)
                {

                    case 4:

                        if (f_nInstrumentType == 1)
                        {
                            if (typeof(T) == typeof(CTickerPlantNSEEQScripInfo))
                            {
                                m_stFilterCriteria.m_nFTCode = ((CTickerPlantNSEEQScripInfo)(object)f_CommonClass).m_objScripDetail.m_nFTCode;
                            }
                            // If T is not the scrip type, the FT code left in m_stFilterCriteria
                            // by an earlier request is used.
                            f_strFilter += "1019=" + m_stFilterCriteria.m_nFTCode + '|';
                        }
                        break;
                }

            }
            catch (Exception exFileOperation)
            {
                CErrorLog.WriteLog("CFrmTopGainers", "FillFilterCriteria()", exFileOperation.Message, 1);

                return -1;
            }

            return 0;
        }

        /// <summary>
        /// Redraws the chart from dt_Stats: it clears old curves, sets a monthly date axis, adds
        /// one candlestick per row from open, high, low and close, then adds the selected ratio as
        /// gray bars. Candles go on Y2 and bars on the left Y axis.
        /// </summary>
        void DrawGraph(ZedGraphControl zgc)
        {
            if (zgc.GraphPane.CurveList.Count > 0)
            {
                zgc.GraphPane.CurveList.Clear();
            }


            GraphPane myPane = zgc.GraphPane;
            zgc.IsShowPointValues = true;
            zgc.IsEnableVZoom = false;
            zgc.IsEnableHZoom = false;
            zgc.IsEnableWheelZoom = false;
            // The title uses the sSymbol of the first response row, so table 0 must hold at least
            // one row; the caller checks this.
            string symbol = m_objDataSet.Tables[0].Rows[0]["sSymbol"].ToString();
            myPane.Title.Text = "NSE " + symbol + " EQ";

            // Set the Titles
            myPane.XAxis.Title.Text = "Date";
            myPane.YAxis.Title.Text = "Values";

            myPane.BarSettings.MinClusterGap = 0;

            // Date axis with one labelled tick per month, labels rotated 90 degrees and overlap
            // prevention off, so every month keeps its label.
            myPane.XAxis.Type = ZedGraph.AxisType.Date;
            myPane.XAxis.Scale.Format = "MMM-yy";
            myPane.XAxis.Scale.FontSpec.Angle = 90;
            myPane.XAxis.Scale.IsPreventLabelOverlap = false;
            myPane.XAxis.Scale.MajorUnit = DateUnit.Month;
            myPane.XAxis.Scale.MajorStep = 1;
            


            PointPairList list = new PointPairList();
            PointPairList list1 = new PointPairList();
            PointPairList list2 = new PointPairList();
            ZedGraph.StockPointList items = new ZedGraph.StockPointList();
            myPane.Y2Axis.IsVisible = true;

            JapaneseCandleStickItem jp3 = new JapaneseCandleStickItem("OHLC");
            LineItem myCurve;
            // Only "Treynor", "Sharpe" and "Sortino" add curves. For any other name, jp3 stays the
            // unattached item created above, and the stick settings further down change nothing on
            // the pane.
            if (m_strRatioName == "Treynor")
            {

                for (int i = 0; i < dt_Stats.Rows.Count; i++)
                {
                    double close = 0;
                    if (!String.IsNullOrEmpty(dt_Stats.Rows[i]["LTP"].ToString()))
                    {
                        close = Convert.ToDouble(dt_Stats.Rows[i]["LTP"]);
                    }
                    double high = 0;
                    if (!String.IsNullOrEmpty(dt_Stats.Rows[i]["HighPrice"].ToString()))
                    {
                        high = Convert.ToDouble(dt_Stats.Rows[i]["HighPrice"]);
                    }
                    double low = 0;
                    if (!String.IsNullOrEmpty(dt_Stats.Rows[i]["LowPrice"].ToString()))
                    {
                        low = Convert.ToDouble(dt_Stats.Rows[i]["LowPrice"]);
                    }
                    double open = 0;
                    if (!String.IsNullOrEmpty(dt_Stats.Rows[i]["OpenPrice"].ToString()))
                    {
                        open = Convert.ToDouble(dt_Stats.Rows[i]["OpenPrice"]);
                    }
                    DateTime dt = Convert.ToDateTime(dt_Stats.Rows[i]["Date"].ToString());
                    // The row date is reformatted to month-year and parsed back, which moves it to
                    // the first day of its month, so candles and bars share one x position per
                    // month.
                    XDate xDate1 = new XDate(DateTime.ParseExact(dt.ToString("MMM-yyyy"), "MMM-yyyy", CultureInfo.InvariantCulture));

                    // The volume argument is a fixed 100000. The Tag text is what the hover
                    // handler shows as the candle's values.
                    StockPt pt = new StockPt(xDate1, high, low, open, close, 100000);

                    pt.Tag = "Open:" + open + "\nHigh:" + high + "\nLow:" + low + "\nClose:" + close;
                    items.Add(pt);
                }

                // The candlestick series is added before the bars, so it sits at CurveList index 0
                // and the bars at index 1, which zgc_PointValueEvent relies on.
                jp3 = myPane.AddJapaneseCandleStick("OHLC", items);

                for (int i = 0; i < dt_Stats.Rows.Count; i++)
                {
                    DateTime dt = Convert.ToDateTime(dt_Stats.Rows[i]["Date"].ToString());
                    XDate xDate2 = new XDate(DateTime.ParseExact(dt.ToString("MMM-yyyy"), "MMM-yyyy", CultureInfo.InvariantCulture));

                    list.Add(xDate2, Convert.ToDouble(dt_Stats.Rows[i]["TreynorRatio"]));

                }
                myPane.AddBar("Treynor Ratio", list, Color.Gray);
            }
            else if (m_strRatioName == "Sharpe")
            {
                for (int i = 0; i < dt_Stats.Rows.Count; i++)
                {
                    double close = 0;
                    if (!String.IsNullOrEmpty(dt_Stats.Rows[i]["LTP"].ToString()))
                    {
                        close = Convert.ToDouble(dt_Stats.Rows[i]["LTP"]);
                    }
                    double high = 0;
                    if (!String.IsNullOrEmpty(dt_Stats.Rows[i]["HighPrice"].ToString()))
                    {
                        high = Convert.ToDouble(dt_Stats.Rows[i]["HighPrice"]);
                    }
                    double low = 0;
                    if (!String.IsNullOrEmpty(dt_Stats.Rows[i]["LowPrice"].ToString()))
                    {
                        low = Convert.ToDouble(dt_Stats.Rows[i]["LowPrice"]);
                    }
                    double open = 0;
                    if (!String.IsNullOrEmpty(dt_Stats.Rows[i]["OpenPrice"].ToString()))
                    {
                        open = Convert.ToDouble(dt_Stats.Rows[i]["OpenPrice"]);
                    }
                    DateTime dt = Convert.ToDateTime(dt_Stats.Rows[i]["Date"].ToString());
                    XDate xDate1 = new XDate(DateTime.ParseExact(dt.ToString("MMM-yyyy"), "MMM-yyyy", CultureInfo.InvariantCulture));

                    StockPt pt = new StockPt(xDate1, high, low, open, close, 100000);
                    pt.Tag = "Open:" + open + "\nHigh:" + high + "\nLow:" + low + "\nClose:" + close;
                   
                    items.Add(pt);
                }

                jp3 = myPane.AddJapaneseCandleStick("OHLC", items);

                for (int i = 0; i < dt_Stats.Rows.Count; i++)
                {
                    DateTime dt = Convert.ToDateTime(dt_Stats.Rows[i]["Date"].ToString());
                    XDate xDate2 = new XDate(DateTime.ParseExact(dt.ToString("MMM-yyyy"), "MMM-yyyy", CultureInfo.InvariantCulture));

                    list1.Add(xDate2, Convert.ToDouble(dt_Stats.Rows[i][TERMINAL_COLUMN_DISPLAY_NAME_SHARPE_RATIO]));

                } 
                // Only the Sharpe bars are sorted by x; the candles keep dt_Stats row order. The
                // hover handler pairs candles and bars by point index, so the two orders must
                // agree.
                list1.Sort();
               
                  myPane.AddBar(TERMINAL_COLUMN_DISPLAY_NAME_SHARPE_RATIO, list1, Color.Gray);
            }
            else if (m_strRatioName == "Sortino")
            {
                for (int i = 0; i < dt_Stats.Rows.Count; i++)
                {
                    double close = 0;
                    if (!String.IsNullOrEmpty(dt_Stats.Rows[i]["LTP"].ToString()))
                    {
                        close = Convert.ToDouble(dt_Stats.Rows[i]["LTP"]);
                    }
                    double high = 0;
                    if (!String.IsNullOrEmpty(dt_Stats.Rows[i]["HighPrice"].ToString()))
                    {
                        high = Convert.ToDouble(dt_Stats.Rows[i]["HighPrice"]);
                    }
                    double low = 0;
                    if (!String.IsNullOrEmpty(dt_Stats.Rows[i]["LowPrice"].ToString()))
                    {
                        low = Convert.ToDouble(dt_Stats.Rows[i]["LowPrice"]);
                    }
                    double open = 0;
                    if (!String.IsNullOrEmpty(dt_Stats.Rows[i]["OpenPrice"].ToString()))
                    {
                        open = Convert.ToDouble(dt_Stats.Rows[i]["OpenPrice"]);
                    }
                    DateTime dt = Convert.ToDateTime(dt_Stats.Rows[i]["Date"].ToString());
                    XDate xDate1 = new XDate(DateTime.ParseExact(dt.ToString("MMM-yyyy"), "MMM-yyyy", CultureInfo.InvariantCulture));

                    StockPt pt = new StockPt(xDate1, high, low, open, close, 100000);

                    pt.Tag = "Open:" + open + "\nHigh:" + high + "\nLow:" + low + "\nClose:" + close;
                    items.Add(pt);
                }

                jp3 = myPane.AddJapaneseCandleStick("OHLC", items);

                for (int i = 0; i < dt_Stats.Rows.Count; i++)
                {
                    DateTime dt = Convert.ToDateTime(dt_Stats.Rows[i]["Date"].ToString());
                    XDate xDate2 = new XDate(DateTime.ParseExact(dt.ToString("MMM-yyyy"), "MMM-yyyy", CultureInfo.InvariantCulture));

                    list2.Add(xDate2, Convert.ToDouble(dt_Stats.Rows[i][TERMINAL_COLUMN_DISPLAY_NAME_SORTINO_RATIO]));

                }
                myPane.AddBar(TERMINAL_COLUMN_DISPLAY_NAME_SORTINO_RATIO, list2, Color.Gray);
            }
            // Unsubscribing before subscribing keeps exactly one handler attached, however many
            // times the chart is redrawn.
            zgc.PointValueEvent -= new ZedGraphControl.PointValueHandler(zgc_PointValueEvent);
            zgc.PointValueEvent += new ZedGraphControl.PointValueHandler(zgc_PointValueEvent);


            // Fill the candles with colors
            Color[] Col = new Color[] { Color.Red, Color.Red };
            Color[] Col1 = new Color[] { Color.Green, Color.Green };
            Fill fillDecreasing = new Fill(Col);
            // Each fill uses one colour twice, so falling candles are solid red and rising candles
            // solid green.
            fillDecreasing.Type = FillType.GradientByColorValue;
            fillDecreasing.SecondaryValueGradientColor = Color.Empty;
            fillDecreasing.RangeMax = 2;
            fillDecreasing.RangeMin = 1;

            Fill fillIncreasing = new Fill(Col1);
            fillIncreasing.Type = FillType.GradientByColorValue;
            fillIncreasing.SecondaryValueGradientColor = Color.Empty;
            fillIncreasing.RangeMax = 2;
            fillIncreasing.RangeMin = 1;

            jp3.Stick.FallingFill = fillDecreasing;
            jp3.Stick.RisingFill = fillIncreasing;


            // myCurve is built and placed on Y2 but never added to the pane's curve list, so it is
            // not drawn.
            jp3.Stick.IsAutoSize = false;
            myCurve = new LineItem(m_strRatioName, null, Color.Brown, SymbolType.None, 10);
            myCurve.Line.Width = 5;
            myCurve.IsY2Axis = true;
            myCurve.YAxisIndex = 0;
            // Setting IsY2Axis after AddJapaneseCandleStick moves the candles onto the visible Y2
            // axis, leaving the left axis to the ratio bars; both axes scale automatically.
            jp3.IsY2Axis = true;
            jp3.YAxisIndex = 0;
            myPane.Y2Axis.Scale.MinAuto = true;
            myPane.Y2Axis.Scale.MaxAuto = true;
            myPane.YAxis.Scale.MinAuto = true;
            myPane.YAxis.Scale.MaxAuto = true;

            // AxisChange recomputes the axis ranges for the new data; without it, the scales from
            // the previous draw would stay in place.
            zgc.AxisChange();
        }
        /// <summary>
        /// Hover text: the candle's Tag from curve 0 followed by the Y value of curve 1 at the same
        /// point index. It needs both curves present with at least iPt + 1 points each, or the
        /// indexer throws.
        /// </summary>
        string zgc_PointValueEvent(ZedGraphControl sender, GraphPane pane, CurveItem curve, int iPt)
        {
            // Get the PointPair that is under the mouse
            return pane.CurveList[0].Points[iPt].Tag.ToString() + "\n \nRatio:" + pane.CurveList[1].Points[iPt].Y;
        }


        /// <summary>
        /// Alternative chart that clears the pane and plots one ratio as a line on a monthly date
        /// axis. The Sharpe column is drawn in blue on the left axis; any other ratio name reads
        /// the Sortino column and is drawn in red on Y2.
        /// </summary>
        void DrawSingleGraph(GraphPane pane,string ratio)
        {

            pane.CurveList.Clear();

            PointPairList list1 = new PointPairList();

            pane.XAxis.Type = ZedGraph.AxisType.Date;
            pane.XAxis.Scale.Format = "MMM-yy";
            pane.XAxis.Scale.MajorUnit = DateUnit.Month;
            pane.XAxis.Scale.MajorStep = 1;

            for (int i = 0; i < dt_Stats.Rows.Count; i++)
            {
                if (ratio == TERMINAL_COLUMN_SHARPE_RATIO)
                {
                    list1.Add(new XDate(Convert.ToDateTime(dt_Stats.Rows[i]["Date"].ToString())), Convert.ToDouble(dt_Stats.Rows[i][TERMINAL_COLUMN_SHARPE_RATIO]));

                }
                else
                {
                    list1.Add(new XDate(Convert.ToDateTime(dt_Stats.Rows[i]["Date"].ToString())), Convert.ToDouble(dt_Stats.Rows[i][TERMINAL_COLUMN_SORTINO_RATIO]));

                }
            }

            if (ratio == TERMINAL_COLUMN_SHARPE_RATIO)
            {
                pane.AddCurve(ratio, list1, Color.Blue, SymbolType.None);
            }
            else
            {
                LineItem myCurve2;

                myCurve2 = pane.AddCurve(ratio, list1, Color.Red, SymbolType.None);
                myCurve2.IsY2Axis = true;
                myCurve2.YAxisIndex = 0; 
            }



        }
        /// <summary>
        /// Returns sinh(x)/x, with x = 0 mapped to 1, its limit at zero, which avoids the 0/0 = NaN
        /// the formula would give; f(1) ≈ 1.1752.
        /// </summary>
        private double f(double x)
        {
            if (x == 0) { return 1.0; }
            return Math.Sinh(x) / x;
        }
    }
}
