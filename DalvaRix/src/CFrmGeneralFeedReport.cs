/*
 * Requests market report rows through an async base form, filters and decorates them, and shows
 * them in a grid with print, export, chart, quote and layout actions. SetAttributes sets
 * m_bIsFirstTime and sends the first request. ProcessFunctionAsync then fills one of three data
 * sets, chosen by m_bIsFirstTime and m_bIsCellDoubleClick, and CallBackOnMainThread reads that
 * same set. The first reply fills the instrument type combo, whose selection events build later
 * filtered requests through FormAndProcessRequest and FillFilterCriteria. A double-click on a
 * description cell sends a detail request, and its reply opens a detail dialog.
 */
using System;
using System.Collections;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using TickerPlant_GeneralFeed;
using TickerPlant_Common;
using TickerPlant_UI;
using FennoRel;
using TickerPlant_CCIL;
using System.Collections.Generic;
using TickerPlant_NSE;
using TickerPlant_BSE;
using TickerPlant_FIMMDA;

namespace DalvaRix
{
    public partial class CFrmGeneralFeedReport : frmUIBaseAsync
    {
        #region " Form Variables"

        /// <summary>
        /// Designer container that owns the context menu strip, which is created with it; Dispose
        /// releases it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private DataGridView m_dgvGridView;
        private Label m_LabelInstrumentType;
        private CTickerPlantComboBox m_TPInstrumentTypeCombo;
        private Panel m_PanelHeader;
        private Panel m_PanelDataGrid;

        /// <summary>
        /// Receives the detail reply for a double-clicked description. ProcessFunctionAsync fills
        /// it and CallBackOnMainThread hands it to the detail dialog, both while holding a lock on
        /// this object.
        /// </summary>
        private DataSet m_objDataSetDetails = new DataSet();
        private string m_strDescription = "";
        private string m_strInstrumentType = "";
        /// <summary>
        /// Allowed instrument type names in combo order, without the added "ALL".
        /// ProcessFunctionAsync turns them into the nInstrumentType list used by the "ALL" row
        /// filter.
        /// </summary>
        private ArrayList m_objInstrumentType = new ArrayList();
        /// <summary>
        /// Grid data. Table 0 holds the report rows bound to the grid; table 1, when present, holds
        /// message information such as nMsgTimeStamp. The whole set is replaced on every normal
        /// reply.
        /// </summary>
        private DataSet m_objDataSet = new DataSet();
        public string m_strFormName = "CFrmGeneralFeedReport";
        /// <summary>
        /// Window title. Tag and the caption are this text plus the last update suffix, and the
        /// export and print headers start from it.
        /// </summary>
        public string m_strTitle = "FI&MM - Market Report";
        public string l_strInfoForCutPaste = "";
        /// <summary>
        /// Reply to the first request. Table 0 lists instrument types by sInstrumentName; table 1
        /// lists instrument names with their related segment and type, which
        /// FillInstrumentNameComboBox reads.
        /// </summary>
        private DataSet m_objDataSetInstrumentType = new DataSet();
        /// <summary>
        /// Last update suffix such as "   LUT : ..." added to the title. ProcessWebRequest clears
        /// it, and CallBackOnMainThread sets it only when the reply carries a timestamp.
        /// </summary>
        private string m_strLastUpdateTime = "";
        private ContextMenuStrip m_ContextMenuStrip;
        private ToolStripMenuItem m_ToolStripMenuItemPrintPreview;
        private ToolStripMenuItem m_ToolStripMenuItemPint;
        private ToolStripMenuItem m_ToolStripMenuItemVisualSettings;
        private ToolStripMenuItem m_ToolStripMenuItemExportExcel;
        private ToolStripMenuItem m_ToolStripMenuItemSelectField;
        private ToolStripMenuItem m_ToolStripMenuItemSaveColumnProfile;
        private Button m_btnZoomOut;
        private Button m_btnZoomIn;
        /// <summary>
        /// Whole-point font size last set by the zoom buttons; each click recomputes it from the
        /// current cell font.
        /// </summary>
        private int m_nCurrentFont = 0;
        /// <summary>
        /// True from SetAttributes until the first callback. While it is set, the request is the
        /// plain "|1129=0|" list request and the reply goes into m_objDataSetInstrumentType.
        /// </summary>
        private bool m_bIsFirstTime = false;
        private bool m_bIsSourceFirstTime = false;
        private ToolStripMenuItem m_ToolStripMenuItemScrollBars;
        private ToolStripMenuItem m_ToolStripMenuItemScrollBarNone;
        private ToolStripMenuItem m_ToolStripMenuItemScrollBarHorizontal;
        private ToolStripMenuItem m_ToolStripMenuItemScrollBarVertical;
        private ToolStripMenuItem m_ToolStripMenuItemScrollBarBoth;
        private Panel m_PanelLabel;
        private TextBox m_TxtBoxLabel;
        private Panel m_PanelBody;
        /// <summary>
        /// Message type and view name passed unchanged to fireApplychartevent by the Chart action.
        /// </summary>
        private int m_nMsgType = 1;
        private string m_strViewType = "CompactChart";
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
        private ToolStripMenuItem m_ToolStripMenuItemMinimize;
        private ToolStripMenuItem m_ToolStripMenuItemMaximize;
        private ToolStripMenuItem m_ToolStripMenuItemRestore;
        private ToolStripMenuItem m_ToolStripMenuItemManageObject;
        private ToolStripMenuItem m_ToolStripMenuItemCopyObject;
        private ToolStripMenuItem m_ToolStripMenuItemCutObject;
        /// <summary>
        /// Rebuilt by every FormAndProcessRequest call and passed by ProcessFunctionAsync to
        /// RaiseBaseEvent, so the mode flags must be set before the request is formed.
        /// </summary>
        private tagInfoFeedRequestStructure m_stRequestStructure;
        private string LONG_DESCRIPTION_COLUMNNAME = "sLongDescription";
        private CFrmUISelectFields m_objFrmUISelectFields;
        Size l_ObjRestoreSize;
        private Point l_objLocation;
        private Button m_BtnApply;
        private Label m_LabelInstrumentName;
        private CTickerPlantComboBox m_ComboBoxInstrumentName;
        /// <summary>
        /// Unfiltered copy of the latest normal reply, taken before the "ALL" row filter is
        /// applied.
        /// </summary>
        private System.Data.DataSet m_objDataSetSource;
        private bool m_bRefreshTimer = false;
        /// <summary>
        /// Column names in table 1 of the first reply; their values go to
        /// CCommonFunctions.IsUserPrivilegesAllowed when the instrument name combo is filled.
        /// </summary>
        private string TERMINAL_COLUMN_RELATEDSEGMENTID = "nRelatedSegmentId";
        private string TERMINAL_COLUMN_RELATEDINSTRUMENTTYPE = "nRelatedInstrumentType";
        /// <summary>
        /// Scratch list for Export To MarketWatch; it is cleared before and after each export, so
        /// no keys carry over.
        /// </summary>
        private ArrayList m_objKeyArrayList;
        private ArrayList m_objArrayKeyCollection;
        /// <summary>
        /// Set by a grid double-click. It selects detail mode in FillFilterCriteria,
        /// ProcessFunctionAsync and CallBackOnMainThread, and the callback clears it.
        /// </summary>
        private bool m_bIsCellDoubleClick = false;
        /// <summary>
        /// Instrument name of the double-clicked row. It is sent in the detail filter and passed to
        /// the detail dialog.
        /// </summary>
        private string m_strInstrumentname = "";

        /// <summary>
        /// Payload codes used as keys in the pipe-delimited filter string. FILTER_PAYLOAD_CODE
        /// carries the request mode: 0, 1 or 2, as FormAndProcessRequest and FillFilterCriteria set
        /// it.
        /// </summary>
        private const int FILTER_PAYLOAD_CODE = 1129;
        private const int PAYLOAD_CODE_INSTRUMENT_TYPE = 1041;
        private const int PAYLOAD_CODE_INSTRUMENT_NAME = 1147;
        private const int PAYLOAD_CODE_SYMBOL = 1076;
        #endregion "Form Variables"

        #region " Constructor "

        /// <summary>
        /// Sizes the form from the base's m_nWidth and m_nHeight, records the grid's top and the
        /// window size used by the title toggle, and creates empty key lists. No request is sent
        /// here; that waits for Load. Any exception is logged, and construction still completes.
        /// </summary>
        public CFrmGeneralFeedReport()
        {
            try
            {
                InitializeComponent();
                Size = new Size(m_nWidth, m_nHeight);
                SetGridProperties(m_dgvGridView, false);

                m_nGridViewStartYLocation = m_dgvGridView.Location.Y;
                m_objWindowTitleSize = Size;
                m_objDataSet = new DataSet();
                m_objKeyArrayList = new ArrayList();
                m_objArrayKeyCollection = new ArrayList();

                SetUIChartAndMarketWatchProperties(true, true, true, false);
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog("CFrmGeneralFeedReport", "CFrmGeneralFeedReport()", Ex.Message, 1);
            }
        }

        #endregion

        #region " Dispose "

        /// <summary>
        /// Disposes the designer container, which owns the context menu, then the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        #endregion

        #region " Initialize Component "

        /// <summary>
        /// Designer layout. A label text box is docked at the top, above a body panel. The body
        /// holds a header strip (zoom buttons, instrument type and name combos, and a hidden,
        /// disabled Apply button) above the grid, which fills the rest. The context menu hides Save
        /// Column Profile, Time &amp; Sales and Window Option. The base's m_objRefreshTimer Tick is
        /// wired here and also in StartRefreshTimer.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CFrmGeneralFeedReport));
            this.m_dgvGridView = new System.Windows.Forms.DataGridView();
            this.m_LabelInstrumentType = new System.Windows.Forms.Label();
            this.m_TPInstrumentTypeCombo = new FennoRel.CTickerPlantComboBox();
            this.m_PanelHeader = new System.Windows.Forms.Panel();
            this.m_LabelInstrumentName = new System.Windows.Forms.Label();
            this.m_ComboBoxInstrumentName = new FennoRel.CTickerPlantComboBox();
            this.m_BtnApply = new System.Windows.Forms.Button();
            this.m_btnZoomOut = new System.Windows.Forms.Button();
            this.m_btnZoomIn = new System.Windows.Forms.Button();
            this.m_PanelDataGrid = new System.Windows.Forms.Panel();
            this.m_ContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.m_ToolStripMenuItemPint = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemPrintPreview = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemSelectField = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemSaveColumnProfile = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemScrollBars = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemScrollBarNone = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemScrollBarHorizontal = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemScrollBarVertical = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemScrollBarBoth = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemVisualSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemShowHide = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemHeader = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemTitle = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemFloat = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemLabel = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemExportExcel = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemChart = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemExportToMarketWatch = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemGetQuote = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemTimeAndSales = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemWindowOption = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemMaximize = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemRestore = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemMinimize = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemClose = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemManageObject = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemCopyObject = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemCutObject = new System.Windows.Forms.ToolStripMenuItem();
            this.m_PanelLabel = new System.Windows.Forms.Panel();
            this.m_TxtBoxLabel = new System.Windows.Forms.TextBox();
            this.m_PanelBody = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridView)).BeginInit();
            this.m_PanelHeader.SuspendLayout();
            this.m_PanelDataGrid.SuspendLayout();
            this.m_ContextMenuStrip.SuspendLayout();
            this.m_PanelLabel.SuspendLayout();
            this.m_PanelBody.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_objRefreshTimer
            // 
            this.m_objRefreshTimer.Tick += new System.EventHandler(this.m_objRefreshTimer_Tick);
            // 
            // m_dgvGridView
            // 
            this.m_dgvGridView.AllowDrop = true;
            this.m_dgvGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dgvGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dgvGridView.EnableHeadersVisualStyles = false;
            this.m_dgvGridView.Location = new System.Drawing.Point(0, 0);
            this.m_dgvGridView.Name = "m_dgvGridView";
            this.m_dgvGridView.Size = new System.Drawing.Size(892, 183);
            this.m_dgvGridView.TabIndex = 7;
            this.m_dgvGridView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_dgvGridView_MouseDown);
            this.m_dgvGridView.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_dgvGridView_CellDoubleClick);
            this.m_dgvGridView.MouseMove += new System.Windows.Forms.MouseEventHandler(this.m_dgvGridView_MouseMove);
            this.m_dgvGridView.CellContentDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_dgvGridView_CellContentDoubleClick);
            this.m_dgvGridView.ColumnDisplayIndexChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.m_dgvGridView_ColumnDisplayIndexChanged);
            this.m_dgvGridView.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_dgvGridView_MouseUp);
            this.m_dgvGridView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_dgvGridView_KeyDown);
            this.m_dgvGridView.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.m_dgvGridView_ColumnWidthChanged);
            // 
            // m_LabelInstrumentType
            // 
            this.m_LabelInstrumentType.AutoSize = true;
            this.m_LabelInstrumentType.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelInstrumentType.Location = new System.Drawing.Point(65, 8);
            this.m_LabelInstrumentType.Name = "m_LabelInstrumentType";
            this.m_LabelInstrumentType.Size = new System.Drawing.Size(63, 13);
            this.m_LabelInstrumentType.TabIndex = 11;
            this.m_LabelInstrumentType.Text = "Instrument ";
            // 
            // m_TPInstrumentTypeCombo
            // 
            this.m_TPInstrumentTypeCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_TPInstrumentTypeCombo.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPInstrumentTypeCombo.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_TPInstrumentTypeCombo.FormattingEnabled = true;
            this.m_TPInstrumentTypeCombo.Location = new System.Drawing.Point(134, 5);
            this.m_TPInstrumentTypeCombo.Name = "m_TPInstrumentTypeCombo";
            this.m_TPInstrumentTypeCombo.Size = new System.Drawing.Size(159, 21);
            this.m_TPInstrumentTypeCombo.TabIndex = 4;
            this.m_TPInstrumentTypeCombo.SelectedIndexChanged += new System.EventHandler(this.m_TPInstrumentTypeCombo_SelectedIndexChanged);
            // 
            // m_PanelHeader
            // 
            this.m_PanelHeader.Controls.Add(this.m_LabelInstrumentName);
            this.m_PanelHeader.Controls.Add(this.m_ComboBoxInstrumentName);
            this.m_PanelHeader.Controls.Add(this.m_BtnApply);
            this.m_PanelHeader.Controls.Add(this.m_btnZoomOut);
            this.m_PanelHeader.Controls.Add(this.m_btnZoomIn);
            this.m_PanelHeader.Controls.Add(this.m_LabelInstrumentType);
            this.m_PanelHeader.Controls.Add(this.m_TPInstrumentTypeCombo);
            this.m_PanelHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_PanelHeader.Location = new System.Drawing.Point(0, 0);
            this.m_PanelHeader.Name = "m_PanelHeader";
            this.m_PanelHeader.Size = new System.Drawing.Size(892, 29);
            this.m_PanelHeader.TabIndex = 15;
            this.m_PanelHeader.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_PanelHeader_MouseUp);
            // 
            // m_LabelInstrumentName
            // 
            this.m_LabelInstrumentName.AutoSize = true;
            this.m_LabelInstrumentName.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelInstrumentName.Location = new System.Drawing.Point(299, 9);
            this.m_LabelInstrumentName.Name = "m_LabelInstrumentName";
            this.m_LabelInstrumentName.Size = new System.Drawing.Size(90, 13);
            this.m_LabelInstrumentName.TabIndex = 16;
            this.m_LabelInstrumentName.Text = "Instrument Name";
            // 
            // m_ComboBoxInstrumentName
            // 
            this.m_ComboBoxInstrumentName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboBoxInstrumentName.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_ComboBoxInstrumentName.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_ComboBoxInstrumentName.FormattingEnabled = true;
            this.m_ComboBoxInstrumentName.Location = new System.Drawing.Point(392, 6);
            this.m_ComboBoxInstrumentName.Name = "m_ComboBoxInstrumentName";
            this.m_ComboBoxInstrumentName.Size = new System.Drawing.Size(119, 21);
            this.m_ComboBoxInstrumentName.TabIndex = 15;
            this.m_ComboBoxInstrumentName.SelectedIndexChanged += new System.EventHandler(this.m_ComboBoxInstrumentName_SelectedIndexChanged);
            // 
            // m_BtnApply
            // 
            this.m_BtnApply.Enabled = false;
            this.m_BtnApply.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_BtnApply.Location = new System.Drawing.Point(733, 5);
            this.m_BtnApply.Name = "m_BtnApply";
            this.m_BtnApply.Size = new System.Drawing.Size(70, 21);
            this.m_BtnApply.TabIndex = 14;
            this.m_BtnApply.Text = "Apply";
            this.m_BtnApply.UseVisualStyleBackColor = true;
            this.m_BtnApply.Visible = false;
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
            this.m_PanelDataGrid.Size = new System.Drawing.Size(892, 183);
            this.m_PanelDataGrid.TabIndex = 16;
            // 
            // m_ContextMenuStrip
            // 
            this.m_ContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemPint,
            this.m_ToolStripMenuItemPrintPreview,
            this.m_ToolStripMenuItemSelectField,
            this.m_ToolStripMenuItemSaveColumnProfile,
            this.m_ToolStripMenuItemScrollBars,
            this.m_ToolStripMenuItemVisualSettings,
            this.m_ToolStripMenuItemShowHide,
            this.m_ToolStripMenuItemExportExcel,
            this.m_ToolStripMenuItemChart,
            this.m_ToolStripMenuItemExportToMarketWatch,
            this.m_ToolStripMenuItemGetQuote,
            this.m_ToolStripMenuItemTimeAndSales,
            this.m_ToolStripMenuItemWindowOption,
            this.m_ToolStripMenuItemManageObject});
            this.m_ContextMenuStrip.Name = "m_ContextMenuStrip";
            this.m_ContextMenuStrip.Size = new System.Drawing.Size(201, 312);
            this.m_ContextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.m_ContextMenuStrip_Opening);
            // 
            // m_ToolStripMenuItemPint
            // 
            this.m_ToolStripMenuItemPint.Name = "m_ToolStripMenuItemPint";
            this.m_ToolStripMenuItemPint.Size = new System.Drawing.Size(200, 22);
            this.m_ToolStripMenuItemPint.Text = "Print";
            this.m_ToolStripMenuItemPint.Click += new System.EventHandler(this.m_ToolStripMenuItemPint_Click);
            // 
            // m_ToolStripMenuItemPrintPreview
            // 
            this.m_ToolStripMenuItemPrintPreview.Name = "m_ToolStripMenuItemPrintPreview";
            this.m_ToolStripMenuItemPrintPreview.Size = new System.Drawing.Size(200, 22);
            this.m_ToolStripMenuItemPrintPreview.Text = "Print Preview";
            this.m_ToolStripMenuItemPrintPreview.Click += new System.EventHandler(this.m_ToolStripMenuItemPrintPreview_Click);
            // 
            // m_ToolStripMenuItemSelectField
            // 
            this.m_ToolStripMenuItemSelectField.Name = "m_ToolStripMenuItemSelectField";
            this.m_ToolStripMenuItemSelectField.Size = new System.Drawing.Size(200, 22);
            this.m_ToolStripMenuItemSelectField.Text = "Select Fields";
            this.m_ToolStripMenuItemSelectField.Click += new System.EventHandler(this.m_MenuItemSelectFields_Click);
            // 
            // m_ToolStripMenuItemSaveColumnProfile
            // 
            this.m_ToolStripMenuItemSaveColumnProfile.Name = "m_ToolStripMenuItemSaveColumnProfile";
            this.m_ToolStripMenuItemSaveColumnProfile.Size = new System.Drawing.Size(200, 22);
            this.m_ToolStripMenuItemSaveColumnProfile.Text = "Save Column Profile";
            this.m_ToolStripMenuItemSaveColumnProfile.Visible = false;
            // 
            // m_ToolStripMenuItemScrollBars
            // 
            this.m_ToolStripMenuItemScrollBars.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemScrollBarNone,
            this.m_ToolStripMenuItemScrollBarHorizontal,
            this.m_ToolStripMenuItemScrollBarVertical,
            this.m_ToolStripMenuItemScrollBarBoth});
            this.m_ToolStripMenuItemScrollBars.Name = "m_ToolStripMenuItemScrollBars";
            this.m_ToolStripMenuItemScrollBars.Size = new System.Drawing.Size(200, 22);
            this.m_ToolStripMenuItemScrollBars.Text = "ScrollBars";
            // 
            // m_ToolStripMenuItemScrollBarNone
            // 
            this.m_ToolStripMenuItemScrollBarNone.Name = "m_ToolStripMenuItemScrollBarNone";
            this.m_ToolStripMenuItemScrollBarNone.Size = new System.Drawing.Size(133, 22);
            this.m_ToolStripMenuItemScrollBarNone.Text = "None";
            this.m_ToolStripMenuItemScrollBarNone.Click += new System.EventHandler(this.m_ToolStripMenuItemScrollBarNone_Click);
            // 
            // m_ToolStripMenuItemScrollBarHorizontal
            // 
            this.m_ToolStripMenuItemScrollBarHorizontal.Name = "m_ToolStripMenuItemScrollBarHorizontal";
            this.m_ToolStripMenuItemScrollBarHorizontal.Size = new System.Drawing.Size(133, 22);
            this.m_ToolStripMenuItemScrollBarHorizontal.Text = "Horizontal";
            this.m_ToolStripMenuItemScrollBarHorizontal.Click += new System.EventHandler(this.m_ToolStripMenuItemScrollBarHorizontal_Click);
            // 
            // m_ToolStripMenuItemScrollBarVertical
            // 
            this.m_ToolStripMenuItemScrollBarVertical.Name = "m_ToolStripMenuItemScrollBarVertical";
            this.m_ToolStripMenuItemScrollBarVertical.Size = new System.Drawing.Size(133, 22);
            this.m_ToolStripMenuItemScrollBarVertical.Text = "Vertical";
            this.m_ToolStripMenuItemScrollBarVertical.Click += new System.EventHandler(this.m_ToolStripMenuItemScrollBarVertical_Click);
            // 
            // m_ToolStripMenuItemScrollBarBoth
            // 
            this.m_ToolStripMenuItemScrollBarBoth.Name = "m_ToolStripMenuItemScrollBarBoth";
            this.m_ToolStripMenuItemScrollBarBoth.Size = new System.Drawing.Size(133, 22);
            this.m_ToolStripMenuItemScrollBarBoth.Text = "Both";
            this.m_ToolStripMenuItemScrollBarBoth.Click += new System.EventHandler(this.m_ToolStripMenuItemScrollBarBoth_Click);
            // 
            // m_ToolStripMenuItemVisualSettings
            // 
            this.m_ToolStripMenuItemVisualSettings.Name = "m_ToolStripMenuItemVisualSettings";
            this.m_ToolStripMenuItemVisualSettings.Size = new System.Drawing.Size(200, 22);
            this.m_ToolStripMenuItemVisualSettings.Text = "Visual Settings";
            this.m_ToolStripMenuItemVisualSettings.Click += new System.EventHandler(this.m_ToolStripMenuItemVisualSettings_Click);
            // 
            // m_ToolStripMenuItemShowHide
            // 
            this.m_ToolStripMenuItemShowHide.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemHeader,
            this.m_ToolStripMenuItemTitle,
            this.m_ToolStripMenuItemFloat,
            this.m_ToolStripMenuItemLabel});
            this.m_ToolStripMenuItemShowHide.Name = "m_ToolStripMenuItemShowHide";
            this.m_ToolStripMenuItemShowHide.Size = new System.Drawing.Size(200, 22);
            this.m_ToolStripMenuItemShowHide.Text = "Show/Hide";
            // 
            // m_ToolStripMenuItemHeader
            // 
            this.m_ToolStripMenuItemHeader.Checked = true;
            this.m_ToolStripMenuItemHeader.CheckOnClick = true;
            this.m_ToolStripMenuItemHeader.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_ToolStripMenuItemHeader.Name = "m_ToolStripMenuItemHeader";
            this.m_ToolStripMenuItemHeader.Size = new System.Drawing.Size(120, 22);
            this.m_ToolStripMenuItemHeader.Text = "Header";
            this.m_ToolStripMenuItemHeader.CheckedChanged += new System.EventHandler(this.m_ToolStripMenuItemHeader_CheckedChanged);
            // 
            // m_ToolStripMenuItemTitle
            // 
            this.m_ToolStripMenuItemTitle.Checked = true;
            this.m_ToolStripMenuItemTitle.CheckOnClick = true;
            this.m_ToolStripMenuItemTitle.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_ToolStripMenuItemTitle.Name = "m_ToolStripMenuItemTitle";
            this.m_ToolStripMenuItemTitle.Size = new System.Drawing.Size(120, 22);
            this.m_ToolStripMenuItemTitle.Text = "Title";
            this.m_ToolStripMenuItemTitle.CheckedChanged += new System.EventHandler(this.m_ToolStripMenuItemTitle_CheckedChanged);
            // 
            // m_ToolStripMenuItemFloat
            // 
            this.m_ToolStripMenuItemFloat.CheckOnClick = true;
            this.m_ToolStripMenuItemFloat.Name = "m_ToolStripMenuItemFloat";
            this.m_ToolStripMenuItemFloat.Size = new System.Drawing.Size(120, 22);
            this.m_ToolStripMenuItemFloat.Text = "Float";
            this.m_ToolStripMenuItemFloat.CheckedChanged += new System.EventHandler(this.m_ToolStripMenuItemFloat_CheckedChanged);
            // 
            // m_ToolStripMenuItemLabel
            // 
            this.m_ToolStripMenuItemLabel.Checked = true;
            this.m_ToolStripMenuItemLabel.CheckOnClick = true;
            this.m_ToolStripMenuItemLabel.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_ToolStripMenuItemLabel.Name = "m_ToolStripMenuItemLabel";
            this.m_ToolStripMenuItemLabel.Size = new System.Drawing.Size(120, 22);
            this.m_ToolStripMenuItemLabel.Text = "Label";
            this.m_ToolStripMenuItemLabel.CheckedChanged += new System.EventHandler(this.m_ToolStripMenuItemLabel_CheckedChanged);
            // 
            // m_ToolStripMenuItemExportExcel
            // 
            this.m_ToolStripMenuItemExportExcel.Name = "m_ToolStripMenuItemExportExcel";
            this.m_ToolStripMenuItemExportExcel.Size = new System.Drawing.Size(200, 22);
            this.m_ToolStripMenuItemExportExcel.Text = "Export Excel";
            this.m_ToolStripMenuItemExportExcel.Click += new System.EventHandler(this.exportToExcelToolStripMenuItem_Click);
            // 
            // m_ToolStripMenuItemChart
            // 
            this.m_ToolStripMenuItemChart.Name = "m_ToolStripMenuItemChart";
            this.m_ToolStripMenuItemChart.ShortcutKeys = System.Windows.Forms.Keys.F6;
            this.m_ToolStripMenuItemChart.Size = new System.Drawing.Size(200, 22);
            this.m_ToolStripMenuItemChart.Text = "Chart";
            this.m_ToolStripMenuItemChart.Click += new System.EventHandler(this.m_ToolStripMenuItemChart_Click);
            // 
            // m_ToolStripMenuItemExportToMarketWatch
            // 
            this.m_ToolStripMenuItemExportToMarketWatch.Name = "m_ToolStripMenuItemExportToMarketWatch";
            this.m_ToolStripMenuItemExportToMarketWatch.ShowShortcutKeys = false;
            this.m_ToolStripMenuItemExportToMarketWatch.Size = new System.Drawing.Size(200, 22);
            this.m_ToolStripMenuItemExportToMarketWatch.Text = "Export To MarketWatch";
            this.m_ToolStripMenuItemExportToMarketWatch.Click += new System.EventHandler(this.m_ToolStripMenuItemExportToMarketWatch_Click);
            // 
            // m_ToolStripMenuItemGetQuote
            // 
            this.m_ToolStripMenuItemGetQuote.Name = "m_ToolStripMenuItemGetQuote";
            this.m_ToolStripMenuItemGetQuote.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.Shift)
            | System.Windows.Forms.Keys.H)));
            this.m_ToolStripMenuItemGetQuote.Size = new System.Drawing.Size(200, 22);
            this.m_ToolStripMenuItemGetQuote.Text = "Get Quote";
            this.m_ToolStripMenuItemGetQuote.Click += new System.EventHandler(this.m_ToolStripMenuItemGetQuote_Click);
            // 
            // m_ToolStripMenuItemTimeAndSales
            // 
            this.m_ToolStripMenuItemTimeAndSales.Name = "m_ToolStripMenuItemTimeAndSales";
            this.m_ToolStripMenuItemTimeAndSales.ShortcutKeys = System.Windows.Forms.Keys.F2;
            this.m_ToolStripMenuItemTimeAndSales.Size = new System.Drawing.Size(200, 22);
            this.m_ToolStripMenuItemTimeAndSales.Text = "Time && Sales";
            this.m_ToolStripMenuItemTimeAndSales.Visible = false;
            this.m_ToolStripMenuItemTimeAndSales.Click += new System.EventHandler(this.m_ToolStripMenuItemTimeAndSales_Click);
            // 
            // m_ToolStripMenuItemWindowOption
            // 
            this.m_ToolStripMenuItemWindowOption.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemMaximize,
            this.m_ToolStripMenuItemRestore,
            this.m_ToolStripMenuItemMinimize,
            this.m_ToolStripMenuItemClose});
            this.m_ToolStripMenuItemWindowOption.Name = "m_ToolStripMenuItemWindowOption";
            this.m_ToolStripMenuItemWindowOption.Size = new System.Drawing.Size(200, 22);
            this.m_ToolStripMenuItemWindowOption.Text = "Window Option";
            this.m_ToolStripMenuItemWindowOption.Visible = false;
            // 
            // m_ToolStripMenuItemMaximize
            // 
            this.m_ToolStripMenuItemMaximize.Name = "m_ToolStripMenuItemMaximize";
            this.m_ToolStripMenuItemMaximize.Size = new System.Drawing.Size(128, 22);
            this.m_ToolStripMenuItemMaximize.Text = "Maximize";
            this.m_ToolStripMenuItemMaximize.Click += new System.EventHandler(this.m_ToolStripMenuItemMaximize_Click);
            // 
            // m_ToolStripMenuItemRestore
            // 
            this.m_ToolStripMenuItemRestore.Name = "m_ToolStripMenuItemRestore";
            this.m_ToolStripMenuItemRestore.Size = new System.Drawing.Size(128, 22);
            this.m_ToolStripMenuItemRestore.Text = "Restore";
            this.m_ToolStripMenuItemRestore.Click += new System.EventHandler(this.m_ToolStripMenuItemRestore_Click);
            // 
            // m_ToolStripMenuItemMinimize
            // 
            this.m_ToolStripMenuItemMinimize.Name = "m_ToolStripMenuItemMinimize";
            this.m_ToolStripMenuItemMinimize.Size = new System.Drawing.Size(128, 22);
            this.m_ToolStripMenuItemMinimize.Text = "Minimize";
            this.m_ToolStripMenuItemMinimize.Click += new System.EventHandler(this.m_ToolStripMenuItemMinimize_Click);
            // 
            // m_ToolStripMenuItemClose
            // 
            this.m_ToolStripMenuItemClose.Name = "m_ToolStripMenuItemClose";
            this.m_ToolStripMenuItemClose.Size = new System.Drawing.Size(128, 22);
            this.m_ToolStripMenuItemClose.Text = "Close";
            this.m_ToolStripMenuItemClose.Click += new System.EventHandler(this.m_ToolStripMenuItemClose_Click);
            // 
            // m_ToolStripMenuItemManageObject
            // 
            this.m_ToolStripMenuItemManageObject.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemCopyObject,
            this.m_ToolStripMenuItemCutObject});
            this.m_ToolStripMenuItemManageObject.Name = "m_ToolStripMenuItemManageObject";
            this.m_ToolStripMenuItemManageObject.Size = new System.Drawing.Size(200, 22);
            this.m_ToolStripMenuItemManageObject.Text = "Manage Object";
            // 
            // m_ToolStripMenuItemCopyObject
            // 
            this.m_ToolStripMenuItemCopyObject.Name = "m_ToolStripMenuItemCopyObject";
            this.m_ToolStripMenuItemCopyObject.Size = new System.Drawing.Size(145, 22);
            this.m_ToolStripMenuItemCopyObject.Text = "Copy Object";
            this.m_ToolStripMenuItemCopyObject.Click += new System.EventHandler(this.m_MenuItemCopyObject_Click);
            // 
            // m_ToolStripMenuItemCutObject
            // 
            this.m_ToolStripMenuItemCutObject.Name = "m_ToolStripMenuItemCutObject";
            this.m_ToolStripMenuItemCutObject.Size = new System.Drawing.Size(145, 22);
            this.m_ToolStripMenuItemCutObject.Text = "Cut Object";
            this.m_ToolStripMenuItemCutObject.Click += new System.EventHandler(this.m_ToolStripMenuItemCutObjet_Click);
            // 
            // m_PanelLabel
            // 
            this.m_PanelLabel.Controls.Add(this.m_TxtBoxLabel);
            this.m_PanelLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_PanelLabel.Location = new System.Drawing.Point(0, 0);
            this.m_PanelLabel.Name = "m_PanelLabel";
            this.m_PanelLabel.Size = new System.Drawing.Size(892, 27);
            this.m_PanelLabel.TabIndex = 17;
            // 
            // m_TxtBoxLabel
            // 
            this.m_TxtBoxLabel.BackColor = System.Drawing.SystemColors.Highlight;
            this.m_TxtBoxLabel.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.m_TxtBoxLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TxtBoxLabel.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_TxtBoxLabel.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.m_TxtBoxLabel.Location = new System.Drawing.Point(0, 0);
            this.m_TxtBoxLabel.Name = "m_TxtBoxLabel";
            this.m_TxtBoxLabel.Size = new System.Drawing.Size(892, 27);
            this.m_TxtBoxLabel.TabIndex = 0;
            this.m_TxtBoxLabel.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.m_TxtBoxLabel.LostFocus += new System.EventHandler(this.m_TxtBoxLabel_LostFocus);
            this.m_TxtBoxLabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_TxtBoxLabel_MouseDown);
            this.m_TxtBoxLabel.TextChanged += new System.EventHandler(this.m_TxtBoxLabel_TextChanged);
            this.m_TxtBoxLabel.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_TxtBoxLabel_KeyDown);
            // 
            // m_PanelBody
            // 
            this.m_PanelBody.Controls.Add(this.m_PanelDataGrid);
            this.m_PanelBody.Controls.Add(this.m_PanelHeader);
            this.m_PanelBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_PanelBody.Location = new System.Drawing.Point(0, 27);
            this.m_PanelBody.Name = "m_PanelBody";
            this.m_PanelBody.Size = new System.Drawing.Size(892, 212);
            this.m_PanelBody.TabIndex = 18;
            // 
            // CFrmGeneralFeedReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(892, 239);
            this.Controls.Add(this.m_PanelBody);
            this.Controls.Add(this.m_PanelLabel);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "CFrmGeneralFeedReport";
            this.Text = "Market Report";
            this.Load += new System.EventHandler(this.CFrmGeneralFeedReport_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CFrmGeneralFeedReport_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CFrmGeneralFeedReport_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridView)).EndInit();
            this.m_PanelHeader.ResumeLayout(false);
            this.m_PanelHeader.PerformLayout();
            this.m_PanelDataGrid.ResumeLayout(false);
            this.m_ContextMenuStrip.ResumeLayout(false);
            this.m_PanelLabel.ResumeLayout(false);
            this.m_PanelLabel.PerformLayout();
            this.m_PanelBody.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// Applies the saved column, visual, scroll and label state, then sends the first request.
        /// m_bIsFirstTime must be set before FormAndProcessRequest so that this request takes the
        /// instrument-list form. Column info is read from web settings only when the base has none
        /// yet.
        /// </summary>
        public void SetAttributes()
        {
            try
            {
                m_bIsFirstTime = true;
                Tag = m_strTitle;

                if (m_objColumnInfo == null)
                {
                    m_objColumnInfo = new CUIColumnInfo();
                    ReadWebUISettings(Name, ref m_objColumnInfo);
                }

                // Columns are rebuilt before any data is bound, so the first bind matches table
                // columns by DataPropertyName.
                UpdateColumnProfileInGridView(m_objColumnInfo);

                ContextMenuStrip = m_ContextMenuStrip;
                // This only prepares the timer; CallBackOnMainThread starts it after each reply.
                StartRefreshTimer();
               
                m_ToolStripMenuItemHeader.Checked = m_bIsHeaderVisible;
                m_ToolStripMenuItemTitle.Checked = m_bIsTitileVisible;
                m_ToolStripMenuItemFloat.Checked = m_bIsFloatWindow;

                // When the workspace supplied visual settings, its copy is applied. Otherwise web
                // settings are read and also become the workspace copy, which zoom and the label's
                // LostFocus handler later use.
                if (VisualSettings != null)
                {
                    CVisualSettingStructure l_objCVisualSettingStructure = m_objVisualSettingWorkSpace;
                    SetVisualSetting(l_objCVisualSettingStructure);
                }
                else
                {
                    m_objVisualSetting = new CVisualSettingStructure();
                    ReadWebVisualSettings(Name, ref m_objVisualSetting);
                    m_objVisualSettingWorkSpace = m_objVisualSetting;
                    SetVisualSetting(m_objVisualSetting);
                }

                // ScrollBars holds the base's saved choice. SetScrollBars also ticks the matching
                // menu item.
                SetScrollBars(ScrollBars);
                m_TxtBoxLabel.Text = m_strLabel;
                m_ToolStripMenuItemLabel.Checked = m_bIsLabelVisible;

                FormAndProcessRequest();
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog(m_strFormName, "SetAttributes()", Ex.Message, 1);
            }
        }

        #region " Get Window Name "

        /// <summary>
        /// Returns the same fixed name as m_strFormName and the designer Name.
        /// </summary>
        public string GetWindowName()
        {
            return "CFrmGeneralFeedReport";
        }

        #endregion

        #region " Visual Settings "

        /// <summary>
        /// Opens the settings dialog modally, seeded with the grid's current look from
        /// FillSettingStructure. The dialog's IntializeNewVisualSettings event calls
        /// m_objVisualSettings_SetNewVisualSettings, which applies the choice and closes the
        /// dialog.
        /// </summary>
        private void m_ToolStripMenuItemVisualSettings_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_dgvGridView != null)
                {
                    m_objVisualSettings = new CFrmUIVisualSettings();
                    m_objVisualSettings.Owner = this;

                    m_objVisualSettings.SetVisualSettings(FillSettingStructure());
                    m_objVisualSettings.IntializeNewVisualSettings += m_objVisualSettings_SetNewVisualSettings;
                    m_objVisualSettings.TopMost = true;
                    m_objVisualSettings.ShowDialog();
                }
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemVisualSettings_Click()", Ex.Message, 1);
            }
        }

        /// <summary>
        /// Applies a stored visual setting at startup. Unlike the dialog handler, it falls back to
        /// the market watch defaults when a label color is empty, and to Tahoma 12 when the label
        /// font name is null or its size is 0. It leaves the header colors alone when the stored
        /// ones are empty.
        /// </summary>
        private void SetVisualSetting(CVisualSettingStructure f_objVisualSettings)
        {
            try
            {
                m_dgvGridView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
                m_dgvGridView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridView.GridColor = f_objVisualSettings.m_stGridColor;
                m_dgvGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;

                Font l_objDefaultFont = new Font(f_objVisualSettings.m_strFontName,
                                                f_objVisualSettings.m_nFontSize,
                                                f_objVisualSettings.m_nFontStyle);
                m_dgvGridView.Font = l_objDefaultFont;

                if (!f_objVisualSettings.m_stLblBackColor.IsEmpty)
                {
                    m_TxtBoxLabel.BackColor = f_objVisualSettings.m_stLblBackColor;
                }
                else
                {
                    m_TxtBoxLabel.BackColor = CUIConstants.Terminal_MarketWatch_Default_LblBackColor;
                }

                if (!f_objVisualSettings.m_stLblForeColor.IsEmpty)
                {
                    m_TxtBoxLabel.ForeColor = f_objVisualSettings.m_stLblForeColor;
                }
                else
                {
                    m_TxtBoxLabel.ForeColor = CUIConstants.Terminal_MarketWatch_Default_LblForeColor;
                }

                Font l_objFont;
                // Example: a stored setting with m_nLblFontSize 0 gets Tahoma 12 with style 1,
                // which is FontStyle.Bold.
                if (f_objVisualSettings.m_strLblFontName == null || f_objVisualSettings.m_nLblFontSize == 0)
                {
                    l_objFont = new Font(
                    "Tahoma",
                     System.Convert.ToSingle("12"), (FontStyle)System.Convert.ToInt32("1")
                    );

                    m_TxtBoxLabel.Font = l_objFont;
                }
                else
                {
                    l_objFont = new Font(f_objVisualSettings.m_strLblFontName,
                                                f_objVisualSettings.m_nLblFontSize,
                                                f_objVisualSettings.m_nLblFontStyle);
                    m_TxtBoxLabel.Font = l_objFont;
                }

                if (!f_objVisualSettings.m_objColumnBackColor.IsEmpty)
                {
                    m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;

                }
                if (!f_objVisualSettings.m_objColumnForeColor.IsEmpty)
                {
                    m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;
                }

                // The label panel follows the text box height, so a larger label font is not
                // clipped.
                m_PanelLabel.Height = m_TxtBoxLabel.Height;
            }
            catch (Exception Ex)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "SetVisualSetting()", Ex.Message, 1);
            }
        }

        /// <summary>
        /// Snapshots the current grid and label look. The font size comes from
        /// DefaultCellStyle.Font, the font the zoom buttons change, while the name and style come
        /// from the grid Font. If an exception is logged, the partly filled structure is still
        /// returned.
        /// </summary>
        private CVisualSettingStructure FillSettingStructure()
        {
            CVisualSettingStructure l_objVisualSettings = new CVisualSettingStructure();
            try
            {
                l_objVisualSettings.m_stColorEvenColor = m_dgvGridView.RowsDefaultCellStyle.BackColor;
                l_objVisualSettings.m_stColorOddColor = m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor;
                l_objVisualSettings.m_stColorForeColor = m_dgvGridView.RowsDefaultCellStyle.ForeColor;
                l_objVisualSettings.m_strFontName = m_dgvGridView.Font.Name;
                l_objVisualSettings.m_nFontSize = m_dgvGridView.DefaultCellStyle.Font.Size;
                l_objVisualSettings.m_nFontStyle = m_dgvGridView.Font.Style;
                l_objVisualSettings.m_DataGridViewCellBorderStyleGridLines = m_dgvGridView.CellBorderStyle;
                l_objVisualSettings.m_stGridColor = m_dgvGridView.GridColor;
                l_objVisualSettings.m_objColumnForeColor = m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor;
                l_objVisualSettings.m_objColumnBackColor = m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor;

                l_objVisualSettings.m_stLblBackColor = m_TxtBoxLabel.BackColor;
                l_objVisualSettings.m_stLblForeColor = m_TxtBoxLabel.ForeColor;
                l_objVisualSettings.m_strLblFontName = m_TxtBoxLabel.Font.Name;
                l_objVisualSettings.m_nLblFontSize = m_TxtBoxLabel.Font.Size;
                l_objVisualSettings.m_nLblFontStyle = m_TxtBoxLabel.Font.Style;
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog(m_strFormName, "FillSettingStructure()", Ex.Message, 1);
            }
            return l_objVisualSettings;
        }

        /// <summary>
        /// Applies a setting chosen in the dialog with no fallbacks for empty values. It also sets
        /// the cell and header fonts, so zoom starts from the new size. The setting becomes the
        /// workspace copy, and XML is written only when f_bSave is true.
        /// </summary>
        public void m_objVisualSettings_SetNewVisualSettings(CVisualSettingStructure f_objVisualSettings, bool f_bSave)
        {
            try
            {
                m_dgvGridView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
                m_dgvGridView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridView.GridColor = f_objVisualSettings.m_stGridColor;
                m_dgvGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;
                m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
                m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;

                Font l_objDefaultFont = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);

                m_dgvGridView.Font = l_objDefaultFont;
                m_dgvGridView.DefaultCellStyle.Font = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);

                m_TxtBoxLabel.BackColor = f_objVisualSettings.m_stLblBackColor;
                m_TxtBoxLabel.ForeColor = f_objVisualSettings.m_stLblForeColor;
                m_TxtBoxLabel.Font = new Font(f_objVisualSettings.m_strLblFontName,
                                                f_objVisualSettings.m_nLblFontSize,
                                                f_objVisualSettings.m_nLblFontStyle);
                m_PanelLabel.Height = m_TxtBoxLabel.Height;

                m_objVisualSettingWorkSpace = f_objVisualSettings;
                // Closes the dialog that raised this event, which ends its ShowDialog call in
                // m_ToolStripMenuItemVisualSettings_Click.
                m_objVisualSettings.Close();

                if (f_bSave)
                {
                    WriteXMLVisualSettings(Name, f_objVisualSettings);
                }
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_objVisualSettings_SetNewVisualSettings()", Ex.Message, 1);
            }
        }



        #endregion

        #region " Select Fields "

        /// <summary>
        /// Rebuilds the grid columns from the first m_nNoOfSelectedColumns profile attributes,
        /// decoding names and display names from ASCII bytes. AutoGenerateColumns is off, so only
        /// profile columns appear. Each DataPropertyName equals the column name, so binding to a
        /// DataTable fills columns of that name. Key and SymbolForChart, which CreateChartKey adds,
        /// stay hidden when the profile lists them.
        /// </summary>
        private void UpdateColumnProfileInGridView(CUIColumnInfo f_objColumnInfo)
        {
            try
            {
                m_dgvGridView.Columns.Clear();
                m_dgvGridView.AutoGenerateColumns = false;

                for (int l_nCount = 0; l_nCount < f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; l_nCount++)
                {
                    m_dgvGridView.Columns.Add(
                        System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nCount].m_btName),
                        System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nCount].m_btDisplayName));
                    m_dgvGridView.Columns[System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nCount].m_btName)].DataPropertyName = System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nCount].m_btName);
                    m_dgvGridView.Columns[System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nCount].m_btName)].Width = f_objColumnInfo.m_objColumnAttr[l_nCount].m_nWidth;
                    m_dgvGridView.Columns[System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nCount].m_btName)].DefaultCellStyle.Alignment = f_objColumnInfo.m_objColumnAttr[l_nCount].m_Alignment;
                    m_dgvGridView.Columns[System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nCount].m_btName)].HeaderCell.Style.Alignment = f_objColumnInfo.m_objColumnAttr[l_nCount].m_Alignment;

                    // Sorting is switched off by position; l_nCount equals the new column's index
                    // because the columns were just cleared and are added in order.
                    if (!m_bIsSortingAllowed)
                    {
                        m_dgvGridView.Columns[l_nCount].SortMode = DataGridViewColumnSortMode.NotSortable;
                    }
                }

                if (m_dgvGridView.Columns.Contains("Key")==true)
                {
                    m_dgvGridView.Columns["Key"].Visible = false;
                }

                if (m_dgvGridView.Columns.Contains("SymbolForChart") == true)
                {
                    m_dgvGridView.Columns["SymbolForChart"].Visible = false;
                }
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog(m_strFormName, "UpdateColumnProfileInGridView()", Ex.Message, 1);
            }
        }

        /// <summary>
        /// Stores the grid's current order and widths as the working profile, so the dialog starts
        /// from what is on screen. The default profile for this window name is passed alongside.
        /// The modal dialog is disposed after it closes; applying raises m_eventApplySelectFields.
        /// </summary>
        private void m_MenuItemSelectFields_Click(object sender, EventArgs e)
        {
            try
            {
                CUIColumnInfo l_objColumnInfo = new CUIColumnInfo();
                FillColumnProfile(m_dgvGridView, ref l_objColumnInfo);

                m_objColumnInfo = l_objColumnInfo;

                CUIColumnInfo l_objDefaultColumnInfo = new CUIColumnInfo();
                ReturnDefaultProfile(ref l_objDefaultColumnInfo, Name);

                m_objFrmUISelectFields = new CFrmUISelectFields(l_objDefaultColumnInfo, m_objColumnInfo);
                m_objFrmUISelectFields.m_eventApplySelectFields += m_objFrmUISelectFields_m_eventApplySelectFields;
                m_objFrmUISelectFields.TopMost = true;
                m_objFrmUISelectFields.ShowDialog();
                m_objFrmUISelectFields.Dispose();
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_MenuItemSelectFields_Click()", Ex.Message, 1);
            }

        }

        void m_objFrmUISelectFields_m_eventApplySelectFields(CUIColumnInfo f_objColumnInfo)
        {
            try
            {
                // The grid is detached before its columns are rebuilt and reattached to table 0
                // afterward, so the new columns show the existing data without a new request.
                m_dgvGridView.DataSource = null;
                m_objColumnInfo = f_objColumnInfo;
                UpdateColumnProfileInGridView(m_objColumnInfo);
                if (m_objDataSet.Tables.Count > 0)
                {
                    m_dgvGridView.DataSource = m_objDataSet.Tables[0];
                }

                if (m_dgvGridView.Columns.Contains("Key") == true)
                {
                    m_dgvGridView.Columns["Key"].Visible = false;
                }

                if (m_dgvGridView.Columns.Contains("SymbolForChart") == true)
                {
                    m_dgvGridView.Columns["SymbolForChart"].Visible = false;
                }
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_objFrmUISelectFields_m_eventApplySelectFields()", Ex.Message, 1);
            }
        }
        #endregion

        #region " ExportToExcel "

        /// <summary>
        /// Builds the sheet title from the filter. With type MONEY MARKETS and name ALL, the label
        /// text "Instrument " gives "FI&amp;MM - Market Report &gt;&gt; Instrument : MONEY
        /// MARKETS". Another single type adds " &gt;&gt;" and the update suffix. ALL adds only "
        /// &gt;&gt; " and the suffix. MONEY MARKETS titles carry no update time.
        /// </summary>
        private void exportToExcelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                string l_strTitle = m_strTitle;
                if (m_TPInstrumentTypeCombo.Text.ToUpper() != "ALL" && m_TPInstrumentTypeCombo.Text != "MONEY MARKETS")
                    l_strTitle = m_strTitle + " >> " + m_LabelInstrumentType.Text + ": " + m_TPInstrumentTypeCombo.Text + " >>" + m_strLastUpdateTime;
                else if (m_TPInstrumentTypeCombo.Text == "MONEY MARKETS")
                {
                    if (m_ComboBoxInstrumentName.Text == "ALL")
                    {
                        l_strTitle = m_strTitle + " >> " + m_LabelInstrumentType.Text + ": " + m_TPInstrumentTypeCombo.Text;
                    }
                    else
                    {
                        l_strTitle = m_strTitle + " >> " + m_LabelInstrumentType.Text + ": " + m_TPInstrumentTypeCombo.Text + " >> " + m_LabelInstrumentName.Text + " : " + this.m_ComboBoxInstrumentName.Text;
                    }
                }
                else
                    l_strTitle = m_strTitle + " >> " + m_strLastUpdateTime;
                
                OpenExcelForCsvvString(m_dgvGridView, this, m_strTitle, l_strTitle,"");
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog(m_strFormName, "exportToExcelToolStripMenuItem_Click()", Ex.Message, 1);
            }
        }

        #endregion

        #region " Print "

        /// <summary>
        /// Uses the same filter rules as export, but the first line is Tag, which already holds the
        /// update time, and the filter line follows a newline. For ALL, only the Tag line remains.
        /// Refresh repaints the form before the grid is handed to the printer setup.
        /// </summary>
        private void m_ToolStripMenuItemPrintPreview_Click(object sender, EventArgs e)
        {
            try
            {
                Refresh();
                string l_strHeader = Tag.ToString() + "\n";

                if (m_TPInstrumentTypeCombo.Text.ToUpper() != "ALL" && m_TPInstrumentTypeCombo.Text != "MONEY MARKETS")
                    l_strHeader = l_strHeader + this.m_LabelInstrumentType.Text + ": " + m_TPInstrumentTypeCombo.Text;
                else if (m_TPInstrumentTypeCombo.Text == "MONEY MARKETS")
                {
                    if (m_ComboBoxInstrumentName.Text == "ALL")
                    {
                        l_strHeader = l_strHeader + this.m_LabelInstrumentType.Text + ": " + m_TPInstrumentTypeCombo.Text;
                    }
                    else
                    {
                        l_strHeader = l_strHeader + this.m_LabelInstrumentType.Text + ": " + m_TPInstrumentTypeCombo.Text + " >> " + m_LabelInstrumentName.Text + " : " + this.m_ComboBoxInstrumentName.Text;
                    }
                }
                

                SetPrinterParameters(m_dgvGridView, Tag.ToString(), l_strHeader);
                PrintPreview();
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemPrintPreview_Click()", Ex.Message, 1);
            }

        }

        /// <summary>
        /// Builds the same header as the preview and prints directly, without the preceding Refresh
        /// call.
        /// </summary>
        private void m_ToolStripMenuItemPint_Click(object sender, EventArgs e)
        {
            try
            {
                string l_strHeader = Tag.ToString() + "\n";
                if (m_TPInstrumentTypeCombo.Text.ToUpper() != "ALL" && m_TPInstrumentTypeCombo.Text != "MONEY MARKETS")
                    l_strHeader = l_strHeader + this.m_LabelInstrumentType.Text + ": " + m_TPInstrumentTypeCombo.Text;
                else if (m_TPInstrumentTypeCombo.Text == "MONEY MARKETS")
                {
                    if (m_ComboBoxInstrumentName.Text == "ALL")
                    {
                        l_strHeader = l_strHeader + this.m_LabelInstrumentType.Text + ": " + m_TPInstrumentTypeCombo.Text;
                    }
                    else
                    {
                        l_strHeader = l_strHeader + this.m_LabelInstrumentType.Text + ": " + m_TPInstrumentTypeCombo.Text + " >> " + m_LabelInstrumentName.Text + " : " + this.m_ComboBoxInstrumentName.Text;
                    }
                }

                SetPrinterParameters(m_dgvGridView, Tag.ToString(), l_strHeader);
                Print();
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemPint_Click()", Ex.Message, 1);
            }
        }

        #endregion


        #region " Filter "

        /// <summary>
        /// Adds each type from table 0 of the first reply that passes the privilege check and
        /// mirrors it into m_objInstrumentType. Only "MONEY MARKETS" maps to a nonzero type code;
        /// any other name is checked with type 0. Returns -1 when table 0 has no rows or an
        /// exception is logged, else 0. Items are appended without clearing.
        /// </summary>
        private short FillInstrumentTypeComboBox()
        {
            try
            {
                m_objInstrumentType = new ArrayList();
                if (m_objDataSetInstrumentType.Tables.Count != 0)
                {
                    if (m_objDataSetInstrumentType.Tables[0].Rows.Count > 0)
                    {
                        //Normal Data coming from DataSet
                        for (int l_nCount = 0; l_nCount <(int)m_objDataSetInstrumentType.Tables[0].Rows.Count; l_nCount++)
                        {
                            string l_strTempInstrumentName = Convert.ToString(m_objDataSetInstrumentType.Tables[0].Rows[l_nCount]["sInstrumentName"]);
                            int l_nInstrumentnType = 0;
                            switch (l_strTempInstrumentName)
                            {
                                case "MONEY MARKETS":
                                    l_nInstrumentnType = Convert.ToInt32(CGeneralFeedConstants.InfoFeedGeneralFeedInstrumentTypes.INFOFEED_FI_MM_INSTRUMENT_TYPE_MONEYMARKETS);
                                    break;
                            }

                            if (1 == CUIFunctions.IsUserPrivilegesAllowed(Convert.ToInt16( CCommonConstants.InstrumentType.GENERALFEED_INSTRUMENT),l_nInstrumentnType))
                            {
                                m_TPInstrumentTypeCombo.Items.Add(l_strTempInstrumentName);//Adding Instrument Type Data to Combo
                                m_objInstrumentType.Add(l_strTempInstrumentName);//adding Instrument Type Data to ArrayList
                            }
                        }
                    }
                    else
                    {
                        return -1;
                    }
                }

                if (m_TPInstrumentTypeCombo.Items.Count < 0)
                {
                    return -1;
                }

                // "ALL" is offered only when at least two types are allowed. Example: two allowed
                // types give three items, with ALL at index 0 and selected unless InstrumentType
                // names another listed type. A single allowed type is listed and selected alone.
                if (m_TPInstrumentTypeCombo.Items.Count >= 2)
                {
                    m_TPInstrumentTypeCombo.Items.Insert(0, "ALL");   //Adding "ALL" to Instrument Type Control
                }
                // InstrumentType is the base's saved choice. Setting Text or SelectedIndex raises
                // SelectedIndexChanged, which leads to the first filtered request. If no type was
                // allowed, selecting index 0 of the empty list throws, and the catch logs it and
                // returns -1.
                if (InstrumentType != "" && InstrumentType != null)
                {
                    if (m_TPInstrumentTypeCombo.Items.Contains(InstrumentType))
                    {
                        m_TPInstrumentTypeCombo.Text = InstrumentType;
                    }
                    else
                    {
                        m_TPInstrumentTypeCombo.SelectedIndex = 0;
                    }

                }
                else
                {
                    m_TPInstrumentTypeCombo.SelectedIndex = 0;
                }

            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog(m_strFormName, "FillSectorComboBox()", Ex.Message, 1);
                return -1;
            }
            return 0;
        }
        /// <summary>
        /// Rebuilds the name combo, but only when MONEY MARKETS is chosen. It reads table 1 of a
        /// copy of the first reply, adding "ALL" first and then each sInstrument whose related
        /// segment and type pass CCommonFunctions.IsUserPrivilegesAllowed. Returns -1 when table 1
        /// has no rows or an exception is logged.
        /// </summary>
        private short FillInstrumentNameComboBox()
        {
            try
            {
                ArrayList l_objInstrumentNames = new ArrayList();
                DataSet l_objDataSetInstrumetName = new DataSet();
                // DataSource is cleared first, because a ComboBox does not allow its Items to be
                // edited while a data source is bound.
                m_ComboBoxInstrumentName.DataSource = null;
                m_ComboBoxInstrumentName.Items.Clear();

                l_objDataSetInstrumetName = m_objDataSetInstrumentType.Copy();

                if (m_TPInstrumentTypeCombo.Text == "MONEY MARKETS")
                {
                    if (l_objDataSetInstrumetName.Tables.Count != 0)
                    {
                        if (l_objDataSetInstrumetName.Tables[1].Rows.Count > 0)
                        {
                            //Normal Data coming from DataSet

                            m_ComboBoxInstrumentName.Items.Add("ALL".ToString());

                            for (int l_nCount = 0; l_nCount < (int)l_objDataSetInstrumetName.Tables[1].Rows.Count; l_nCount++)
                            {
                                int l_nRelatedSegmentId = Convert.ToInt32(l_objDataSetInstrumetName.Tables[1].Rows[l_nCount][TERMINAL_COLUMN_RELATEDSEGMENTID]);
                                int l_nInstrumentnType = Convert.ToInt32(l_objDataSetInstrumetName.Tables[1].Rows[l_nCount][TERMINAL_COLUMN_RELATEDINSTRUMENTTYPE]);

                                if (1 == CCommonFunctions.IsUserPrivilegesAllowed(l_nRelatedSegmentId, l_nInstrumentnType))
                                {
                                    string l_strInstrumentName = Convert.ToString(l_objDataSetInstrumetName.Tables[1].Rows[l_nCount]["sInstrument"]);
                                    m_ComboBoxInstrumentName.Items.Add(l_strInstrumentName);//Adding Instrument Type Data to Combo
                                }
                            }
                        }
                        else
                        {
                            return -1;
                        }
                    }


                    if (m_ComboBoxInstrumentName.Items.Count < 0)
                    {
                        return -1;
                    }

                    // Selecting the saved InstrumentName, or ALL at index 0, raises
                    // m_ComboBoxInstrumentName_SelectedIndexChanged, which sends the request. For
                    // MONEY MARKETS the request starts there, not in the type combo handler.
                    if (InstrumentName != "" && InstrumentName != null)
                    {
                        if (m_ComboBoxInstrumentName.Items.Contains(InstrumentName))
                        {
                            m_ComboBoxInstrumentName.Text = InstrumentName;
                        }
                        else
                        {
                            m_ComboBoxInstrumentName.SelectedIndex = 0;
                        }

                    }
                    else
                    {
                        m_ComboBoxInstrumentName.SelectedIndex = 0;
                    }


                    // Records the shown name in the base's filter criteria, even when the
                    // selection fell back to ALL.
                    m_stFilterCriteria.m_strInstrumentName = m_ComboBoxInstrumentName.Text;
                }
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog(m_strFormName, "FillInstrumentNameComboBox()", Ex.Message, 1);
                return -1;
            }
            return 0;
        }


        #endregion " Filter "
        #region " Form and Process Request "

        /// <summary>
        /// Sets the fixed parts of every request: no user id or key, the FIMM message code, the
        /// general-feed segment, and an instrument type code. That code is nonzero only for MONEY
        /// MARKETS; ALL, any other text, and the empty combo of the first request all send 0.
        /// </summary>
        public void FillStructure(ref tagInfoFeedRequestStructure f_stRequestStructure)
        {
            int l_nSegmentId = 0;
            int l_nInstrumentType = 0;

            string l_strInstrumentType = "";

            f_stRequestStructure.l_btUserId = null;
            f_stRequestStructure.l_btUserKey = null;

            f_stRequestStructure.l_nMsgCode = Convert.ToInt16(WebServiceConstant.MsgCode.FIMM_MESSAGE);
            l_nSegmentId = (short)CCommonConstants.InstrumentType.GENERALFEED_INSTRUMENT;
            l_strInstrumentType = m_TPInstrumentTypeCombo.Text;

            if (l_strInstrumentType != "")
            {

                switch (l_strInstrumentType)
                {
                    case "MONEY MARKETS":
                        l_nInstrumentType = Convert.ToInt32(CGeneralFeedConstants.InfoFeedGeneralFeedInstrumentTypes.INFOFEED_FI_MM_INSTRUMENT_TYPE_MONEYMARKETS);
                        break;
                }
            }

            //Data To Send
            f_stRequestStructure.l_nSegmentId = l_nSegmentId;
            f_stRequestStructure.l_nInstrumentType = l_nInstrumentType;

        }

        /// <summary>
        /// Builds a fresh request and starts the async fetch. In first-time mode the filter is the
        /// fixed "|1129=0|"; otherwise FillFilterCriteria builds it, and a -1 from that call sends
        /// nothing. The filter travels as ASCII bytes.
        /// </summary>
        public void FormAndProcessRequest()
        {
            try
            {
                string l_strFilterCriteria = "";
                m_stRequestStructure = new tagInfoFeedRequestStructure();//Request Structure
                if (m_bIsFirstTime)
                {
                    FillStructure(ref m_stRequestStructure);
                    l_strFilterCriteria = '|'.ToString() + FILTER_PAYLOAD_CODE + "=0" +
                                            '|';
                    m_stRequestStructure.l_btFilterCriteria = System.Text.Encoding.ASCII.GetBytes(l_strFilterCriteria);


                }
                else
                {
                    FillStructure(ref m_stRequestStructure);
                    if (-1 == FillFilterCriteria(ref l_strFilterCriteria))
                    {
                        return;
                    }
                    m_stRequestStructure.l_btFilterCriteria = System.Text.Encoding.ASCII.GetBytes(l_strFilterCriteria);

                    // Stores the chosen type in the base's filter criteria, and the name only when
                    // it is not empty. An empty name combo, as with types other than MONEY
                    // MARKETS, leaves the stored name as it was.
                    m_stFilterCriteria.m_strInstrumentType = m_TPInstrumentTypeCombo.Text;
                    if (m_ComboBoxInstrumentName.Text != null && m_ComboBoxInstrumentName.Text != "")
                    {
                        m_stFilterCriteria.m_strInstrumentName = m_ComboBoxInstrumentName.Text;
                    }
                }

                ProcessWebRequest(this, m_stRequestStructure);
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog(m_strFormName, "FormAndProcessRequest()", Ex.Message, 1);
            }
        }

        /// <summary>
        /// Fetches the reply for the current mode through RaiseBaseEvent. First-time and detail
        /// replies go straight into their own data sets under a lock. A normal reply is read into a
        /// fresh set, copied to m_objDataSetSource, filtered when the type is ALL, stored in
        /// m_objDataSet, and decorated by CreateChartKey.
        /// </summary>
        public override void ProcessFunctionAsync()
        {
            if (m_bIsFirstTime)
            {
                if (m_objDataSetInstrumentType != null)
                {
                    lock (m_objDataSetInstrumentType)
                    {
                        RaiseBaseEvent(this, m_stRequestStructure, ref m_objDataSetInstrumentType);
                    }
                }
            }
            else if (m_bIsCellDoubleClick)
            {
                if (m_objDataSetDetails != null)
                {
                    lock (m_objDataSetDetails)
                    {
                        RaiseBaseEvent(this, m_stRequestStructure, ref m_objDataSetDetails);
                    }
                }
            }
            else
            {
                if (m_objDataSet != null)
                {
                    lock (m_objDataSet)
                    {
                        try
                        {
                            int l_nSegementId = 0;
                            DataSet l_objDataSet = new DataSet();
                            int l_nInstrumentType = 0;
                            string l_strFilterInstrumentType = "";
                            RaiseBaseEvent(this, m_stRequestStructure, ref l_objDataSet);

                            m_objDataSetSource = null;
                            m_objDataSetSource = new System.Data.DataSet();
                            m_objDataSetSource = l_objDataSet.Copy();
                            // For ALL, rows are kept only when nInstrumentType is among the
                            // allowed type codes. Example: if m_objInstrumentType holds only MONEY
                            // MARKETS with code X, the loop builds ",X". The leading comma is
                            // trimmed, giving the filter "nInstrumentType in (X)".
                            if (m_strInstrumentType == "ALL")
                            {
                                DataView l_objView = l_objDataSet.Tables[0].DefaultView;
                                for (int l_nCnt = 0; l_nCnt < (int)m_objInstrumentType.Count; l_nCnt++)
                                {
                                    string l_strTempInstrumentNames = Convert.ToString(m_objInstrumentType[l_nCnt]);
                                    switch (l_strTempInstrumentNames)
                                    {
                                        case "MONEY MARKETS":
                                            l_nSegementId = Convert.ToInt32(CGeneralFeedConstants.InfoFeedGeneralFeedInstrumentTypes.INFOFEED_FI_MM_INSTRUMENT_TYPE_MONEYMARKETS);
                                            l_nInstrumentType = l_nSegementId;

                                            break;
                                    }

                                    if (l_nInstrumentType != 0)
                                    {
                                        l_strFilterInstrumentType = l_strFilterInstrumentType + "," + l_nInstrumentType.ToString();
                                    }


                                }

                                if (l_strFilterInstrumentType.EndsWith(","))
                                {
                                    l_strFilterInstrumentType = l_strFilterInstrumentType.Remove(l_strFilterInstrumentType.Length - 1, 1);
                                }
                                if (l_strFilterInstrumentType.StartsWith(","))
                                {
                                    l_strFilterInstrumentType = l_strFilterInstrumentType.Remove(0, 1);
                                }

                                l_objView.RowFilter = "nInstrumentType in (" + l_strFilterInstrumentType + ")";

                                // The view's rows are imported into a clone of table 0's schema,
                                // so m_objDataSet keeps only the filtered rows. Table 1 is
                                // appended as a copy, so the timestamp read by the callback
                                // survives.
                                m_objDataSet = new System.Data.DataSet();
                                int l_nRowCnt = l_objView.Count;
                                m_objDataSet.Tables.Add(l_objView.Table.Clone());
                                for (int l_nCnt = 0; l_nCnt < l_nRowCnt; l_nCnt++)
                                {
                                    m_objDataSet.Tables[0].ImportRow(l_objView[l_nCnt].Row);
                                }
                                m_objDataSet.Tables.Add(l_objDataSet.Tables[1].Copy());
                            }
                            else
                            {
                                m_objDataSet = l_objDataSet.Copy();
                            }
                            // Runs before the callback binds the table, so Key, SymbolForChart,
                            // the reformatted dates and the blanked zeros are in place when the
                            // grid shows them.
                            CreateChartKey();
                        }
                        catch (Exception Ex)
                        {
                            CErrorLog.WriteLog(m_strFormName, "ProcessFunctionAsync()", Ex.Message, 1);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Finishes each request on the form. First-time replies fill the type combo, detail
        /// replies open the detail dialog, and normal replies are bound to the grid and set the
        /// update time. m_bIsFirstTime is cleared before the combo is filled, because filling
        /// selects an item whose handler calls FormAndProcessRequest, and that request must take
        /// the filtered form.
        /// </summary>
        public override void CallBackOnMainThread()
        {
            try
            {
                if (m_bIsFirstTime)
                {
                    m_bIsFirstTime = false;
                    FillInstrumentTypeComboBox();
                    EnableDisableCombo(m_TPInstrumentTypeCombo.Text);
                }
                else if (m_bIsCellDoubleClick)
                {
                    // Cleared before the modal dialog opens, so the next request from the grid or
                    // combos is a normal one.
                    m_bIsCellDoubleClick = false;
                    if (m_objDataSetDetails != null)
                    {
                        lock (m_objDataSetDetails)
                        {
                            // The dialog receives the description, symbol and instrument name
                            // saved at double-click time, plus the type combo text. Its request
                            // event is routed to RaiseBaseEvent through
                            // l_ObjGeneralFeedReportDetail_m_objEventProcessRequest.
                            CFrmGeneralFeedReportDetail objCFrmGeneralFeedReportDetail = new CFrmGeneralFeedReportDetail(m_strDescription, m_strSymbol, m_strInstrumentname , m_TPInstrumentTypeCombo.Text.ToString(), m_objDataSetDetails);
                            objCFrmGeneralFeedReportDetail.m_objEventProcessRequest += l_ObjGeneralFeedReportDetail_m_objEventProcessRequest;
                            objCFrmGeneralFeedReportDetail.StartPosition = FormStartPosition.CenterScreen;
                            objCFrmGeneralFeedReportDetail.TopMost = true;
                            objCFrmGeneralFeedReportDetail.ShowDialog();
                        }
                    }
                }
                else
                {
                    if (m_objDataSet != null)
                    {
                        lock (m_objDataSet)
                        {
                            if (m_objDataSet.Tables.Count > 0)
                            {
                                m_dgvGridView.DataSource = m_objDataSet.Tables[0];
                            }

                            if (m_dgvGridView.Columns.Contains("Key") == true)
                            {
                                m_dgvGridView.Columns["Key"].Visible = false;
                            }

                            if (m_dgvGridView.Columns.Contains("SymbolForChart") == true)
                            {
                                m_dgvGridView.Columns["SymbolForChart"].Visible = false;
                            }

                            // The update time is read from the first row of table 1 only when
                            // table 0 has rows and table 1 has an nMsgTimeStamp column. Otherwise
                            // the value cleared by ProcessWebRequest stays empty.
                            if (m_objDataSet.Tables[0].Rows.Count > 0)
                            {
                                if (m_objDataSet.Tables.Count > 1)
                                {
                                    if (m_objDataSet.Tables[1].Rows.Count > 0)
                                    {
                                        if (m_objDataSet.Tables[1].Columns.Contains("nMsgTimeStamp"))
                                        {
                                            if (Convert.ToString(m_objDataSet.Tables[1].Rows[0]["nMsgTimeStamp"]) != "")
                                            {
                                                // The server time is shifted by
                                                // LORVADEX_TIME_ZONE_OFFSET seconds. "IST" is
                                                // appended only when there is no shift. Example: an
                                                // offset of 0 gives "   LUT : 05-March-2024 10:15
                                                // IST".
                                                m_strLastUpdateTime = Convert.ToDateTime(m_objDataSet.Tables[1].Rows[0]["nMsgTimeStamp"].ToString()).AddSeconds(CCommonConstants.LORVADEX_TIME_ZONE_OFFSET).ToString("dd-MMMM-yyyy HH:mm");
                                                m_strLastUpdateTime = "   LUT : " + m_strLastUpdateTime;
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

                            // Tag always gets the title with the update time, because print
                            // headers and the title toggle read it. The visible caption changes
                            // only while the title is shown.
                            if (IsTitleVisible)
                            {
                                Text = m_strTitle + m_strLastUpdateTime;
                            }
                            Tag = m_strTitle + m_strLastUpdateTime;
                        }
                    }
                }
                
                // The timer restarts after every completed reply, or in the catch below when
                // binding throws. Its Tick handler only stops it again, so no periodic reload
                // starts from here.
                m_objRefreshTimer.Start();
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog(m_strFormName, "CallBackOnMainThread()", Ex.Message, 1);
                m_objRefreshTimer.Start();
            }
        }

        /// <summary>
        /// Clears the update suffix before starting, so a reply without a timestamp leaves the
        /// title with no LUT part. StartAsyncProcess reads the request from m_stRequestStructure,
        /// not from these parameters.
        /// </summary>
        private void ProcessWebRequest(object f_objWindow, tagInfoFeedRequestStructure f_stInfoFeedRequestStructure)
        {
            try
            {
                m_strLastUpdateTime = "";
                StartAsyncProcess();
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog(m_strFormName, "ProcessWebRequest()", Ex.Message, 1);
            }
        }

        #endregion " Form and Process Request "

        #region " Filter Criteria "

        /// <summary>
        /// Builds the pipe-delimited filter for a request after the first one, and returns -1 when
        /// the type combo is empty. Detail mode gives "|1129=2|1041=t|1147=name|1076=symbol|".
        /// MONEY MARKETS with name ALL gives "|1129=0|1041=t|". Anything else gives
        /// "|1129=1|1041=t|1147=name|". Example: type ALL, whose name combo was cleared, gives
        /// "|1129=1|1041=0|1147=|".
        /// </summary>
        private short FillFilterCriteria(ref string f_strFilter)
        {
            try
            {
                string l_strFilterCriteria = "";
                int l_nInstrumentType = 0;
                string l_strInstrumentName = m_ComboBoxInstrumentName.Text;
                string l_strInstrumentNamecond = m_ComboBoxInstrumentName.Text;

                if (m_TPInstrumentTypeCombo.Items.Count <= 0)
                {
                    return -1;
                }

                string l_strCmbValueInstrumentType = m_TPInstrumentTypeCombo.Text;
                switch (l_strCmbValueInstrumentType)
                {
                    case "MONEY MARKETS":
                        l_nInstrumentType = Convert.ToInt32(CGeneralFeedConstants.InfoFeedGeneralFeedInstrumentTypes.INFOFEED_FI_MM_INSTRUMENT_TYPE_MONEYMARKETS);
                        break;
                }

                // In detail mode the name and symbol come from the double-clicked row, not from
                // the combos.
                if (m_bIsCellDoubleClick)
                {
                    l_strFilterCriteria = '|'.ToString() + FILTER_PAYLOAD_CODE + "=2" +
                                               '|' + PAYLOAD_CODE_INSTRUMENT_TYPE + "=" + l_nInstrumentType + '|' + PAYLOAD_CODE_INSTRUMENT_NAME + "=" + m_strInstrumentname +
                                               '|' + PAYLOAD_CODE_SYMBOL + "=" + m_strSymbol +
                                               '|';
                }
                else
                {
                    if (l_strCmbValueInstrumentType == "MONEY MARKETS" && l_strInstrumentNamecond == "ALL")
                    {
                        l_strFilterCriteria = '|'.ToString() + FILTER_PAYLOAD_CODE + "=0" +
                                          '|' + PAYLOAD_CODE_INSTRUMENT_TYPE + "=" + l_nInstrumentType + '|';

                    }
                    else
                    {
                        l_strFilterCriteria = '|'.ToString() + FILTER_PAYLOAD_CODE + "=1" +
                                                '|' + PAYLOAD_CODE_INSTRUMENT_TYPE + "=" + l_nInstrumentType + '|' + PAYLOAD_CODE_INSTRUMENT_NAME + "=" + l_strInstrumentName + '|';
                    }
                }

                f_strFilter = l_strFilterCriteria;

            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog(m_strFormName, "FillFilterCriteria()", Ex.Message, 1);
                return -1;
            }
            return 0;
        }
        #endregion


        #region " Menu Item Click "

        /// <summary>
        /// Checking the item saves the docked location and detaches the form from its MDI parent
        /// before FloatChildWindow. Unchecking restores that saved location, so the saved value is
        /// only meaningful once floating has been turned on.
        /// </summary>
        private void m_ToolStripMenuItemFloat_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_ToolStripMenuItemFloat.Checked == true)
                {
                    m_objDockLocation = Location;
                    MdiParent = null;
                    m_bIsFloatWindow = true;
                    FloatChildWindow(true);
                }
                else
                {
                    Location = m_objDockLocation;
                    m_bIsFloatWindow = false;
                    FloatChildWindow(false);
                }
            }
            catch (Exception Ex)
            {
                 CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemFloat_CheckedChanged()", Ex.Message, 1);
            }
        }

        /// <summary>
        /// Showing or hiding the caption and control box changes the frame, so the size recorded
        /// when the context menu opened is put back afterward. Turning the title on shows Tag,
        /// which holds the title and update time.
        /// </summary>
        private void m_ToolStripMenuItemTitle_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_ToolStripMenuItemTitle.Checked == true)
                {
                    ControlBox = true;
                    Text = Tag.ToString();
                    m_bIsTitileVisible = true;
                }
                else
                {
                    Text = "";
                    ControlBox = false;
                    m_bIsTitileVisible = false;
                }
                Size = m_objWindowTitleSize;
            }
            catch (Exception Ex)
            {
                 CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemTitle_CheckedChanged()", Ex.Message, 1);
            }
        }

        /// <summary>
        /// Shows or hides the filter strip and stores the choice in the base's m_bIsHeaderVisible,
        /// which SetAttributes restores.
        /// </summary>
        private void m_ToolStripMenuItemHeader_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_ToolStripMenuItemHeader.Checked == true)
                {
                    m_PanelHeader.Visible = true;
                    m_bIsHeaderVisible = true;
                }
                else
                {
                    m_PanelHeader.Visible = false;
                    m_bIsHeaderVisible = false;
                }
            }
            catch (Exception Ex)
            {
                 CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemHeader_CheckedChanged()", Ex.Message, 1);
            }
        }

        /// <summary>
        /// Rounds the cell font to whole points and raises it by 2 while it is at most 20, so the
        /// largest result is 22. Example: 8.25 rounds to 8, then becomes 10. Only the cell and
        /// header fonts change; the grid Font supplies the name and style. The workspace copy takes
        /// the new size.
        /// </summary>
        private void m_btnZoomIn_Click(object sender, EventArgs e)
        {
            try
            {
                BringToFront();
                m_nCurrentFont = Convert.ToInt32(m_dgvGridView.DefaultCellStyle.Font.Size);
                if (m_nCurrentFont <= 20)
                {
                    m_nCurrentFont = m_nCurrentFont + 2;
                    m_dgvGridView.DefaultCellStyle.Font = new Font(m_dgvGridView.Font.Name,
                        (float)(m_nCurrentFont), m_dgvGridView.Font.Style);
                    m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new Font(m_dgvGridView.Font.Name,
                        (float)(m_nCurrentFont), m_dgvGridView.Font.Style); ;

                    if (m_objVisualSettingWorkSpace != null)
                    {
                        m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                    }
                }
            }
            catch (Exception Ex)
            {
                 CErrorLog.WriteLog(m_strFormName, "m_btnZoomIn_Click()", Ex.Message, 1);
            }
        }

        /// <summary>
        /// Lowers the size by 2 only from 10 or more, so the smallest result is 8. Example: 10
        /// becomes 8 and stops there; 11 becomes 9, which is below 10, so it also stops.
        /// </summary>
        private void m_btnZoomOut_Click(object sender, EventArgs e)
        {
            try
            {
                BringToFront();
                m_nCurrentFont = Convert.ToInt32(m_dgvGridView.DefaultCellStyle.Font.Size);
                if (m_nCurrentFont >= 10)
                {
                    m_nCurrentFont = m_nCurrentFont - 2;
                    m_dgvGridView.DefaultCellStyle.Font = new Font(m_dgvGridView.Font.Name,
                        (float)(m_nCurrentFont), m_dgvGridView.Font.Style);
                    m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new Font(m_dgvGridView.Font.Name,
                        (float)(m_nCurrentFont), m_dgvGridView.Font.Style); ;

                    if (m_objVisualSettingWorkSpace != null)
                    {
                        m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                    }
                }
            }
            catch (Exception Ex)
            {
                 CErrorLog.WriteLog(m_strFormName, "m_btnZoomOut_Click()", Ex.Message, 1);
            }
        }

        /// <summary>
        /// Runs before the menu shows, and also on every right mouse-down in the grid, where the
        /// arguments are null. It records the window size for the title toggle. Export Excel is
        /// enabled only when the privilege check with 19 and 21 passes, the grid has rows and more
        /// than three columns, and CUIFunctions.ExportToExcel is set.
        /// </summary>
        private void m_ContextMenuStrip_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                m_objWindowTitleSize = Size;

                if (0 == CUIFunctions.IsUserPrivilegesAllowed(19, 21))
                {
                    m_ToolStripMenuItemExportExcel.Enabled = false;
                }
                else
                {
                    if (m_dgvGridView.RowCount == 0 || m_dgvGridView.ColumnCount <= 3)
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

            }
            catch (Exception Ex)
            {
                 CErrorLog.WriteLog(m_strFormName, "m_ContextMenuStrip_Opening()", Ex.Message, 1);
            }
        }

        /// <summary>
        /// Stores the new width in the profile slot at the column's display position, so
        /// m_objColumnInfo must be in display order. The display-index handler rebuilds it after
        /// each reorder to keep that true.
        /// </summary>
        private void m_dgvGridView_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            try
            {
                m_objColumnInfo.m_objColumnAttr[e.Column.DisplayIndex].m_nWidth = e.Column.Width;
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_ColumnWidthChanged()", Ex.Message, 1);
            }
        }

        /// <summary>
        /// Clicks on the header strip or the grid bring this window to the front.
        /// </summary>
        private void m_PanelHeader_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                BringToFront();
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_PanelHeader_MouseUp()", Ex.Message, 1);
            }
        }

        private void m_dgvGridView_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                BringToFront();
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_MouseUp()", Ex.Message, 1);
            }
        }

        /// <summary>
        /// The four scroll bar items differ only in the value they pass to SetScrollBars.
        /// </summary>
        private void m_ToolStripMenuItemScrollBarNone_Click(object sender, EventArgs e)
        {
            try
            {
                SetScrollBars(ScrollBars.None);
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemScrollBarNone_Click()", Ex.Message, 1);
            }
        }
        private void m_ToolStripMenuItemScrollBarHorizontal_Click(object sender, EventArgs e)
        {
            try
            {
                SetScrollBars(ScrollBars.Horizontal);
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemScrollBarHorizontal_Click()", Ex.Message, 1);
            }
        }

        private void m_ToolStripMenuItemScrollBarVertical_Click(object sender, EventArgs e)
        {
            try
            {
                SetScrollBars(ScrollBars.Vertical);
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemScrollBarVertical_Click()", Ex.Message, 1);
            }
        }

        private void m_ToolStripMenuItemScrollBarBoth_Click(object sender, EventArgs e)
        {
            try
            {
                SetScrollBars(ScrollBars.Both);
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemScrollBarBoth_Click()", Ex.Message, 1);
            }
        }


        /// <summary>
        /// Applies the mode to the grid, unticks every submenu item, stores the mode in the base's
        /// ScrollBars so it can be restored, and ticks the matching item. The switch covers all
        /// four ScrollBars values, so exactly one item ends up checked.
        /// </summary>
        private void SetScrollBars(ScrollBars f_objScrollBar)
        {
            try
            {
                m_dgvGridView.ScrollBars = f_objScrollBar;
                foreach (ToolStripMenuItem lc_objItem in m_ToolStripMenuItemScrollBars.DropDownItems)
                {
                    lc_objItem.Checked = false;
                }
                ScrollBars = f_objScrollBar;

                switch (f_objScrollBar)
                {
                    case ScrollBars.Both:
                        m_ToolStripMenuItemScrollBarBoth.Checked = true;
                        break;
                    case ScrollBars.None:
                        m_ToolStripMenuItemScrollBarNone.Checked = true;
                        break;
                    case ScrollBars.Horizontal:
                        m_ToolStripMenuItemScrollBarHorizontal.Checked = true;
                        break;
                    case ScrollBars.Vertical:
                        m_ToolStripMenuItemScrollBarVertical.Checked = true;
                        break;
                }
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog(m_strFormName, "SetScrollBars()", Ex.Message, 1);
            }

        }

        /// <summary>
        /// Rebuilds the profile from the grid after a drag reorder, so slot order matches display
        /// order again.
        /// </summary>
        private void m_dgvGridView_ColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
        {
            try
            {
                CUIColumnInfo l_objColumnInfo = new CUIColumnInfo();
                FillColumnProfile(m_dgvGridView, ref l_objColumnInfo);
                m_objColumnInfo = l_objColumnInfo;
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_ColumnDisplayIndexChanged()", Ex.Message, 1);
            }
        }

        /// <summary>
        /// Shows or hides the heading panel and stores the choice in the base's m_bIsLabelVisible,
        /// which SetAttributes restores.
        /// </summary>
        private void m_ToolStripMenuItemLabel_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_ToolStripMenuItemLabel.Checked == true)
                {
                    m_PanelLabel.Visible = true;
                    m_bIsLabelVisible = true;
                }
                else
                {
                    m_PanelLabel.Visible = false;
                    m_bIsLabelVisible = false;
                }
            }
            catch (Exception Ex)
            {
                 CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemLabel_CheckedChanged()", Ex.Message, 1);
            }
        }

        /// <summary>
        /// Keeps the base's m_strLabel in step with every edit, so SetAttributes can put the
        /// heading back.
        /// </summary>
        private void m_TxtBoxLabel_TextChanged(object sender, EventArgs e)
        {
            try
            {
                m_strLabel = m_TxtBoxLabel.Text;
            }
            catch (Exception Ex)
            {
                 CErrorLog.WriteLog(m_strFormName, "m_TxtBoxLabel_TextChanged()", Ex.Message, 1);
            }
        }

        /// <summary>
        /// Enter ends editing by moving focus to the body panel, which raises LostFocus and
        /// restores the label colors. Any other key first clears the placeholder, so the typed
        /// character replaces it. The comparison uses upper case because the text box forces
        /// CharacterCasing.Upper.
        /// </summary>
        private void m_TxtBoxLabel_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyData == Keys.Enter)
                {
                    m_PanelBody.Focus();
                }
                else
                {
                    if (m_TxtBoxLabel.Text == "ENTER HEADING HERE".ToUpper())
                        m_TxtBoxLabel.Text = "";
                }
            }
            catch (Exception Ex)
            {
                 CErrorLog.WriteLog(m_strFormName, "m_TxtBoxLabel_KeyDown()", Ex.Message, 1);
            }
        }

        /// <summary>
        /// Clicking selects the whole placeholder and switches to menu colors while the heading is
        /// edited.
        /// </summary>
        private void m_TxtBoxLabel_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                if (m_TxtBoxLabel.Text.Trim() == "ENTER HEADING HERE".ToUpper())
                    m_TxtBoxLabel.SelectAll();

                m_TxtBoxLabel.BackColor = System.Drawing.SystemColors.Menu;
                m_TxtBoxLabel.ForeColor = System.Drawing.SystemColors.MenuText;
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_TxtBoxLabel_MouseDown()", Ex.Message, 1);
            }
        }

        /// <summary>
        /// Restores the label colors from the workspace copy, which SetAttributes sets. Without
        /// that copy the read throws, and the exception is logged.
        /// </summary>
        private void m_TxtBoxLabel_LostFocus(object sender, EventArgs e)
        {
            try
            {
                m_TxtBoxLabel.BackColor = m_objVisualSettingWorkSpace.m_stLblBackColor;
                m_TxtBoxLabel.ForeColor = m_objVisualSettingWorkSpace.m_stLblForeColor;
            }
            catch (Exception Ex)
            {
                 CErrorLog.WriteLog(m_strFormName, "m_TxtBoxLabel_LostFocus()", Ex.Message, 1);
            }
        }

        #region " ExportToMarketWatch "
        /// <summary>
        /// Collects each distinct, non-empty Key in grid row order and lets
        /// CUIFunctions.InsertMsgCode adjust the list in place. The export event is raised only
        /// when at least one key was found. Example: rows keyed A, A, empty and B give [A, B]
        /// before InsertMsgCode runs.
        /// </summary>
        private void m_ToolStripMenuItemExportToMarketWatch_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_dgvGridView.RowCount <= 0)
                {
                    return;
                }

                m_objKeyArrayList.Clear();
                for (int l_nCount = 0; l_nCount < m_dgvGridView.Rows.Count; l_nCount++)
                {
                    if (null != m_dgvGridView.Rows[l_nCount].Cells["Key"].Value && m_dgvGridView.Rows[l_nCount].Cells["Key"].Value.ToString() != "")
                    {
                        if (!(m_objKeyArrayList.Contains(m_dgvGridView.Rows[l_nCount].Cells["Key"].Value)))
                        {
                            m_objKeyArrayList.Add(m_dgvGridView.Rows[l_nCount].Cells["Key"].Value);
                        }
                    }
                }

                if (m_objKeyArrayList.Count != 0)
                {
                CUIFunctions.InsertMsgCode(ref m_objKeyArrayList);
                fireEventExportToMarketWatch(m_objKeyArrayList);
                }
                m_objKeyArrayList.Clear();
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemExportToMarketWatch_Click()", Ex.Message, 1);
            }
        }
        #endregion

        #region " Chart "
        /// <summary>
        /// Charts the row of the first selected cell; Key becomes the main key and SymbolForChart
        /// the display text. Example: SymbolForChart " ABC " gives "MoneyMkt  ABC", with two
        /// spaces. With no selection both stay empty and the event still fires, with "MoneyMkt  ".
        /// Nothing happens without rows or with three or fewer columns.
        /// </summary>
        private void m_ToolStripMenuItemChart_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_dgvGridView.RowCount <= 0 || m_dgvGridView.ColumnCount <= 3)
                {
                    return;
                }

                string l_strMainKey = "";
                string l_strTextToDisplay = "";
                string l_strTransFerString = "";

                if (m_dgvGridView.SelectedCells.Count > 0)
                {
                    int l_nSelectedRowIndex = m_dgvGridView.SelectedCells[0].RowIndex;
                    if (!(m_dgvGridView.Rows[l_nSelectedRowIndex].Cells["Key"].Value == null) & !(m_dgvGridView.Rows[l_nSelectedRowIndex].Cells["Key"].Value == ""))
                    {
                        l_strMainKey = Convert.ToString(m_dgvGridView.Rows[l_nSelectedRowIndex].Cells["Key"].Value);
                    }

                    if (!(m_dgvGridView.Rows[l_nSelectedRowIndex].Cells["SymbolForChart"].Value == null) & !(m_dgvGridView.Rows[l_nSelectedRowIndex].Cells["SymbolForChart"].Value == ""))
                    {
                        l_strTransFerString = Convert.ToString(m_dgvGridView.Rows[l_nSelectedRowIndex].Cells["SymbolForChart"].Value);
                    }
                }

                l_strTextToDisplay = "MoneyMkt " + " " + l_strTransFerString.Trim();

                fireApplychartevent(m_nMsgType, m_strViewType, l_strMainKey, l_strTextToDisplay);
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemChart_Click()", Ex.Message, 1);
            }
        }

        /// <summary>
        /// F6 pressed in the grid runs the same Chart action as the menu item's F6 shortcut.
        /// </summary>
        private void m_dgvGridView_KeyDown(object sender, KeyEventArgs e)
        {
            {
                try
                {
                    if (e.KeyCode == Keys.F6)
                    {

                        if (m_ToolStripMenuItemChart != null)
                        {
                            m_ToolStripMenuItemChart_Click(sender, e);
                        }

                    }
                }
                catch (Exception Ex)
                {
                    CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_KeyDown()", Ex.Message, 1);
                }
            }
        }

        #endregion

        #endregion

        #region " Create Key "

        /// <summary>
        /// Prepares table 0 of m_objDataSet for the grid and the row actions. It adds Key and
        /// SymbolForChart when missing, builds each row's key with
        /// CGeneralFeedTouchlineDetail.CreateKey, shifts and reformats dtDateTime, and blanks
        /// numeric zero cells. The key inputs are the general-feed segment, nInstrumentType (0 when
        /// the column is missing), the listing number and the sSymbol bytes.
        /// </summary>
        private void CreateChartKey()
        {
            try
            {
                string l_strMainKey = "";
                int l_nMsgCode = 0;
                int l_nNumOfTouchlines = 0;
                int l_nListingNo = 0;
                string l_strListingName = "";
                string l_strTransFerString = "";
                string l_strTextToDisplay = "";
                int l_nSegmentno, l_nInstrumentTYpe = 0;

                lock (m_objDataSet)
                {
                    m_objArrayKeyCollection.Clear();

                    if (m_objDataSet.Tables[0].Rows.Count > 0)
                    {
                        if (!(m_objDataSet.Tables[0].Columns.Contains("Key")))
                        {
                            m_objDataSet.Tables[0].Columns.Add("Key");
                        }

                        if (!(m_objDataSet.Tables[0].Columns.Contains("SymbolForChart")))
                        {
                            m_objDataSet.Tables[0].Columns.Add("SymbolForChart");
                        }

                        for (int l_nCount = 0; l_nCount < m_objDataSet.Tables[0].Rows.Count; l_nCount++)
                        {
                            if ((m_objDataSet.Tables[0].Columns.Contains("sSymbol")))
                            {
                                l_strListingName = Convert.ToString(m_objDataSet.Tables[0].Rows[l_nCount]["sSymbol"]);
                            }

                            // SymbolForChart is read and written back. A newly added column holds
                            // DBNull, which Convert.ToString turns into an empty string, so such
                            // cells end up as empty text.
                            if ((m_objDataSet.Tables[0].Columns.Contains("SymbolForChart")))
                            {
                                l_strTransFerString = Convert.ToString(m_objDataSet.Tables[0].Rows[l_nCount]["SymbolForChart"]);
                                m_objDataSet.Tables[0].Rows[l_nCount]["SymbolForChart"] = l_strTransFerString;
                            }

                            l_nSegmentno = System.Convert.ToInt16(CCommonConstants.InstrumentType.GENERALFEED_INSTRUMENT);

                            // The listing number comes from nFTCode, else from TPILCode. With
                            // neither column it keeps the previous row's value, or 0 on the first
                            // row.
                            if (m_objDataSet.Tables[0].Columns.Contains("nFTCode"))
                            {
                                l_nListingNo = Convert.ToInt32(m_objDataSet.Tables[0].Rows[l_nCount]["nFTCode"]);
                            }
                            else if (m_objDataSet.Tables[0].Columns.Contains("TPILCode"))
                            {
                                l_nListingNo = Convert.ToInt32(m_objDataSet.Tables[0].Rows[l_nCount]["TPILCode"]);
                            }

                            if (m_objDataSet.Tables[0].Columns.Contains("nInstrumentType"))
                            {
                                l_nInstrumentTYpe = Convert.ToInt32(m_objDataSet.Tables[0].Rows[l_nCount]["nInstrumentType"]);
                            }
                            else
                            {
                                l_nInstrumentTYpe = 0;
                            }
                            // A -1 from CreateKey ends the whole pass. Rows from that one on get
                            // no key, no date change and no zero blanking.
                            if (-1 == CGeneralFeedTouchlineDetail.CreateKey(l_nSegmentno, l_nInstrumentTYpe, l_nListingNo, System.Text.Encoding.ASCII.GetBytes( l_strListingName), ref l_strMainKey))
                            {
                                return;
                            }

                            m_objDataSet.Tables[0].Rows[l_nCount]["Key"] = l_strMainKey;
                            l_strTextToDisplay = "MoneyMkt " + " " + l_strTransFerString.Trim();
                            if ((m_objDataSet.Tables[0].Columns.Contains("dtDateTime")))
                            {
                                float l_fTimeZoneOffset = CCommonConstants.LORVADEX_TIME_ZONE_OFFSET;
                                
                                // Non-empty timestamps are shifted by LORVADEX_TIME_ZONE_OFFSET
                                // seconds and stored back as text with an abbreviated month name
                                // and seconds; empty ones are left alone.
                                if( Convert.ToString(m_objDataSet.Tables[0].Rows[l_nCount]["dtDateTime"]) != "")
                                    m_objDataSet.Tables[0].Rows[l_nCount]["dtDateTime"] =Convert.ToDateTime(m_objDataSet.Tables[0].Rows[l_nCount]["dtDateTime"]).AddSeconds(l_fTimeZoneOffset).ToString("dd-MMM-yyyy HH:mm:ss");
                            }
                            // Every cell that converts to decimal zero becomes DBNull, so it shows
                            // blank; this includes id columns holding 0. Cells that do not
                            // convert, such as text or DBNull, throw and are skipped by the empty
                            // catch. Example: 0 and "0.00" become blank, while 1.5 and "ABC" stay.
                            for (int l_nColumnCnt = 0; l_nColumnCnt < m_objDataSet.Tables[0].Columns.Count; l_nColumnCnt++)
                            {
                                try
                                {
                                    if (Convert.ToDecimal(m_objDataSet.Tables[0].Rows[l_nCount][l_nColumnCnt]) == 0)
                                    {
                                        m_objDataSet.Tables[0].Rows[l_nCount][l_nColumnCnt] = DBNull.Value;
                                    }
                                }
                                catch
                                {
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog(m_strFormName, "CreateChartKey()", Ex.Message, 1);
            }
        }

        #endregion

        #region " Mouse Events"

        /// <summary>
        /// A right-button press refreshes the menu state through the Opening handler and selects
        /// the cell under the pointer, so Chart, Get Quote and Time &amp; Sales find a selected
        /// row. A press outside any row selects nothing.
        /// </summary>
        private void m_dgvGridView_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button == System.Windows.Forms.MouseButtons.Right)
                {
                    m_ContextMenuStrip_Opening(null, null);
                    DataGridView.HitTestInfo hitTest = m_dgvGridView.HitTest(e.X, e.Y);

                    if (hitTest.RowIndex < 0)
                    {
                        return;
                    }

                    m_dgvGridView[hitTest.ColumnIndex, hitTest.RowIndex].Selected = true;
                }
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_MouseDown()", Ex.Message, 1);
            }
        }

        #endregion

        #region " Get Quote "

        /// <summary>
        /// Needs rows and more than two columns. It takes Key from the first selected cell's row
        /// and sends it with instrument type 0. Nothing is sent when there is no selection or the
        /// key is empty.
        /// </summary>
        private void m_ToolStripMenuItemGetQuote_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_dgvGridView.RowCount <= 0 || m_dgvGridView.ColumnCount <= 2)
                {
                    return;
                }

                int l_nInstrumentType = 0; ;
                string l_strMainKey = "";

                if (m_dgvGridView.SelectedCells.Count > 0)
                {
                    int l_nSelectedRowIndex = m_dgvGridView.SelectedCells[0].RowIndex;
                    if (m_dgvGridView.Columns.Contains("Key"))
                    {
                        l_strMainKey = Convert.ToString(m_dgvGridView.Rows[l_nSelectedRowIndex].Cells["Key"].Value);
                    }
                }

                if (l_strMainKey == "" || l_strMainKey == null)
                {
                    return;
                }

                AttachGetQuoteEvent(this, l_strMainKey, l_nInstrumentType);
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemGetQuote_Click()", Ex.Message, 1);
            }
        }
        #endregion

        #region " Time And Sales "

        /// <summary>
        /// Works like Get Quote, but needs more than three columns and raises the time and sales
        /// event instead.
        /// </summary>
        private void m_ToolStripMenuItemTimeAndSales_Click(object sender, EventArgs e)
        {
            if (m_dgvGridView.RowCount <= 0 || m_dgvGridView.ColumnCount <= 3)
            {
                return;
            }

            int l_nInstrumentType = 0;
            string l_strMainKey = "";

            if (m_dgvGridView.SelectedCells.Count > 0)
            {
                int l_nSelectedRowIndex = m_dgvGridView.SelectedCells[0].RowIndex;
                if (m_dgvGridView.Columns.Contains("Key"))
                {
                    l_strMainKey = Convert.ToString( m_dgvGridView.Rows[l_nSelectedRowIndex].Cells["Key"].Value);
                }
            }

            if (l_strMainKey == "" || l_strMainKey == null)
            {
                return;
            }

            AttachTimeAndSalesEvent(l_strMainKey, l_nInstrumentType);
        }
        #endregion " Time And Sales "

        #region " Window Option Menu Items "

        private void m_ToolStripMenuItemClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Minimizes the window and records the state in the base flags that Restore reads.
        /// </summary>
        private void m_ToolStripMenuItemMinimize_Click(object sender, EventArgs e)
        {
            WindowState = FormWindowState.Minimized;
            if (!m_bMinimize)
            {
                m_bMinimize = true;
            }

            m_bMaximize = false;
        }

        /// <summary>
        /// m_bMaximize is cleared on entry, so this always clears the minimize flag, sets the
        /// maximize flag and calls Maximise.
        /// </summary>
        private void m_ToolStripMenuItemMaximize_Click(object sender, EventArgs e)
        {
            m_bMaximize = false;
            if (m_bMaximize == false)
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
                Size = m_objRestoreSize;
                Location = m_objLocation;
                m_bMaximize = false;
            }
        }

        /// <summary>
        /// After a workspace load, the first Restore returns to the workspace's default size and
        /// place and clears that state. Otherwise a window that is minimized and not maximized is
        /// maximized again, and a maximized window returns to m_objRestoreSize and m_objLocation.
        /// </summary>
        private void m_ToolStripMenuItemRestore_Click(object sender, EventArgs e)
        {
            if (m_bCheckWorkSpaceLoad)
            {
                Size = m_objDefaultSize;
                Location = m_objDefaultLocation;
                m_bCheckWorkSpaceLoad = false;
            }
            else
            {
                if (m_bMaximize == false)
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

                    Size = m_objRestoreSize;
                    Location = m_objLocation;
                    m_bMaximize = false;
                }
            }
        }

        #endregion " Window Option Menu Items "

        #region "  Copy - Cut  "

        /// <summary>
        /// Copy and Cut only raise the base events with this window; the handler of those events
        /// does the work.
        /// </summary>
        private void m_MenuItemCopyObject_Click(object sender, EventArgs e)
        {
            try
            {
                fireEventCopyObject(this);
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_MenuItemCopyObject_Click()", Ex.Message, 1);
            }
        }

        private void m_ToolStripMenuItemCutObjet_Click(object sender, EventArgs e)
        {
              fireEventCutObject(this);
        }
        #endregion "  Copy - Cut  "

        /// <summary>
        /// A normal open runs SetAttributes and so sends the first request. A form built from a
        /// workspace skips that, and if it was maximized its restore size and place come from the
        /// workspace defaults. CheckWorkSpaceLoad is cleared at the end, so later name changes
        /// reset the filter criteria.
        /// </summary>
        private void CFrmGeneralFeedReport_Load(object sender, EventArgs e)
        {
            try
            {
                m_objWindowTitleSize = Size;

                if (!CheckWorkSpaceLoad)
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

                CheckWorkSpaceLoad = false;
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog(m_strFormName, "CFrmGeneralFeedReport_Load()", Ex.Message, 1);
            }
        }

        /// <summary>
        /// KeyPreview lets these keys work from any child control. Escape closes the window, and
        /// Ctrl with plus or minus, on the keypad or the main row, runs the zoom buttons.
        /// </summary>
        private void CFrmGeneralFeedReport_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Escape)
                {
                    Close();
                }

                if (e.Control && (e.KeyCode == Keys.Add || e.KeyCode == Keys.Oemplus))
                {
                    m_btnZoomIn_Click(sender, e);
                }
                else if (e.Control && (e.KeyCode == Keys.Subtract || e.KeyCode == Keys.OemMinus))
                {
                    m_btnZoomOut_Click(sender, e);
                }
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog(m_strFormName, "CFrmGeneralFeedReport_KeyDown()", Ex.Message, 1);
            }
        }

        #region " CLorvaDexCombo Change "

        /// <summary>
        /// Ignores changes while the list is empty. For MONEY MARKETS it fills the name combo,
        /// whose selection then sends the request; any other type clears and hides the names and
        /// requests at once.
        /// </summary>
        private void m_TPInstrumentTypeCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_TPInstrumentTypeCombo.Items.Count == 0)
                return;

            m_strInstrumentType = m_TPInstrumentTypeCombo.Text;
            EnableDisableCombo(m_strInstrumentType);
            if (this.m_TPInstrumentTypeCombo.Text == "MONEY MARKETS")
                FillInstrumentNameComboBox();
            else
                FormAndProcessRequest();

             

        }

        #endregion

        #region " Enable and Disable Filters "

        /// <summary>
        /// Only "MONEY MARKETS" shows the instrument name filter. Other types hide it and clear its
        /// names, so that no name of an earlier choice goes into their filter.
        /// </summary>
        private short EnableDisableCombo(string f_strInstrumentType)
        {
            switch (f_strInstrumentType)
            {
                case "MONEY MARKETS":
                    m_LabelInstrumentName.Enabled = true;
                    m_ComboBoxInstrumentName.Enabled = true;
                    m_LabelInstrumentName.Visible = true;
                    m_ComboBoxInstrumentName.Visible = true;
                    break;
                default:
                    m_LabelInstrumentName.Visible = false;
                    m_ComboBoxInstrumentName.Visible = false;
                    m_ComboBoxInstrumentName.Items.Clear();
                    break;
            }
            return 0;
        }
        #endregion 

        /// <summary>
        /// Each name choice sends a new request. m_bRefreshTimer is cleared, and the base's filter
        /// criteria are reset except while CheckWorkSpaceLoad is set.
        /// </summary>
        private void m_ComboBoxInstrumentName_SelectedIndexChanged(object sender, EventArgs e)
        {
            m_bRefreshTimer = false;
            if (!CheckWorkSpaceLoad)
            {
                ResetFilterCriteria();
            }

            this.Invalidate();

            
            FormAndProcessRequest();

           
        }

        #region " Refresh "

        /// <summary>
        /// Sets a 90000 ms (90 second) interval and adds the Tick handler. It does not start the
        /// timer; CallBackOnMainThread does that.
        /// </summary>
        private void StartRefreshTimer()
        {
            m_objRefreshTimer.Tick += m_objRefreshTimer_Tick;
            m_objRefreshTimer.Interval = 90000;
        }

        private void m_objRefreshTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                m_objRefreshTimer.Stop();
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_objRefreshTimer_Tick()", Ex.Message, 3);
            }
        }
        private void StopRefreshTimer()
        {
            m_objRefreshTimer.Stop();
        }
        /// <summary>
        /// Stops the refresh timer when the window closes.
        /// </summary>
        public void CFrmGeneralFeedReport_FormClosing(Object sender, FormClosingEventArgs e)
        {
            StopRefreshTimer();
        }

        #endregion " Refresh "

        #region " Mouse Move"

        /// <summary>
        /// A drag with the left button is passed to the base grid handler. Over the sDescription
        /// column the cursor becomes a hand, marking the cells whose double-click opens details;
        /// over other cells it is the default.
        /// </summary>
        private void m_dgvGridView_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                if ((e.Button & MouseButtons.Left) == System.Windows.Forms.MouseButtons.Left)
                {
                    base.m_DgvControl_MouseMove(sender, e);
                }

                DataGridView.HitTestInfo hitTest = m_dgvGridView.HitTest(e.X, e.Y);
                int indexOfRow = hitTest.RowIndex;
                int indexOfCol = hitTest.ColumnIndex;

                if (m_dgvGridView.Rows.Count < 0)
                {
                    return;
                }

                if (m_dgvGridView.Rows.Count > 0)
                {
                    if (m_dgvGridView.Columns.Contains("sDescription"))
                    {
                        if (indexOfRow == -1 || indexOfCol == -1)
                        {
                            return;
                        }

                        if (m_dgvGridView.Columns[indexOfCol].Name == "sDescription")
                        {
                            m_dgvGridView.Cursor = Cursors.Hand;
                        }
                        else
                        {
                            m_dgvGridView.Cursor = Cursors.Default;
                        }
                    }
                }

            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_MouseMove()", Ex.Message, 3);
            }

        }
        #endregion " Mouse Move"

        #region " Cell Double Click "
        /// <summary>
        /// Has no body; cell double-clicks are handled in m_dgvGridView_CellDoubleClick.
        /// </summary>
        private void m_dgvGridView_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        /// <summary>
        /// Runs the detail dialog's own requests through the base RaiseBaseEvent, which fills the
        /// dialog's data set by reference.
        /// </summary>
        void l_ObjGeneralFeedReportDetail_m_objEventProcessRequest(object f_objWindow, tagInfoFeedRequestStructure f_stInfoFeedRequestStructure, ref DataSet m_objDataSet)
        {
            RaiseBaseEvent(f_objWindow, f_stInfoFeedRequestStructure, ref m_objDataSet);
        }


        /// <summary>
        /// Sets detail mode. Then, for a cell in the sDescription column, it saves the row's
        /// sSymbol, sInstrument (or the name combo text when that is missing) and sDescription, and
        /// sends a request that FillFilterCriteria builds in detail form. When sSymbol is missing,
        /// the earlier symbol is kept. e.RowIndex indexes table 0 directly, so the grid's row order
        /// must match the table's.
        /// </summary>
        private void m_dgvGridView_CellDoubleClick(Object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                m_bIsCellDoubleClick = true;
                if (m_dgvGridView.Rows.Count > 0)
                {
                    if (e.RowIndex != -1 && e.ColumnIndex != -1)
                    {
                        if (this.m_dgvGridView.Columns[e.ColumnIndex].Name == "sDescription")
                        {
                            string l_strDescription = "";
                            string l_strInstrumentName = "";
                            m_strDescription = "";
                            if (true == m_objDataSet.Tables[0].Columns.Contains("sSymbol") && m_objDataSet.Tables[0].Rows[e.RowIndex]["sSymbol"] != DBNull.Value)
                            {
                                m_strSymbol = Convert.ToString(this.m_objDataSet.Tables[0].Rows[e.RowIndex]["sSymbol"]);
                            }
                            if (true == m_objDataSet.Tables[0].Columns.Contains("sInstrument") && m_objDataSet.Tables[0].Rows[e.RowIndex]["sInstrument"] != DBNull.Value)
                            {
                                m_strInstrumentname = Convert.ToString(this.m_objDataSet.Tables[0].Rows[e.RowIndex]["sInstrument"]);
                            }
                            else
                            {
                                m_strInstrumentname = Convert.ToString(this.m_ComboBoxInstrumentName.Text);
                            }

                            if (true == m_objDataSet.Tables[0].Columns.Contains("sDescription") && m_objDataSet.Tables[0].Rows[e.RowIndex]["sDescription"] != DBNull.Value)
                            {
                                m_strDescription = Convert.ToString(this.m_objDataSet.Tables[0].Rows[e.RowIndex]["sDescription"]);
                            }
                           
                            FormAndProcessRequest();
                        }

                    }
                }
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_CellContentDoubleClick()", Ex.Message, 3);
            }
        }
            #endregion " Cell Double Click "

    }
}
