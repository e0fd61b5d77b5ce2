/*
 * Requests index beta figures for the exchange chosen in the combo box and shows them in a grid.
 * The index's own row is moved to the bottom as a highlighted summary, and footnotes for that
 * exchange are written below the grid. Changing the combo selection calls FormAndProcessRequest,
 * which fills m_stRequestStructure and starts the base class's async process. ProcessFunctionAsync
 * then loads m_objDataSet and adds chart key columns under m_objDataSetLock, and
 * CallBackOnMainThread binds a reshaped copy to the grid. The context menu reads the hidden Key,
 * SymbolForChart and SeriesForChart columns to raise chart, quote, time-and-sales and market-watch
 * events.
 */
#region NameSpaces

using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;
using System.ComponentModel;
using System.Text;
using TickerPlant_BSE;
using TickerPlant_NSE;
using FennoRel;
using TickerPlant_Global;
using TickerPlant_Common;

#endregion

namespace TickerPlant_UI
{
    public partial class CFrmIndexBetaValues : frmUIBaseAsync
    {
        // Members of this window (as the other report windows declare them).
        private Size b_d;
        /// <summary>
        /// Location captured just before the window is detached from its MDI parent by the Float
        /// option; unchecking Float puts the window back here.
        /// </summary>
        private Point b_mlocation;

        // Members of this window (as the other report windows declare them).
        private CFrmUIVisualSettings m_objVisualSettings;
        /// <summary>
        /// Refresh timer whose tick re-runs FormAndProcessRequest once StartRefreshTimer has wired
        /// it; FormClosed stops it.
        /// </summary>
        private System.Windows.Forms.Timer m_objRefreshTimer = new System.Windows.Forms.Timer();
        /// <summary>
        /// Compared against each exchange name added to the combo box; a match makes
        /// FillExchangeComboBox select that name instead of the first item.
        /// </summary>
        private string m_strPreferredExchange = "";

        #region Variables

        #region Form Variable

        /// <summary>
        /// Container for designer components such as the context menu; Dispose releases it together
        /// with the form.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel m_PanelLabel;
        private System.Windows.Forms.TextBox m_TxtBoxLabel;
        private System.Windows.Forms.Panel m_PanelBody;
        private System.Windows.Forms.Panel m_PanelDataGrid;
        private System.Windows.Forms.DataGridView m_dgvGridView;
        private System.Windows.Forms.Panel m_PanelHeader;
        private System.Windows.Forms.Button m_btnZoomOut;
        private System.Windows.Forms.Button m_btnZoomIn;
        private FennoRel.CTickerPlantComboBox m_TPComboBoxExchange;
        private System.Windows.Forms.Label m_LabelExchange;
        private System.Windows.Forms.ContextMenuStrip m_ContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemPrintPreview;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemPint;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemVisualSettings;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemExportExcel;
        private ToolStripMenuItem m_ToolStripMenuItemSelectField;
        private ToolStripMenuItem m_ToolStripMenuItemSaveColumnProfile;
        private ToolStripMenuItem m_ToolStripMenuItemScrollBars;
        private ToolStripMenuItem m_ToolStripMenuItemScrollBarNone;
        private ToolStripMenuItem m_ToolStripMenuItemScrollBarHorizontal;
        private ToolStripMenuItem m_ToolStripMenuItemScrollBarVertical;
        private ToolStripMenuItem m_ToolStripMenuItemScrollBarBoth;
        private System.Windows.Forms.Panel m_PanelForm;
        private System.Windows.Forms.Panel m_PanelFootnotes;
        private System.Windows.Forms.RichTextBox m_RichTextBoxNSE;
        private System.Windows.Forms.RichTextBox m_RichTextBoxBSE;
        private System.Windows.Forms.Panel m_PanelContainer;
        private System.Windows.Forms.Splitter m_SplitterFootNotes;
        private ToolStripMenuItem m_ToolStripMenuItemExportToMarketWatch;
        private ToolStripMenuItem m_ToolStripMenuItemChart;
        private ToolStripMenuItem m_ToolStripMenuItemGetQuote;
        private ToolStripMenuItem m_ToolStripMenuItemTimeAndSales;
        /// <summary>
        /// Request built by FormAndProcessRequest and read later by ProcessFunctionAsync, so it
        /// must be assigned before the async process starts.
        /// </summary>
        private tagInfoFeedRequestStructure m_stRequestStructure;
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
        /// <summary>
        /// Whole-number font size set by the zoom buttons; while it is 0 (before any zoom),
        /// CellPainting falls back to the grid's own font size for the summary row.
        /// </summary>
        private int m_nCurrentFont;
        private ToolStripMenuItem m_ToolStripMenuItemManageObject;
        private ToolStripMenuItem m_ToolStripMenuItemCopyObject;
        private ToolStripMenuItem m_ToolStripMenuItemCutObject;
        private System.Drawing.Size l_ObjRestoreSize;
        private System.Drawing.Point l_objLocation;
        #endregion



        /// <summary>
        /// Window name passed to the error log by most handlers; a few handlers pass the literal
        /// class name instead.
        /// </summary>
        public string m_strFormName = "CFrmIndexBetaValues";

        /// <summary>
        /// Result of the last fetch; the background fetch replaces it by ref and CreateChartKey
        /// adds columns to it, while FillGridView only reads a copy of it.
        /// </summary>
        private DataSet m_objDataSet = new DataSet();
        /// <summary>
        /// Shared by ProcessFunctionAsync, CreateChartKey and CallBackOnMainThread so the
        /// background fetch and the UI read never touch m_objDataSet at the same time.
        /// </summary>
        private readonly object m_objDataSetLock = new object();
        /// <summary>
        /// Exchange name of the last request, recorded on the UI thread and read by CreateChartKey
        /// during the background fetch to pick segment 3 or 4.
        /// </summary>
        private string m_strRequestSegment = "";
        /// <summary>
        /// Appended to the export path when not empty; ProcessWebRequest resets it before each
        /// fetch.
        /// </summary>
        private string m_strLastUpdateTime = "";

        /// <summary>
        /// Text from the first cell of the second result table, added to the weightage column
        /// header; it keeps its old value when a result has no second table.
        /// </summary>
        private string m_strHeaderTextDate = "";
        /// <summary>
        /// Scratch list of distinct row keys for Export To MarketWatch, cleared before and after
        /// each export.
        /// </summary>
        private ArrayList m_objKeyArrayList = new ArrayList();
        /// <summary>
        /// Cleared each time CreateChartKey runs.
        /// </summary>
        private ArrayList m_objArrayKeyCollection = new ArrayList();
        /// <summary>
        /// Select Fields dialog; it is created per menu click and disposed after it closes.
        /// </summary>
        private CFrmUISelectFields m_objFrmUISelectFields;
        /// <summary>
        /// Chart message type passed with the chart event: 2 for index symbols, 1 otherwise; it
        /// keeps the last value when no cell is selected.
        /// </summary>
        private int m_nMsgType = 1;
        private string m_strViewType = "CompactChart";
        /// <summary>
        /// Used as the window Tag and caption; print headers and the Title toggle read it back
        /// through Tag.
        /// </summary>
        private string m_strTitle = "Markets - Index Beta";
        /// <summary>
        /// Footnote text stored by EnableFootNotes and handed to the printer as the footer.
        /// </summary>
        private string m_strFooterText = "";


        #endregion

        #region Constructor And Dispose

        /// <summary>
        /// Builds the controls, then applies the base class's default size and grid settings before
        /// any data is loaded.
        /// </summary>
        public CFrmIndexBetaValues()
        {

            InitializeComponent();
            // Overrides the designer client size with the width and height held by the base class.
            Size = new Size(m_nWidth, m_nHeight);

            SetGridProperties(m_dgvGridView, false);

            SetUIChartAndMarketWatchProperties(true, true, true, true);
            // Remembers the grid's top edge in the base class after layout; this field is not read
            // elsewhere in this class.
            m_nGridViewStartYLocation = m_dgvGridView.Location.Y;
          
            // Initial value of the size that the title toggle and context-menu opening restore.
            b_d = Size;
        }

        /// <summary>
        /// Designer pattern: managed components are disposed only on an explicit Dispose, then the
        /// base form cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Designer layout. The form holds m_PanelForm, which stacks the label panel on top of a
        /// container. The container holds the body (header bar above a filling grid), a bottom
        /// splitter and a footnote panel capped at 100 pixels high. Inside that panel, two
        /// read-only rich text boxes fill the same area, and EnableFootNotes shows one of them.
        /// KeyPreview lets the form's KeyDown see Escape and zoom keys before the grid does. The
        /// context menu built here is attached to the form only in SetAttributes.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CFrmIndexBetaValues));
            this.m_PanelLabel = new System.Windows.Forms.Panel();
            this.m_TxtBoxLabel = new System.Windows.Forms.TextBox();
            this.m_PanelBody = new System.Windows.Forms.Panel();
            this.m_PanelDataGrid = new System.Windows.Forms.Panel();
            this.m_dgvGridView = new System.Windows.Forms.DataGridView();
            this.m_PanelHeader = new System.Windows.Forms.Panel();
            this.m_btnZoomOut = new System.Windows.Forms.Button();
            this.m_btnZoomIn = new System.Windows.Forms.Button();
            this.m_TPComboBoxExchange = new FennoRel.CTickerPlantComboBox();
            this.m_LabelExchange = new System.Windows.Forms.Label();
            this.m_SplitterFootNotes = new System.Windows.Forms.Splitter();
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
            this.m_PanelForm = new System.Windows.Forms.Panel();
            this.m_PanelContainer = new System.Windows.Forms.Panel();
            this.m_PanelFootnotes = new System.Windows.Forms.Panel();
            this.m_RichTextBoxNSE = new System.Windows.Forms.RichTextBox();
            this.m_RichTextBoxBSE = new System.Windows.Forms.RichTextBox();
            this.m_PanelLabel.SuspendLayout();
            this.m_PanelBody.SuspendLayout();
            this.m_PanelDataGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridView)).BeginInit();
            this.m_PanelHeader.SuspendLayout();
            this.m_ContextMenuStrip.SuspendLayout();
            this.m_PanelForm.SuspendLayout();
            this.m_PanelContainer.SuspendLayout();
            this.m_PanelFootnotes.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_PanelLabel
            // 
            this.m_PanelLabel.Controls.Add(this.m_TxtBoxLabel);
            this.m_PanelLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_PanelLabel.Location = new System.Drawing.Point(0, 0);
            this.m_PanelLabel.Name = "m_PanelLabel";
            this.m_PanelLabel.Size = new System.Drawing.Size(681, 23);
            this.m_PanelLabel.TabIndex = 19;
            this.m_PanelLabel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_PanelLabel_MouseUp);
            // 
            // m_TxtBoxLabel
            // 
            this.m_TxtBoxLabel.BackColor = System.Drawing.SystemColors.Highlight;
            this.m_TxtBoxLabel.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.m_TxtBoxLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TxtBoxLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_TxtBoxLabel.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.m_TxtBoxLabel.Location = new System.Drawing.Point(0, 0);
            this.m_TxtBoxLabel.Name = "m_TxtBoxLabel";
            this.m_TxtBoxLabel.Size = new System.Drawing.Size(681, 21);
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
            this.m_PanelBody.Location = new System.Drawing.Point(0, 0);
            this.m_PanelBody.Name = "m_PanelBody";
            this.m_PanelBody.Size = new System.Drawing.Size(681, 199);
            this.m_PanelBody.TabIndex = 20;
            // 
            // m_PanelDataGrid
            // 
            this.m_PanelDataGrid.Controls.Add(this.m_dgvGridView);
            this.m_PanelDataGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_PanelDataGrid.Location = new System.Drawing.Point(0, 33);
            this.m_PanelDataGrid.Name = "m_PanelDataGrid";
            this.m_PanelDataGrid.Size = new System.Drawing.Size(681, 166);
            this.m_PanelDataGrid.TabIndex = 17;
            this.m_PanelDataGrid.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_PanelDataGrid_MouseUp);
            // 
            // m_dgvGridView
            // 
            this.m_dgvGridView.AllowDrop = true;
            this.m_dgvGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dgvGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dgvGridView.EnableHeadersVisualStyles = false;
            this.m_dgvGridView.Location = new System.Drawing.Point(0, 0);
            this.m_dgvGridView.Name = "m_dgvGridView";
            this.m_dgvGridView.Size = new System.Drawing.Size(681, 166);
            this.m_dgvGridView.TabIndex = 7;
            this.m_dgvGridView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_dgvGridView_MouseDown);
            this.m_dgvGridView.MouseMove += new System.Windows.Forms.MouseEventHandler(this.m_dgvGridView_MouseMove);
            this.m_dgvGridView.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.m_dgvGridView_CellPainting);
            this.m_dgvGridView.ColumnDisplayIndexChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.m_dgvGridView_ColumnDisplayIndexChanged);
            this.m_dgvGridView.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_dgvGridView_MouseUp);
            this.m_dgvGridView.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.m_dgvGridView_ColumnWidthChanged);
            // 
            // m_PanelHeader
            // 
            this.m_PanelHeader.Controls.Add(this.m_btnZoomOut);
            this.m_PanelHeader.Controls.Add(this.m_btnZoomIn);
            this.m_PanelHeader.Controls.Add(this.m_TPComboBoxExchange);
            this.m_PanelHeader.Controls.Add(this.m_LabelExchange);
            this.m_PanelHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_PanelHeader.Location = new System.Drawing.Point(0, 0);
            this.m_PanelHeader.Name = "m_PanelHeader";
            this.m_PanelHeader.Size = new System.Drawing.Size(681, 33);
            this.m_PanelHeader.TabIndex = 2;
            this.m_PanelHeader.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_PanelHeader_MouseUp);
            // 
            // m_btnZoomOut
            // 
            this.m_btnZoomOut.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_btnZoomOut.Location = new System.Drawing.Point(32, 4);
            this.m_btnZoomOut.Name = "m_btnZoomOut";
            this.m_btnZoomOut.Size = new System.Drawing.Size(30, 24);
            this.m_btnZoomOut.TabIndex = 25;
            this.m_btnZoomOut.Text = "A-";
            this.m_btnZoomOut.UseVisualStyleBackColor = true;
            this.m_btnZoomOut.Click += new System.EventHandler(this.m_btnZoomOut_Click);
            // 
            // m_btnZoomIn
            // 
            this.m_btnZoomIn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_btnZoomIn.Location = new System.Drawing.Point(3, 4);
            this.m_btnZoomIn.Name = "m_btnZoomIn";
            this.m_btnZoomIn.Size = new System.Drawing.Size(30, 24);
            this.m_btnZoomIn.TabIndex = 24;
            this.m_btnZoomIn.Text = "A+";
            this.m_btnZoomIn.UseVisualStyleBackColor = true;
            this.m_btnZoomIn.Click += new System.EventHandler(this.m_btnZoomIn_Click);
            // 
            // m_TPComboBoxExchange
            // 
            this.m_TPComboBoxExchange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_TPComboBoxExchange.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPComboBoxExchange.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_TPComboBoxExchange.FormattingEnabled = true;
            this.m_TPComboBoxExchange.Location = new System.Drawing.Point(127, 6);
            this.m_TPComboBoxExchange.Name = "m_TPComboBoxExchange";
            this.m_TPComboBoxExchange.Size = new System.Drawing.Size(62, 21);
            this.m_TPComboBoxExchange.TabIndex = 1;
            this.m_TPComboBoxExchange.SelectedIndexChanged += new System.EventHandler(this.m_TPComboBoxExchange_SelectedIndexChanged);
            // 
            // m_LabelExchange
            // 
            this.m_LabelExchange.AutoSize = true;
            this.m_LabelExchange.Location = new System.Drawing.Point(69, 10);
            this.m_LabelExchange.Name = "m_LabelExchange";
            this.m_LabelExchange.Size = new System.Drawing.Size(55, 13);
            this.m_LabelExchange.TabIndex = 0;
            this.m_LabelExchange.Text = TERMINAL_COLUMN_TOOL_TIP_EXCHANGE;
            // 
            // m_SplitterFootNotes
            // 
            this.m_SplitterFootNotes.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.m_SplitterFootNotes.Location = new System.Drawing.Point(0, 196);
            this.m_SplitterFootNotes.Name = "m_SplitterFootNotes";
            this.m_SplitterFootNotes.Size = new System.Drawing.Size(681, 3);
            this.m_SplitterFootNotes.TabIndex = 8;
            this.m_SplitterFootNotes.TabStop = false;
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
            this.m_ContextMenuStrip.Size = new System.Drawing.Size(201, 334);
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
            this.m_ToolStripMenuItemSaveColumnProfile.Click += new System.EventHandler(this.m_MenuItemSaveColumnProfile_Click);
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
            this.m_ToolStripMenuItemTitle.Text = TERMINAL_COLUMN_DISPLAY_NAME_TITLE;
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
            this.m_ToolStripMenuItemExportExcel.Click += new System.EventHandler(this.m_ToolStripMenuItemExportToExcel_Click);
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
            this.m_ToolStripMenuItemExportToMarketWatch.Size = new System.Drawing.Size(200, 22);
            this.m_ToolStripMenuItemExportToMarketWatch.Text = "Export To MarketWatch";
            this.m_ToolStripMenuItemExportToMarketWatch.Click += new System.EventHandler(this.m_ToolStripMenuItemExportToMarketWatch_Click);
            // 
            // m_ToolStripMenuItemGetQuote
            // 
            this.m_ToolStripMenuItemGetQuote.Name = "m_ToolStripMenuItemGetQuote";
            this.m_ToolStripMenuItemGetQuote.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.Shift) | System.Windows.Forms.Keys.H)));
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
            this.m_ToolStripMenuItemMaximize.Size = new System.Drawing.Size(152, 22);
            this.m_ToolStripMenuItemMaximize.Text = "Maximize";
            this.m_ToolStripMenuItemMaximize.Click += new System.EventHandler(this.m_ToolStripMenuItemMaximize_Click);
            // 
            // m_ToolStripMenuItemRestore
            // 
            this.m_ToolStripMenuItemRestore.Name = "m_ToolStripMenuItemRestore";
            this.m_ToolStripMenuItemRestore.Size = new System.Drawing.Size(152, 22);
            this.m_ToolStripMenuItemRestore.Text = "Restore";
            this.m_ToolStripMenuItemRestore.Click += new System.EventHandler(this.m_ToolStripMenuItemRestore_Click);
            // 
            // m_ToolStripMenuItemMinimize
            // 
            this.m_ToolStripMenuItemMinimize.Name = "m_ToolStripMenuItemMinimize";
            this.m_ToolStripMenuItemMinimize.Size = new System.Drawing.Size(152, 22);
            this.m_ToolStripMenuItemMinimize.Text = "Minimize";
            this.m_ToolStripMenuItemMinimize.Click += new System.EventHandler(this.m_ToolStripMenuItemMinimize_Click);
            // 
            // m_ToolStripMenuItemClose
            // 
            this.m_ToolStripMenuItemClose.Name = "m_ToolStripMenuItemClose";
            this.m_ToolStripMenuItemClose.Size = new System.Drawing.Size(152, 22);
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
            this.m_ToolStripMenuItemCopyObject.Click += new System.EventHandler(this.m_ToolStripMenuItemCopyObject_Click);
            // 
            // m_ToolStripMenuItemCutObject
            // 
            this.m_ToolStripMenuItemCutObject.Name = "m_ToolStripMenuItemCutObject";
            this.m_ToolStripMenuItemCutObject.Size = new System.Drawing.Size(145, 22);
            this.m_ToolStripMenuItemCutObject.Text = "Cut Object";
            this.m_ToolStripMenuItemCutObject.Click += new System.EventHandler(this.m_ToolStripMenuItemCutObject_Click);
            // 
            // m_PanelForm
            // 
            this.m_PanelForm.Controls.Add(this.m_PanelContainer);
            this.m_PanelForm.Controls.Add(this.m_PanelLabel);
            this.m_PanelForm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_PanelForm.Location = new System.Drawing.Point(0, 0);
            this.m_PanelForm.Name = "m_PanelForm";
            this.m_PanelForm.Size = new System.Drawing.Size(681, 242);
            this.m_PanelForm.TabIndex = 8;
            // 
            // m_PanelContainer
            // 
            this.m_PanelContainer.Controls.Add(this.m_SplitterFootNotes);
            this.m_PanelContainer.Controls.Add(this.m_PanelBody);
            this.m_PanelContainer.Controls.Add(this.m_PanelFootnotes);
            this.m_PanelContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_PanelContainer.Location = new System.Drawing.Point(0, 23);
            this.m_PanelContainer.Name = "m_PanelContainer";
            this.m_PanelContainer.Size = new System.Drawing.Size(681, 219);
            this.m_PanelContainer.TabIndex = 21;
            // 
            // m_PanelFootnotes
            // 
            this.m_PanelFootnotes.Controls.Add(this.m_RichTextBoxNSE);
            this.m_PanelFootnotes.Controls.Add(this.m_RichTextBoxBSE);
            this.m_PanelFootnotes.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.m_PanelFootnotes.Location = new System.Drawing.Point(0, 199);
            this.m_PanelFootnotes.MaximumSize = new System.Drawing.Size(0, 100);
            this.m_PanelFootnotes.Name = "m_PanelFootnotes";
            this.m_PanelFootnotes.Size = new System.Drawing.Size(681, 20);
            this.m_PanelFootnotes.TabIndex = 9;
            // 
            // m_RichTextBoxNSE
            // 
            this.m_RichTextBoxNSE.BackColor = System.Drawing.SystemColors.ControlText;
            this.m_RichTextBoxNSE.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_RichTextBoxNSE.ForeColor = System.Drawing.Color.White;
            this.m_RichTextBoxNSE.Location = new System.Drawing.Point(0, 0);
            this.m_RichTextBoxNSE.Name = "m_RichTextBoxNSE";
            this.m_RichTextBoxNSE.ReadOnly = true;
            this.m_RichTextBoxNSE.Size = new System.Drawing.Size(681, 20);
            this.m_RichTextBoxNSE.TabIndex = 1;
            this.m_RichTextBoxNSE.TabStop = false;
            this.m_RichTextBoxNSE.Text = "";
            // 
            // m_RichTextBoxBSE
            // 
            this.m_RichTextBoxBSE.BackColor = System.Drawing.SystemColors.ControlText;
            this.m_RichTextBoxBSE.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_RichTextBoxBSE.ForeColor = System.Drawing.Color.White;
            this.m_RichTextBoxBSE.Location = new System.Drawing.Point(0, 0);
            this.m_RichTextBoxBSE.Name = "m_RichTextBoxBSE";
            this.m_RichTextBoxBSE.ReadOnly = true;
            this.m_RichTextBoxBSE.Size = new System.Drawing.Size(681, 20);
            this.m_RichTextBoxBSE.TabIndex = 0;
            this.m_RichTextBoxBSE.TabStop = false;
            this.m_RichTextBoxBSE.Text = "";
            // 
            // CFrmIndexBetaValues
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(681, 242);
            this.Controls.Add(this.m_PanelForm);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "CFrmIndexBetaValues";
            this.Text = "Markets - Index Beta";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.CFrmIndexBetaValues_FormClosed);
            this.Load += new System.EventHandler(this.CFrmIndexBetaValues_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CFrmIndexBetaValues_KeyDown);
            this.m_PanelLabel.ResumeLayout(false);
            this.m_PanelLabel.PerformLayout();
            this.m_PanelBody.ResumeLayout(false);
            this.m_PanelDataGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridView)).EndInit();
            this.m_PanelHeader.ResumeLayout(false);
            this.m_PanelHeader.PerformLayout();
            this.m_ContextMenuStrip.ResumeLayout(false);
            this.m_PanelForm.ResumeLayout(false);
            this.m_PanelContainer.ResumeLayout(false);
            this.m_PanelFootnotes.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion



        #region Methods

        /// <summary>
        /// Applies the saved layout on a fresh, non-workspace load. It sets the title and column
        /// profile and fills the exchange combo, which starts the first request. It then syncs the
        /// menu check marks with the base flags and applies visual settings, scroll bars and the
        /// label. Any exception is logged and the remaining steps are skipped.
        /// </summary>
        public void SetAttributes()
        {
            try
            {
                // Tag holds the title that printing and the Title toggle read back.
                this.Tag = m_strTitle;

                // The profile is read from stored settings only when no profile was handed in, so
                // a profile already set on the base class is kept.
                if (m_objColumnInfo == null)
                {
                    m_objColumnInfo = new CUIColumnInfo();
                    ReadWebUISettings(Name, ref m_objColumnInfo);
                }

                // Rebuilds grid columns from the profile before data arrives, so the binding later
                // finds columns by DataPropertyName.
                UpdateColumnProfileInGridView(m_objColumnInfo);
                // These three helper columns are added by CreateChartKey for menu actions and are
                // hidden whenever they are part of the profile.
                if (m_dgvGridView.Columns.Contains("Key")) m_dgvGridView.Columns["Key"].Visible = false;
                if (m_dgvGridView.Columns.Contains("SymbolForChart")) m_dgvGridView.Columns["SymbolForChart"].Visible = false;
                if (m_dgvGridView.Columns.Contains("SeriesForChart")) m_dgvGridView.Columns["SeriesForChart"].Visible = false;

                ContextMenuStrip = m_ContextMenuStrip;

                // Setting the combo's Text or SelectedIndex raises SelectedIndexChanged, so this
                // call also sends the first data request.
                FillExchangeComboBox();

                // Assigning Checked raises each item's CheckedChanged handler, so restoring a true
                // float flag here also detaches and floats the window.
                m_ToolStripMenuItemHeader.Checked = m_bIsHeaderVisible;
                m_ToolStripMenuItemTitle.Checked = m_bIsTitileVisible;
                m_ToolStripMenuItemFloat.Checked = m_bIsFloatWindow;

                // When visual settings already exist, the workspace copy is applied; otherwise
                // they are read by window name and stored as the workspace copy for later zoom and
                // label-colour use.
                if (VisualSettings != null)
                {
                    CVisualSettingStructure l_objVisualSetting = m_objVisualSettingWorkSpace;
                    SetVisualSetting(l_objVisualSetting);
                }
                else
                {
                    m_objVisualSetting = new CVisualSettingStructure();
                    ReadWebVisualSettings(Name, ref m_objVisualSetting);
                    m_objVisualSettingWorkSpace = m_objVisualSetting;
                    SetVisualSetting(m_objVisualSetting);

                }
                // Reapplies the scroll-bar mode held by the base so the grid and the radio-style
                // menu ticks agree.
                SetScrollBars(ScrollBars);


                // Restores the user's heading text; the TextChanged handler writes it straight
                // back into m_strLabel.
                m_TxtBoxLabel.Text = m_strLabel;
                m_ToolStripMenuItemLabel.Checked = m_bIsLabelVisible;

            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmIndexBetaValues", "SetAttributes()", ex.Message, 1);
            }
        }

        /// <summary>
        /// Sets the grid's scroll bars and the base ScrollBars value, then ticks only the matching
        /// submenu item. All four items are cleared first so exactly one stays checked for the four
        /// enum values.
        /// </summary>
        private void SetScrollBars(ScrollBars f_objScrollBar)
        {
            m_dgvGridView.ScrollBars = f_objScrollBar;

            foreach (ToolStripMenuItem objToolStripMenuItem in m_ToolStripMenuItemScrollBars.DropDownItems)
            {
                objToolStripMenuItem.Checked = false;
            }

            // Keeps the base property in step so the chosen mode is available to whatever saves
            // the window state.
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

        private void m_ToolStripMenuItemScrollBars_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Each scroll-bar submenu item routes through SetScrollBars so the tick marks stay
        /// consistent.
        /// </summary>
        private void m_ToolStripMenuItemScrollBarNone_Click(object sender, EventArgs e)
        {
            SetScrollBars(ScrollBars.None);
        }

        private void m_ToolStripMenuItemScrollBarHorizontal_Click(object sender, EventArgs e)
        {
            SetScrollBars(ScrollBars.Horizontal);
        }

        private void m_ToolStripMenuItemScrollBarVertical_Click(object sender, EventArgs e)
        {
            SetScrollBars(ScrollBars.Vertical);
        }

        private void m_ToolStripMenuItemScrollBarBoth_Click(object sender, EventArgs e)
        {
            SetScrollBars(ScrollBars.Both);
        }

        /// <summary>
        /// On a normal open this applies SetAttributes. When the window is being restored from a
        /// workspace, SetAttributes is skipped and a maximised window gets its restore size and
        /// location set to the defaults.
        /// </summary>
        private void CFrmIndexBetaValues_Load(object sender, EventArgs e)
        {
            try
            {
                // Captures the size after the designer and constructor sizing, for the title
                // toggle and menu opening to restore.
                b_d = Size;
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
                // Clears the workspace flag so later restores see an ordinary window.
                CheckWorkSpaceLoad = false;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmIndexBetaValues", "CFrmIndexBetaValues_Load()", ex.Message, 1);
            }
        }

        /// <summary>
        /// Escape closes the window. Ctrl with either plus key (main keyboard or keypad) zooms in,
        /// and Ctrl with either minus key zooms out, reusing the button handlers.
        /// </summary>
        private void CFrmIndexBetaValues_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Escape)
                {
                    Close();
                    // Returns at once so no zoom check runs on a window that is closing.
                    return;
                }

                if ((e.Control && e.KeyCode == Keys.Oemplus) || (e.Control && e.KeyCode == Keys.Add))
                {
                    m_btnZoomIn_Click(sender, e);
                }
                else if ((e.Control && e.KeyCode == Keys.OemMinus) || (e.Control && e.KeyCode == Keys.Subtract))
                {
                    m_btnZoomOut_Click(sender, e);
                }

            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmIndexBetaValues", "CFrmIndexBetaValues_KeyDown()", ex.Message, 1);
            }

        }

        /// <summary>
        /// Fixed identifier for this window type, the same text as m_strFormName.
        /// </summary>
        public string GetWindowName()
        {
            return "CFrmIndexBetaValues";

        }

        #region VisualSetting


        /// <summary>
        /// Opens the visual settings dialog modally, seeded with the grid's current look. The
        /// dialog's apply event calls m_objVisualSettings_SetNewVisualSettings, which also closes
        /// it; the dialog is disposed once ShowDialog returns.
        /// </summary>
        private void m_ToolStripMenuItemVisualSettings_Click(object sender, EventArgs e)
        {
            if (m_dgvGridView != null)
            {
                // Stored in a field, not a local, because the apply callback closes the dialog
                // through this field.
                m_objVisualSettings = new CFrmUIVisualSettings();
                m_objVisualSettings.Owner = this;
                // FillSettingStructure snapshots the live grid and label, so the dialog starts
                // from what is on screen, zoom included.
                m_objVisualSettings.SetVisualSettings(FillSettingStructure());
                m_objVisualSettings.IntializeNewVisualSettings += new CFrmUIVisualSettings.ApplyNewVisualSettings(m_objVisualSettings_SetNewVisualSettings);
                m_objVisualSettings.TopMost = true;
                m_objVisualSettings.ShowDialog();
                m_objVisualSettings.Dispose();
            }
        }

        /// <summary>
        /// Applies stored settings at load. Empty label colours fall back to the market-watch
        /// defaults, a missing label font or a size of 0 falls back to bold 12-point Tahoma, and
        /// header colours change only when a value is given. The label panel then matches the text
        /// box height.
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


                // Only the grid's base Font is set here, so cell and header styles that were given
                // their own font earlier keep it.
                Font m_Font = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                m_dgvGridView.Font = m_Font;


                // Title Figures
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

                // A null name or a size of 0 cannot build the stored font, so a fixed title font
                // is used instead.
                if (f_objVisualSettings.m_strLblFontName == null || f_objVisualSettings.m_nLblFontSize == 0)
                {
                    Font m_objTitleFont = new Font("Tahoma", 12f, FontStyle.Bold);
                    m_TxtBoxLabel.Font = m_objTitleFont;
                }
                else
                {
                    Font m_objTitleFont = new Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);
                    m_TxtBoxLabel.Font = m_objTitleFont;
                }
                // An empty header colour leaves the designer header style in place, since
                // EnableHeadersVisualStyles is off and the grid paints its own header style.
                if (!f_objVisualSettings.m_objColumnBackColor.IsEmpty)
                {
                    m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
                }

                if (!f_objVisualSettings.m_objColumnForeColor.IsEmpty)
                {
                    m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;
                }
                // The text box height follows its font, so the panel is resized to avoid clipping
                // or leaving a gap after a font change.
                m_PanelLabel.Height = m_TxtBoxLabel.Height;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "SetVisualSetting()", ex.Message, 3);
            }
        }

        /// <summary>
        /// Snapshot of the current grid and label appearance for the dialog. The size comes from
        /// DefaultCellStyle, which the zoom buttons change, while the name and style come from the
        /// grid's base font.
        /// </summary>
        private CVisualSettingStructure FillSettingStructure()
        {
            return new CVisualSettingStructure()
            {
                m_stColorEvenColor = m_dgvGridView.RowsDefaultCellStyle.BackColor,

                m_stColorOddColor = m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor,
                m_stColorForeColor = m_dgvGridView.RowsDefaultCellStyle.ForeColor,
                m_strFontName = m_dgvGridView.Font.Name,
                m_nFontSize = m_dgvGridView.DefaultCellStyle.Font.Size,
                m_nFontStyle = m_dgvGridView.Font.Style,
                m_DataGridViewCellBorderStyleGridLines = m_dgvGridView.CellBorderStyle,
                m_stGridColor = m_dgvGridView.GridColor,
                m_objColumnForeColor = m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor,
                m_objColumnBackColor = m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor,
                m_stLblBackColor = m_TxtBoxLabel.BackColor,
                m_stLblForeColor = m_TxtBoxLabel.ForeColor,
                m_strLblFontName = m_TxtBoxLabel.Font.Name,
                m_nLblFontSize = m_TxtBoxLabel.Font.Size,
                m_nLblFontStyle = m_TxtBoxLabel.Font.Style

            };

        }

        /// <summary>
        /// Applies settings chosen in the dialog, without the fallbacks SetVisualSetting uses, and
        /// also sets the cell and header fonts so any earlier zoom is replaced. It records the
        /// settings as the workspace copy, closes the dialog, and writes them to XML when asked to
        /// save. A failure is logged and leaves the dialog open.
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

                // Body Figures
                m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
                m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;
                // The same font is applied to the base font, the cells and the headers so all
                // three agree after the change.
                Font m_Font = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                m_dgvGridView.Font = m_Font;
                m_dgvGridView.DefaultCellStyle.Font = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);

                // Title Figures
                m_TxtBoxLabel.BackColor = f_objVisualSettings.m_stLblBackColor;
                m_TxtBoxLabel.ForeColor = f_objVisualSettings.m_stLblForeColor;
                m_TxtBoxLabel.Font = new Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);
                m_PanelLabel.Height = m_TxtBoxLabel.Height;
                // The workspace copy is what LostFocus uses to restore the label colours and what
                // the zoom buttons update.
                m_objVisualSettingWorkSpace = f_objVisualSettings;

                // Closing from inside the callback ends the modal ShowDialog in
                // m_ToolStripMenuItemVisualSettings_Click, which then disposes the dialog.
                m_objVisualSettings.Close();

                // Without save, the change lasts only for this window's session through the
                // workspace copy.
                if (f_bSave)
                {
                    WriteXMLVisualSettings(Name, f_objVisualSettings);
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_objVisualSettings_SetNewVisualSettings()", ex.Message, 3);
            }
        }
        #endregion

        #region Column Profile

        /// <summary>
        /// Replaces every grid column with the first m_nNoOfSelectedColumns entries of the profile.
        /// Each column is named and bound by the ASCII name bytes, shown with the display-name
        /// bytes, and given the stored width and alignment. Failures are logged, which can leave
        /// only some columns added.
        /// </summary>
        private void UpdateColumnProfileInGridView(CUIColumnInfo f_objColumnInfo)
        {
            try
            {
                m_dgvGridView.Columns.Clear();
                // With auto-generation off, only profile columns appear when a data table is
                // bound, so data columns outside the profile, including the helper key columns,
                // stay hidden.
                m_dgvGridView.AutoGenerateColumns = false;
                // Example: with three selected columns, entries 0, 1 and 2 become grid columns in
                // that order, so column index count matches profile entry count.
                for (int count = 0; count < f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; count++)
                {
                    m_dgvGridView.Columns.Add(Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[count].m_btName), Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[count].m_btDisplayName));
                    // Binding by the same name ties each column to the data-table column of that
                    // name; a name missing from the result shows an empty column.
                    m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[count].m_btName)].DataPropertyName = System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[count].m_btName);
                    m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[count].m_btName)].Width = f_objColumnInfo.m_objColumnAttr[count].m_nWidth;
                    m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[count].m_btName)].DefaultCellStyle.Alignment = f_objColumnInfo.m_objColumnAttr[count].m_Alignment;
                    m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[count].m_btName)].HeaderCell.Style.Alignment = f_objColumnInfo.m_objColumnAttr[count].m_Alignment;

                  
                    // Sorting is switched off per column when the base disallows it; indexing by
                    // count works because the columns were added in profile order.
                    if (!m_bIsSortingAllowed)
                        m_dgvGridView.Columns[count].SortMode = DataGridViewColumnSortMode.NotSortable;

                }

            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "UpdateColumnProfileInGridView()", ex.Message, 3);
            }

        }

        /// <summary>
        /// Captures the grid's current layout as the working profile and loads the default profile
        /// for this window. It opens the field picker with both profiles; applying it rebuilds the
        /// columns.
        /// </summary>
        private void m_MenuItemSelectFields_Click(object sender, EventArgs e)
        {

            CUIColumnInfo m_objColumnInfoNew = new CUIColumnInfo();
            // Reading from the grid first keeps any reordering or resizing done since the last
            // save.
            FillColumnProfile(m_dgvGridView, ref m_objColumnInfoNew);
            m_objColumnInfo = m_objColumnInfoNew;
            CUIColumnInfo m_objPreColumnInfo = new CUIColumnInfo();
            ReturnDefaultProfile(ref m_objPreColumnInfo, Name);
            m_objFrmUISelectFields = new CFrmUISelectFields(m_objPreColumnInfo, m_objColumnInfo);
            m_objFrmUISelectFields.m_eventApplySelectFields += new CFrmUISelectFields.m_objApplySelectFields(m_objFrmUISelectFields_m_eventApplySelectFields);
            m_objFrmUISelectFields.TopMost = true;
            m_objFrmUISelectFields.ShowDialog();
            m_objFrmUISelectFields.Dispose();
        }

        /// <summary>
        /// Saves the grid's current columns as this window's profile; the designer keeps this menu
        /// item hidden.
        /// </summary>
        private void m_MenuItemSaveColumnProfile_Click(object sender, EventArgs e)
        {
            CUIColumnInfo m_objColumnInfoNew = new CUIColumnInfo();
            FillColumnProfile(m_dgvGridView, ref m_objColumnInfoNew);
            m_objColumnInfo = m_objColumnInfoNew;
            WriteXmlUISettings(Name, m_objColumnInfo);

            CTopMostMessageBox.Show(SOLVELIA_COLUMN_PROFILE_SAVE, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Rebuilds the columns from the picked profile and rebinds the last fetched data, so the
        /// change shows without a new request.
        /// </summary>
        private void m_objFrmUISelectFields_m_eventApplySelectFields(CUIColumnInfo f_objColumnInfo)
        {
            try
            {
                m_objColumnInfo = f_objColumnInfo;
                UpdateColumnProfileInGridView(m_objColumnInfo);
                FillGridView();

            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_objFrmUISelectFields_m_eventApplySelectFields()", ex.Message, 3);
            }
        }

        #endregion

        #region Export To Excel, Print, Print Preview

        /// <summary>
        /// Exports the grid to a spreadsheet, first setting the shared export title to the footnote
        /// key for the selected exchange. The breadcrumb path ends with the exchange name, plus the
        /// last update time when one was recorded.
        /// </summary>
        private void m_ToolStripMenuItemExportToExcel_Click(object sender, EventArgs e)
        {
            if (m_TPComboBoxExchange.Text == "BSE")
            {
                frmUIBase.m_strExportToExcelTitle = "BSEFootNotes";
            }
            else if (m_TPComboBoxExchange.Text == "NSE")
            {
                frmUIBase.m_strExportToExcelTitle = "NSEFootNotes";
            }

            // Example: with "BSE" selected and no update time, the path is "Markets >>Indices
            // >>Index Beta >>BSE".
            string m_strPath = "Markets >>Indices >>Index Beta >>" + m_TPComboBoxExchange.Text;
            if (m_strLastUpdateTime != "")
                OpenExcelForCsvvString(m_dgvGridView, this, m_strTitle, m_strPath + " >>" + m_strLastUpdateTime, m_RichTextBoxNSE.Text);
            else
                OpenExcelForCsvvString(m_dgvGridView, this, m_strTitle, m_strPath, m_RichTextBoxNSE.Text);
        }

        /// <summary>
        /// Repaints before preview so the grid is up to date. The footer starts with the title and
        /// exchange, followed by the stored footnotes.
        /// </summary>
        private void m_ToolStripMenuItemPrintPreview_Click(object sender, EventArgs e)
        {
            Refresh();
            // SelectedItem is null when no exchange was listed, so it is converted to an empty string.
            string m_strDisplayFooterText = Tag.ToString() + " >> " + Convert.ToString(m_TPComboBoxExchange.SelectedItem) + "\n";
            SetPrinterParameters(m_dgvGridView, Tag.ToString(), m_strDisplayFooterText, m_strFooterText);
            PrintPreview();
        }

        /// <summary>
        /// Same print parameters as the preview path, sent straight to the printer.
        /// </summary>
        private void m_ToolStripMenuItemPint_Click(object sender, EventArgs e)
        {
            string m_strDisplayFooterText = Tag.ToString() + " >> " + Convert.ToString(m_TPComboBoxExchange.SelectedItem) + "\n";
            SetPrinterParameters(m_dgvGridView, Tag.ToString(), m_strDisplayFooterText, m_strFooterText);
            Print();
        }

        #endregion

        #region Timer
        /// <summary>
        /// Attaches the tick handler and starts polling at the interval given by the frequency
        /// constant, converted to milliseconds as an int.
        /// </summary>
        private void StartRefreshTimer()
        {
            m_objRefreshTimer.Tick += new EventHandler(m_objRefreshTimer_Tick);
            m_objRefreshTimer.Interval = Convert.ToInt32(LORVADEX_REFRESH_TIMER_FREQUENCY);
            m_objRefreshTimer.Start();
        }

        /// <summary>
        /// Each tick re-sends the request for the exchange currently in the combo; errors are
        /// logged so the timer keeps running.
        /// </summary>
        private void m_objRefreshTimer_Tick(object sender, System.EventArgs e)
        {
            try
            {
                FormAndProcessRequest();

            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_objRefreshTimer_Tick()", ex.Message, 3);
            }
        }

        #endregion


        #endregion



        #region Functions

        #region Fill and Filter Criteria




        /// <summary>
        /// Lists the exchanges the user is allowed to see, with segment 4 before segment 3, then
        /// selects one. A non-empty base ExchangeName wins; otherwise the first item is chosen
        /// unless the preferred name matched. Returns -1 when nothing could be listed or on error,
        /// and 0 otherwise.
        /// </summary>
        private short FillExchangeComboBox()
        {
            try
            {
                // Holds the matched segment id (4 or 3), not a list position; it is only tested
                // against -1.
                short m_nPerferedIndex = -1;
                string m_strSegmentName = "";

                // Each segment is added only when the privilege check returns 1 for it.
                if (CUIFunctions.IsUserPrivilegesAllowed(4, 1) == 1)
                {
                    m_strSegmentName = CCommonFunctions.GetStringForSegment(4);
                    m_TPComboBoxExchange.Items.Add(m_strSegmentName);
                    if (m_strSegmentName.CompareTo(m_strPreferredExchange) == 0)
                        m_nPerferedIndex = 4;
                }
                if (CUIFunctions.IsUserPrivilegesAllowed(3, 1) == 1)
                {
                    m_strSegmentName = CCommonFunctions.GetStringForSegment(3);
                    m_TPComboBoxExchange.Items.Add(m_strSegmentName);
                    if (m_strSegmentName.CompareTo(m_strPreferredExchange) == 0)
                        m_nPerferedIndex = 3;
                }

                // With no permitted exchange, no selection is made and so no request is ever sent.
                if (m_TPComboBoxExchange.Items.Count <= 0)
                    return -1;

                // Setting Text to a name missing from a drop-down list leaves the selection
                // unchanged, so no request is raised in that case.
                if ((ExchangeName != "") && (ExchangeName != null))
                    m_TPComboBoxExchange.Text = ExchangeName;
                else if (m_nPerferedIndex == -1)
                    m_TPComboBoxExchange.SelectedIndex = 0;
                else if (m_strPreferredExchange.CompareTo("") == 0)
                    m_TPComboBoxExchange.SelectedIndex = 0;
                else
                    m_TPComboBoxExchange.Text = m_strPreferredExchange;

                // Example: both segments allowed and no saved or preferred exchange; items are
                // [segment 4, segment 3], index 0 is chosen and SelectedIndexChanged requests
                // segment 4.
                return 0;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "FillExchangeComboBox()", ex.Message, 3);
                return -1;
            }
        }

        #endregion



        #region Form and Process Request

        /// <summary>
        /// Builds the index-beta request for the exchange text in the combo and hands it to
        /// ProcessWebRequest. The user id and key are left null, and the instrument type is 1 for
        /// segments 3 and 4.
        /// </summary>
        public void FormAndProcessRequest()
        {
            try
            {
                string m_strSegmentName;
                int m_nSegmentId;

                m_strSegmentName = m_TPComboBoxExchange.Text;
                // Recorded here so CreateChartKey, running later on the fetch thread, keys rows by
                // the exchange that was requested even if the combo has changed since.
                m_strRequestSegment = m_strSegmentName;
                m_nSegmentId = CUIFunctions.GetSegmentIdForString(m_strSegmentName);

                // A fresh structure per request means no field from an earlier request carries
                // over.
                m_stRequestStructure = new tagInfoFeedRequestStructure();
                m_stRequestStructure.l_btUserId = null;
                m_stRequestStructure.l_btUserKey = null;
                m_stRequestStructure.l_nMsgCode = Convert.ToInt16(WebServiceConstant.MsgCode.TERMINAL_INDEX_BETA);
                m_stRequestStructure.l_nSegmentId = m_nSegmentId;
                // Both known segments use instrument type 1; any other id leaves the type at its
                // default value.
                if (m_stRequestStructure.l_nSegmentId == 3)
                {
                    m_stRequestStructure.l_nInstrumentType = 1;
                }
                else if (m_stRequestStructure.l_nSegmentId == 4)
                {
                    m_stRequestStructure.l_nInstrumentType = 1;
                }
                // ProcessWebRequest ignores its parameters and relies on m_stRequestStructure,
                // which is why the field is assigned first.
                ProcessWebRequest(this, m_stRequestStructure);
            }

            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "FormAndProcessRequest()", ex.Message, 3);
            }
        }
        #endregion

        #endregion


        /// <summary>
        /// Maps month numbers 1 to 12 to English month names; any other value returns an empty
        /// string. Example: 7 gives "July".
        /// </summary>
        private string GetMonths(int f_nDateValue)
        {
            string l_strMonth = "";
            int l_nMonth = f_nDateValue;
            switch (l_nMonth)
            {
                case 1:
                    l_strMonth = "January";
                    break;
                case 2:
                    l_strMonth = "February";
                    break;
                case 3:
                    l_strMonth = "March";
                    break;
                case 4:
                    l_strMonth = "April";
                    break;
                case 5:
                    l_strMonth = "May";
                    break;
                case 6:
                    l_strMonth = "June";
                    break;
                case 7:
                    l_strMonth = "July";
                    break;
                case 8:
                    l_strMonth = "August";
                    break;
                case 9:
                    l_strMonth = "September";
                    break;
                case 10:
                    l_strMonth = "October";
                    break;
                case 11:
                    l_strMonth = "November";
                    break;
                case 12:
                    l_strMonth = "December";
                    break;
            }
            return l_strMonth;
        }


        /// <summary>
        /// setiing foot notes
        /// </summary>
        private void EnableFootNotes()
        {
            // Fills the footnote box for the selected exchange from the first result row. The
            // dynamic first line takes its year from characters 1 to 4 and its month from
            // characters 5 and 6 of the period start and end values. The matching static notes
            // follow, and one box is shown while the other is hidden. Text shorter than six
            // characters or a missing period column throws, and the exception is logged.
            try
            {
                string strPeriodMonthStart = "";
                string strPeriodMonthEnd = "";
                m_RichTextBoxBSE.TabStop = false;
                m_RichTextBoxNSE.TabStop = false;
                // With no result tables the footnotes are left untouched and the panel keeps
                // whatever visibility it had.
                if (m_objDataSet != null && m_objDataSet.Tables.Count > 0)
                {
                    // The panel is shown as soon as a table exists, even if it has no rows and the
                    // text is not refreshed.
                    m_PanelFootnotes.Visible = true;
                    if (m_objDataSet.Tables[0].Rows.Count > 0)
                    {
                        // Footnotes exist only for the two exchange names; any other combo text
                        // leaves both boxes unchanged.
                        if (m_TPComboBoxExchange.Text == "NSE")
                        {
                            // Example: a period value whose characters 5 and 6 are "07" gives the
                            // month "July" through GetMonths(7).
                            if (m_objDataSet.Tables[0].Columns.Contains("nPeriodYearStart"))
                                strPeriodMonthStart = GetMonths(Convert.ToInt32(m_objDataSet.Tables[0].Rows[0]["nPeriodYearStart"].ToString().Substring(4, 2)));
                            if (m_objDataSet.Tables[0].Columns.Contains("nPeriodYearEnd"))
                                strPeriodMonthEnd = GetMonths(Convert.ToInt32(m_objDataSet.Tables[0].Rows[0]["nPeriodYearEnd"].ToString().Substring(4, 2)));

                            string NSEStaticFootNotes = "* Beta = Degree to which any portfolio of stocks is affected as compared to the effect on the market as a whole.\n" +
                                                            "* R^2 = The strength of relationship betweentwo variables the return on a security versus that of the market.\n" +
                                                            "* Volatility = the Std. deviation of the daily returns for the last one month.\t\t\t\t\t" +
                                                            "* Returns = % Variation in the stock price over last one month.";
                           // The year text is read without the column check used for the month, so
                           // a missing column throws here and is logged.
                           string NSEFootNotes = "* Beta,R^2,Volatility and returns of sensex scrips for one year period (" + strPeriodMonthStart + " " + m_objDataSet.Tables[0].Rows[0]["nPeriodYearStart"].ToString().Substring(0, 4) + " - " + strPeriodMonthEnd + " " + m_objDataSet.Tables[0].Rows[0]["nPeriodYearEnd"].ToString().Substring(0, 4) + ")\n";

                           // Copies of the footnote lines are kept in static fields of frmUIBase,
                           // shared by every window, with one line per field and no tab
                           // separators.
                           frmUIBase.m_strIndexBetaValuesNSEFootNotes1 = "* Beta,R^2,Volatility and returns of sensex scrips for one year period (" + strPeriodMonthStart + " " + m_objDataSet.Tables[0].Rows[0]["nPeriodYearStart"].ToString().Substring(0, 4) + " - " + strPeriodMonthEnd + " " + m_objDataSet.Tables[0].Rows[0]["nPeriodYearEnd"].ToString().Substring(0, 4) + ")";
                           frmUIBase.m_strIndexBetaValuesNSEFootNotes2 = "* Beta = Degree to which any portfolio of stocks is affected as compared to the effect on the market as a whole.";
                           frmUIBase.m_strIndexBetaValuesNSEFootNotes3 = "* R^2 = The strength of relationship between two variables the return on a security versus that of the market.";
                           frmUIBase.m_strIndexBetaValuesNSEFootNotes4 = "* Volatility = the Std. deviation of the daily returns for the last one month.                 * Returns = % Variation in the stock price over last one month.";

                            // The dynamic period line ends with a newline, so it appears above the
                            // static notes.
                            m_RichTextBoxNSE.Text = NSEFootNotes + NSEStaticFootNotes;
                            // The same text becomes the print footer, so print and screen show the
                            // same notes.
                            m_strFooterText = m_RichTextBoxNSE.Text;
                            // Both boxes fill the same panel, so bringing one to the front and
                            // hiding the other decides which notes are seen.
                            m_RichTextBoxNSE.BringToFront();
                            m_RichTextBoxBSE.SendToBack();
                            m_RichTextBoxBSE.Visible = false;
                            m_RichTextBoxNSE.Visible = true;
                        }
                        else if (m_TPComboBoxExchange.Text == "BSE")
                        {
                            // Same month parsing as the other exchange's branch: characters 5 and
                            // 6 of the period values give the month number.
                            if (m_objDataSet.Tables[0].Columns.Contains("nPeriodYearStart"))
                                strPeriodMonthStart = GetMonths(Convert.ToInt32(m_objDataSet.Tables[0].Rows[0]["nPeriodYearStart"].ToString().Substring(4, 2)));
                            if (m_objDataSet.Tables[0].Columns.Contains("nPeriodYearEnd"))
                                strPeriodMonthEnd = GetMonths(Convert.ToInt32(m_objDataSet.Tables[0].Rows[0]["nPeriodYearEnd"].ToString().Substring(4, 2)));

                            string BSEStaticFootNotes = "* Beta = Co-variance(SENSEX,Stock)/Variance(SENSEX)" + "\t\t\t\t\t\t" + "* R^2=(Correlation)^2" + "\n" +
                                                        "* Average Daily Volatility = One Standard deviation of daily returns of individual stock price for last one year" + "\t" + "* Returns = % variation in the stock price over last one year";
                            string BSEFootNotes = "* Beta,R^2,Volatility and returns of sensex scrips for one year period ("
                                                          + strPeriodMonthStart + " " + m_objDataSet.Tables[0].Rows[0]["nPeriodYearStart"].ToString().Substring(0, 4)
                                                          + " - " +
                                                          strPeriodMonthEnd + " " + m_objDataSet.Tables[0].Rows[0]["nPeriodYearEnd"].ToString().Substring(0, 4) + ")\n";

                            frmUIBase.m_strIndexBetaValuesBSEFootNotes1 = "* Beta,R^2,Volatility and returns of sensex scrips for one year period (" + strPeriodMonthStart + " " + m_objDataSet.Tables[0].Rows[0]["nPeriodYearStart"].ToString().Substring(0, 4) + " - " +
                                                          strPeriodMonthEnd + " " + m_objDataSet.Tables[0].Rows[0]["nPeriodYearEnd"].ToString().Substring(0, 4) + ")";
                            frmUIBase.m_strIndexBetaValuesBSEFootNotes2 = "* Beta = Co-variance(SENSEX,Stock)/Variance(SENSEX)                        * R^2=(Correlation)^2";
                            frmUIBase.m_strIndexBetaValuesBSEFootNotes3 = "* Average Daily Volatility = One Standard deviation of daily returns of individual stock price for last one year   * Returns = % variation in the stock price over last one year";


                            // Dynamic period line first, then the static definitions, mirrored
                            // into the print footer below.
                            m_RichTextBoxBSE.Text = BSEFootNotes + BSEStaticFootNotes;
                            m_strFooterText = m_RichTextBoxBSE.Text;
                            m_RichTextBoxNSE.SendToBack();
                            m_RichTextBoxBSE.BringToFront();
                            m_RichTextBoxNSE.Visible = false;
                            m_RichTextBoxBSE.Visible = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "EnableFootNotes()", ex.Message, 3);
            }
        }

        /// <summary>
        /// Binds a reshaped copy of the last result to the grid. The index's own row is removed and
        /// a new last row is appended that carries the index figures, which CellPainting then
        /// highlights and the context menu treats as the summary. Afterwards it refreshes the
        /// footnotes, renames the weightage and returns headers for the exchange, and hides the
        /// helper columns.
        /// </summary>
        private void FillGridView()
        {
            try
            {
                DataSet l_objDataSet = new DataSet();
                string l_strNiftyValue = "";
                string l_strTotNoStocksIndex = "";
                string l_strNAverageDailyVolatility = "";
                string l_strNBetaValues = "";
                string l_strNReturns = "";
                // With no tables the grid keeps its previous binding and only the helper columns
                // are hidden.
                if (m_objDataSet.Tables.Count > 0)
                {
                    // A copy is edited so removing and appending rows never changes m_objDataSet,
                    // which the fetch thread owns under the lock.
                    l_objDataSet = m_objDataSet.Copy();

                    // The row count is re-read each pass, so the loop ends correctly after a row
                    // is removed.
                    for (int m_index = 0; m_index < l_objDataSet.Tables[0].Rows.Count; m_index++)
                    {

                        if (l_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_SFT_DESCRIPTION))
                        {
                            if (m_TPComboBoxExchange.Text == "NSE")
                            {

                                // Any of three description texts marks the index row for this
                                // exchange.
                                if (l_objDataSet.Tables[0].Rows[m_index][TERMINAL_COLUMN_SFT_DESCRIPTION].ToString() == "S&P CNX NIFTY"
                                    || l_objDataSet.Tables[0].Rows[m_index][TERMINAL_COLUMN_SFT_DESCRIPTION].ToString() == "CNX NIFTY"
                                    || l_objDataSet.Tables[0].Rows[m_index][TERMINAL_COLUMN_SFT_DESCRIPTION].ToString() == "NIFTY 50")
                                {

                                    // Figures are taken by fixed position in the row, so they
                                    // depend on the column order of the result; these positions
                                    // are one lower than in the other exchange's branch.
                                    l_strNiftyValue = l_objDataSet.Tables[0].Rows[m_index].ItemArray[1].ToString();
                                    l_strTotNoStocksIndex = l_objDataSet.Tables[0].Rows[m_index].ItemArray[8].ToString();
                                    l_strNAverageDailyVolatility = l_objDataSet.Tables[0].Rows[m_index].ItemArray[6].ToString();
                                    l_strNBetaValues = l_objDataSet.Tables[0].Rows[m_index].ItemArray[4].ToString();
                                    l_strNReturns = l_objDataSet.Tables[0].Rows[m_index].ItemArray[7].ToString();
                                    string symbol = l_objDataSet.Tables[0].Rows[m_index].ItemArray[5].ToString();
                                    string scripcode = l_objDataSet.Tables[0].Rows[m_index].ItemArray[1].ToString();
                                    string key = l_objDataSet.Tables[0].Rows[m_index]["Key"].ToString();
                                    string sChartSymbol = l_objDataSet.Tables[0].Rows[m_index]["SymbolForChart"].ToString();
                                    // Removing the index row here keeps it out of the ordinary
                                    // rows; its values return as the appended last row.
                                    l_objDataSet.Tables[0].Rows.RemoveAt(m_index);
                                }
                            }
                            else if (m_TPComboBoxExchange.Text == "BSE")
                            {
                                // Only an exact description match selects the index row for this
                                // exchange.
                                if (l_objDataSet.Tables[0].Rows[m_index][TERMINAL_COLUMN_SFT_DESCRIPTION].ToString() == "SENSEX")
                                {
                                    // Positions 2, 9, 7, 5 and 8 give the description value,
                                    // weightage, volatility, beta and returns for this layout.
                                    l_strNiftyValue = l_objDataSet.Tables[0].Rows[m_index].ItemArray[2].ToString();
                                    l_strTotNoStocksIndex = l_objDataSet.Tables[0].Rows[m_index].ItemArray[9].ToString();
                                    l_strNAverageDailyVolatility = l_objDataSet.Tables[0].Rows[m_index].ItemArray[7].ToString();
                                    l_strNBetaValues = l_objDataSet.Tables[0].Rows[m_index].ItemArray[5].ToString();
                                    l_strNReturns = l_objDataSet.Tables[0].Rows[m_index].ItemArray[8].ToString();
                                    string symbol = l_objDataSet.Tables[0].Rows[m_index].ItemArray[6].ToString();
                                    string scripcode = l_objDataSet.Tables[0].Rows[m_index].ItemArray[1].ToString();
                                    string key = l_objDataSet.Tables[0].Rows[m_index]["Key"].ToString();
                                    string sChartSymbol = l_objDataSet.Tables[0].Rows[m_index]["SymbolForChart"].ToString();
                                    string sSeriesSymbol = l_objDataSet.Tables[0].Rows[m_index]["SeriesForChart"].ToString();
                                    l_objDataSet.Tables[0].Rows.RemoveAt(m_index);
                                }
                            }
                        }

                    }
                    // The appended row is always last, so CellPainting and the context menu's
                    // chart check can find it at Rows.Count - 1.
                    DataRow l_objBlankRow = l_objDataSet.Tables[0].NewRow();
                    l_objDataSet.Tables[0].Rows.Add(l_objBlankRow);

                    // Example: if the matched row held "X" at position 1 and "50" at position 8,
                    // the new last row shows "X" in the description column and "50" in the
                    // weightage column. If no row matched, both are set to empty text.
                    if (m_TPComboBoxExchange.Text == "NSE")
                    {
                        if (l_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_SFT_DESCRIPTION))
                            l_objDataSet.Tables[0].Rows[l_objDataSet.Tables[0].Rows.Count - 1][TERMINAL_COLUMN_SFT_DESCRIPTION] = l_strNiftyValue;
                        if (l_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_NWEIGHTAGE))
                            l_objDataSet.Tables[0].Rows[l_objDataSet.Tables[0].Rows.Count - 1][TERMINAL_COLUMN_NWEIGHTAGE] = l_strTotNoStocksIndex;
                    }
                    else if (m_TPComboBoxExchange.Text == "BSE")
                    {

                        // The scrip code is cleared so the summary row carries no code of its own.
                        if (l_objDataSet.Tables[0].Columns.Contains("nScripCode"))
                            l_objDataSet.Tables[0].Rows[l_objDataSet.Tables[0].Rows.Count - 1]["nScripCode"] = DBNull.Value;
                        if (l_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_SFT_DESCRIPTION))
                            l_objDataSet.Tables[0].Rows[l_objDataSet.Tables[0].Rows.Count - 1][TERMINAL_COLUMN_SFT_DESCRIPTION] = l_strNiftyValue;
                        // These figures are written only when something was captured, so an empty
                        // capture leaves the cell null instead of empty text.
                        if (l_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_NAVERAGE_DAILY_VOLATILITY) && l_strNAverageDailyVolatility != "")
                            l_objDataSet.Tables[0].Rows[l_objDataSet.Tables[0].Rows.Count - 1][TERMINAL_COLUMN_NAVERAGE_DAILY_VOLATILITY] = l_strNAverageDailyVolatility;
                        if (l_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_NBETA_VALUES) && l_strNBetaValues != "")
                            l_objDataSet.Tables[0].Rows[l_objDataSet.Tables[0].Rows.Count - 1][TERMINAL_COLUMN_NBETA_VALUES] = l_strNBetaValues;
                        if (l_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_NRETURNS) && l_strNReturns != "") 
                            l_objDataSet.Tables[0].Rows[l_objDataSet.Tables[0].Rows.Count - 1][TERMINAL_COLUMN_NRETURNS] = l_strNReturns;
                    }
                    // Clearing the source first forces the grid to rebind to the new table even if
                    // the profile columns are unchanged.
                    m_dgvGridView.DataSource = null;
                    m_dgvGridView.DataSource = l_objDataSet.Tables[0];
                    // Hidden, then shown again by EnableFootNotes because a table exists at this
                    // point.
                    m_PanelFootnotes.Visible = false;
                    EnableFootNotes();

                    // The date is read from the first cell of the second table when both tables
                    // have rows; the row count is taken from the original data, not the copy.
                    if (m_objDataSet.Tables[0].Rows.Count > 0 && m_objDataSet.Tables.Count > 1 && m_objDataSet.Tables[1].Rows.Count > 0)
                        m_strHeaderTextDate = m_objDataSet.Tables[1].Rows[0][0].ToString();


                    // Headers are renamed after binding because UpdateColumnProfileInGridView sets
                    // them from the stored profile.
                    for(int i =0;i<m_dgvGridView.Columns.Count;i++)
                    {
                        // Any header containing the weightage display text gets the
                        // exchange-specific wording followed by the stored date text.
                        if (m_dgvGridView.Columns[i].HeaderText.Contains(TERMINAL_COLUMN_DISPLAY_NAME_WEIGHTAGE))
                        {
                            if (m_TPComboBoxExchange.Text == "NSE")
                            {
                                m_dgvGridView.Columns[i].HeaderText = "Weightage(%)In NIFTY 50 as on" + m_strHeaderTextDate;
                            }
                            else if (m_TPComboBoxExchange.Text == "BSE")
                            {
                                m_dgvGridView.Columns[i].HeaderText = "Weightage(%)In SENSEX as on" + m_strHeaderTextDate;
                            }
                        }

                        // The returns column is matched by name and labelled one-month or
                        // one-year, matching the period described in each exchange's footnotes.
                        if (m_dgvGridView.Columns[i].Name == TERMINAL_COLUMN_NRETURNS)
                        {
                            if (m_TPComboBoxExchange.Text == "NSE")
                            {
                                m_dgvGridView.Columns[i].HeaderText = TERMINAL_COLUMN_DISPLAY_NAME_RETURNS_ONE_MONTH;
                            }
                            else if (m_TPComboBoxExchange.Text == "BSE")
                            {
                                m_dgvGridView.Columns[i].HeaderText = TERMINAL_COLUMN_DISPLAY_NAME_RETURNS_ONE_YEAR;
                            }
                        }



                    }

                }

                // Re-hidden after each rebind because the profile may list these helper columns.
                if (m_dgvGridView.Columns.Contains("Key")) m_dgvGridView.Columns["Key"].Visible = false;
                if (m_dgvGridView.Columns.Contains("SymbolForChart")) m_dgvGridView.Columns["SymbolForChart"].Visible = false;
                if (m_dgvGridView.Columns.Contains("SeriesForChart")) m_dgvGridView.Columns["SeriesForChart"].Visible = false;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "FillGridView()", ex.Message, 3);
            }
        }

        /// <summary>
        /// Prepares the grid and footnotes for a new result, then calls the base StartAsyncProcess.
        /// The fetch and the grid refresh live in the ProcessFunctionAsync and CallBackOnMainThread
        /// overrides below.
        /// </summary>
        private void ProcessWebRequest(Object f_objWindow, tagInfoFeedRequestStructure f_stInfoFeedRequestStructure)
        {
            try
            {

                // Columns are rebuilt from the profile before the new result arrives so changes
                // from Select Fields are in place for the binding.
                UpdateColumnProfileInGridView(m_objColumnInfo);

                // Cleared per request so the export path never shows a time from an earlier
                // result.
                m_strLastUpdateTime = "";
                m_PanelFootnotes.Visible = true;

                // The base call receives no arguments; the overrides read m_stRequestStructure and
                // m_objDataSet from fields.
                StartAsyncProcess();

            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "ProcessWebRequest()", ex.Message, 3);
            }
        }


        /// <summary>
        /// Returns -1 when the exchange combo is empty; otherwise sets the filter to an empty
        /// string and returns 0. Errors are logged and also return -1.
        /// </summary>
        private short FillFilterCriteria(ref string f_strFilter)
        {
            try
            {
                string l_strSearchstring = "";

                if (m_TPComboBoxExchange.Items.Count <= 0)
                    return -1;
                f_strFilter = l_strSearchstring;

                return 0;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "FillFilterCriteria()", ex.Message, 3);
                return -1;
            }
        }



        /// <summary>
        /// Adds the Key, SymbolForChart and SeriesForChart columns and fills them for every row,
        /// using m_strRequestSegment to pick segment 3 or 4 and the matching CreateKey routine. It
        /// then blanks every cell whose value converts to decimal zero. A -1 from CreateKey stops
        /// processing, leaving later rows without keys. The lock is re-entrant on the same thread,
        /// so calling this while ProcessFunctionAsync holds it does not block.
        /// </summary>
        private void CreateChartKey()
        {
            // Both the background fetch and this method take m_objDataSetLock. They add columns and
            // rewrite cells, so UI reads must not run concurrently.
            lock (m_objDataSetLock)
            {
                try
                {
                    string strSegment = "";
                    int nSegment = 0;
                    int scripCode = 0;
                    int nSeriesValue = 0;
                    string strSeriesValue = "";
                    char dEqFlag = 'N';
                    string chartKeys = ""; string strCombinedKey = ""; string strSymbol = "";
                    string strGroupName = "";
                    int nScripCode = 0;

                    // Cleared on each run.
                    m_objArrayKeyCollection.Clear();
                    if (m_objDataSet.Tables.Count > 0 && m_objDataSet.Tables[0].Rows.Count > 0)
                    {
                        // Helper columns are added only once, so refetches that reuse a table with
                        // them do not add duplicates.
                        if (m_objDataSet.Tables[0].Columns.Contains("Key") != true)
                        {
                            m_objDataSet.Tables[0].Columns.Add("Key");
                        }

                        if (m_objDataSet.Tables[0].Columns.Contains("SymbolForChart") != true)
                        {
                            m_objDataSet.Tables[0].Columns.Add("SymbolForChart");
                        }
                        if (m_objDataSet.Tables[0].Columns.Contains("SeriesForChart") != true)
                        {
                            m_objDataSet.Tables[0].Columns.Add("SeriesForChart");
                        }
                        // Values such as the scrip code and segment are loop-level locals, so a
                        // row lacking a source column reuses the previous row's value.
                        for (int rowCnt = 0; rowCnt < m_objDataSet.Tables[0].Rows.Count; rowCnt++)
                        {
                            // The symbol comes from sSymbol when present, else from the
                            // description column; with neither, the previous row's symbol is
                            // reused.
                            if (m_objDataSet.Tables[0].Columns.Contains("sSymbol"))
                            {
                                strSymbol = m_objDataSet.Tables[0].Rows[rowCnt]["sSymbol"].ToString();
                                m_objDataSet.Tables[0].Rows[rowCnt]["SymbolForChart"] = strSymbol;
                            }
                            else if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_SFT_DESCRIPTION))
                            {
                                strSymbol = m_objDataSet.Tables[0].Rows[rowCnt][TERMINAL_COLUMN_SFT_DESCRIPTION].ToString();
                                m_objDataSet.Tables[0].Rows[rowCnt]["SymbolForChart"] = strSymbol;
                            }
                            // The group name and numeric code are read only for segment 3
                            // requests, where they are built into the series text.
                            if (m_objDataSet.Tables[0].Columns.Contains("nScripCode") && m_objDataSet.Tables[0].Columns.Contains("sGroupName") && m_strRequestSegment == "BSE")
                            {
                                strGroupName = m_objDataSet.Tables[0].Rows[rowCnt]["sGroupName"].ToString();
                                nScripCode = Convert.ToInt32(m_objDataSet.Tables[0].Rows[rowCnt]["nScripCode"].ToString());
                            }

                            // Any other exchange text leaves nSegment unchanged, so no key is
                            // built for that row unless an earlier row set it.
                            strSegment = m_strRequestSegment;
                            if (strSegment == "BSE")
                            {
                                nSegment = 3;
                            }
                            else if (strSegment == "NSE")
                            {
                                nSegment = 4;
                            }
                            // Two possible code columns are tried in order; Convert.ToInt32 on a
                            // null cell throws and ends the method through the catch.
                            if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_NFTCODE))
                                scripCode = Convert.ToInt32(m_objDataSet.Tables[0].Rows[rowCnt][TERMINAL_COLUMN_NFTCODE]);
                            else if (m_objDataSet.Tables[0].Columns.Contains("WELNORIXCode"))
                                scripCode = Convert.ToInt32(m_objDataSet.Tables[0].Rows[rowCnt]["WELNORIXCode"]);
                            // Always passes 'N' as the equity flag byte to the segment 4 key
                            // routine.
                            dEqFlag = 'N';
                            if (nSegment == 3)
                            {
                                nSeriesValue = 1;

                                // A failure from the key routine returns at once, leaving this row
                                // and all later rows without keys.
                                if (CBSEEQMarketPictureInfo.CreateKey(nSegment, nSeriesValue, scripCode, ref chartKeys) == -1)
                                    return;
                                else
                                {

                                    m_objDataSet.Tables[0].Rows[rowCnt]["Key"] = chartKeys;
                                    // Example: symbol " ABC ", code 500 and group "A" give "BSE
                                    // ABC 500 A"; the symbol is trimmed before joining.
                                    strCombinedKey = "BSE " + strSymbol.Trim() + " " + nScripCode + " " + strGroupName;

                                    m_objDataSet.Tables[0].Rows[rowCnt]["SeriesForChart"] = strCombinedKey;


                                }
                            }
                            else if (nSegment == 4)
                            {
                                // Series "EQ" is written first and then replaced below with the
                                // combined text once the key is built.
                                strSeriesValue = "EQ";
                                m_objDataSet.Tables[0].Rows[rowCnt]["SeriesForChart"] = strSeriesValue;

                                nSeriesValue = 1;
                                if (CNSEEQTouchlineDetail.CreateKey(nSegment, nSeriesValue, scripCode, Encoding.ASCII.GetBytes(strSeriesValue), Convert.ToByte(dEqFlag), ref chartKeys) == -1)
                                    return;

                                m_objDataSet.Tables[0].Rows[rowCnt]["Key"] = chartKeys;
                                // Example: symbol "ABC" gives "NSE ABC EQ".
                                strCombinedKey = "NSE " + strSymbol.Trim() + " " + strSeriesValue;

                                m_objDataSet.Tables[0].Rows[rowCnt]["SeriesForChart"] = strCombinedKey;
                            }

                            // Every cell in the row is checked, including the keys and text
                            // columns just written.
                            for (int tempCnt = 0; tempCnt < m_objDataSet.Tables[0].Columns.Count; tempCnt++)
                            {
                                try
                                {
                                    // Example: "0" or "0.00" convert to 0 and become null so the
                                    // grid shows a blank; text or a null cell throws inside the
                                    // try and is left as is.
                                    if (Convert.ToDecimal(m_objDataSet.Tables[0].Rows[rowCnt][tempCnt]) == 0)
                                        m_objDataSet.Tables[0].Rows[rowCnt][tempCnt] = DBNull.Value;
                                }
                                catch
                                {
                                }
                            }
                        }

                    }
                }
                catch (Exception ex)
                {
                    CErrorLog.WriteLog(m_strFormName, "CreateChartKey()", ex.Message, 3);
                }
            }
        }

        #region Event Handlers

        /// <summary>
        /// Checking Float detaches the window from its MDI parent and floats it; unchecking
        /// restores the saved location and reverses the float. The base flag is kept in step either
        /// way.
        /// </summary>
        private void m_ToolStripMenuItemFloat_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_ToolStripMenuItemFloat.Checked == true)
                {
                    // The location is saved before MdiParent is cleared, because an MDI child's
                    // location is relative to the parent's client area and clearing the parent
                    // changes that.
                    b_mlocation = Location;
                    MdiParent = null;
                    m_bIsFloatWindow = true;
                    FloatChildWindow(true);


                }
                else
                {
                    // The location is restored before the base float routine runs.
                    Location = b_mlocation;

                    m_bIsFloatWindow = false;
                    FloatChildWindow(false);

                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemFloat_CheckedChanged()", ex.Message, 3);
            }
        }

        /// <summary>
        /// Shows or hides the caption and control box, keeping the base flag in step. The caption
        /// text is restored from Tag, so SetAttributes must have set Tag before this runs.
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
                // Resets the size to the one captured at load or at the last context-menu opening,
                // since showing or hiding the caption and control box can change the window's
                // size.
                Size = b_d;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemTitle_CheckedChanged()", ex.Message, 3);
            }
        }

        /// <summary>
        /// Shows or hides the bar with the zoom buttons and exchange combo, keeping the base flag
        /// in step.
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
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemHeader_CheckedChanged()", ex.Message, 3);
            }
        }

        /// <summary>
        /// Stops the polling timer so no refresh tick runs after the window closes.
        /// </summary>
        public void CFrmIndexBetaValues_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                m_objRefreshTimer.Stop();

            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "CFrmIndexBetaValues_FormClosed()", ex.Message, 3);
            }
        }

        #region Font Adjustments
        /// <summary>
        /// Raises the grid's cell and header font by 2 points when the rounded current size is 20
        /// or less, so the largest size reached is 22. The new size is recorded in the workspace
        /// copy so it is kept.
        /// </summary>
        private void m_btnZoomIn_Click(object sender, EventArgs e)
        {
            try
            {
                BringToFront();
                // Convert.ToInt32 rounds a float to the nearest whole number, so 8.25 becomes 8
                // and the next size is 10.
                m_nCurrentFont = Convert.ToInt32(m_dgvGridView.DefaultCellStyle.Font.Size);
                if (m_nCurrentFont <= 20)
                {
                    m_nCurrentFont = m_nCurrentFont + 2;
                    // The family and style come from the grid's base font, and only the size comes
                    // from the cell style.
                    m_dgvGridView.DefaultCellStyle.Font = new Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);
                    m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);
                    // The workspace copy may not exist yet, so it is checked before the size is
                    // stored.
                    if (m_objVisualSettingWorkSpace != null)
                    {
                        m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_btnZoomIn_Click()", ex.Message, 3);
            }
        }

        /// <summary>
        /// Lowers the cell and header font by 2 points when the rounded current size is at least
        /// 10, so 10 becomes 8 and 8 or 9 stay unchanged.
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
                    m_dgvGridView.DefaultCellStyle.Font = new Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);
                    m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);
                    if (m_objVisualSettingWorkSpace != null)
                    {
                        m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_btnZoomOut_Click()", ex.Message, 3);
            }

        }

        #endregion

        /// <summary>
        /// Each selection change stores the exchange in the base filter criteria and sends a new
        /// request. This includes selections made in code by FillExchangeComboBox.
        /// </summary>
        private void m_TPComboBoxExchange_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_TPComboBoxExchange.Items.Count <= 0)
                    return;

                m_stFilterCriteria.m_strSegmentName = m_TPComboBoxExchange.Text;
                FormAndProcessRequest();


            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_TPComboBoxExchange_SelectedIndexChanged()", ex.Message, 3);
            }
        }
        #region Header, Label And Datagrid Settings
        /// <summary>
        /// Before the menu shows, enables Get Quote and Time &amp; Sales from the base availability
        /// check on the selected row's key. Export Excel depends on privilege, grid content and the
        /// global export flag. Chart is disabled on the last row, which FillGridView fills with the
        /// index figures.
        /// </summary>
        private void m_ContextMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            // The size is captured here and set back at the end, so opening the menu never leaves
            // the window resized.
            b_d = Size;
            try
            {
                string l_strKey = "";
                int l_nSelectedRow = 0;
                short s_nTag = 1;
                short c_nTag = 1;
                // With nothing selected, row 0 is used for the checks.
                if (m_dgvGridView.SelectedCells != null && m_dgvGridView.SelectedCells.Count != 0)
                    l_nSelectedRow = m_dgvGridView.SelectedCells[0].RowIndex;
                // A null cell value throws here; the catch logs it and skips the rest of the
                // enabling.
                if (m_dgvGridView.Columns.Contains("Key"))
                    l_strKey = m_dgvGridView.Rows[l_nSelectedRow].Cells["Key"].Value.ToString();
                // The base check sets each tag to 1 when that action is available for the key; the
                // defaults of 1 stay if it leaves them unchanged.
                CheckContaxtValueExistance(l_strKey, ref s_nTag, ref c_nTag);

                //GET QUOTE
                if (s_nTag == 1)
                    m_ToolStripMenuItemGetQuote.Enabled = true;
                else
                    m_ToolStripMenuItemGetQuote.Enabled = false;

                //Time&Sales
                if (c_nTag == 1)
                    m_ToolStripMenuItemTimeAndSales.Enabled = true;
                else
                    m_ToolStripMenuItemTimeAndSales.Enabled = false;

                // A privilege result of 0 disables export outright. An empty grid, or a grid of
                // three columns or fewer, also disables it.
                if (CUIFunctions.IsUserPrivilegesAllowed(19, 21) == 0)
                {
                    m_ToolStripMenuItemExportExcel.Enabled = false;
                }
                else if (m_dgvGridView.RowCount == 0 || m_dgvGridView.ColumnCount <= 3)
                {
                    m_ToolStripMenuItemExportExcel.Enabled = false;
                }
                else
                {
                    if (CUIFunctions.ExportToExcel == true)
                    {
                        m_ToolStripMenuItemExportExcel.Enabled = true;
                    }
                    else
                    {
                        m_ToolStripMenuItemExportExcel.Enabled = false;
                    }
                }

                // The appended summary row has no chart key of its own, so Chart is turned off
                // there.
                if (l_nSelectedRow == m_dgvGridView.Rows.Count - 1)
                {
                    m_ToolStripMenuItemChart.Enabled = false;
                }
                else
                {
                    m_ToolStripMenuItemChart.Enabled = true;
                }
                Size = b_d;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ContextMenuStrip_Opening()", ex.Message, 3);
            }
        }


        /// <summary>
        /// Selects the placeholder heading so typing replaces it, and switches to menu colours
        /// while the label is being edited.
        /// </summary>
        private void m_TxtBoxLabel_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                // The designer forces upper case on this box, so the placeholder is compared in
                // capitals.
                if (m_TxtBoxLabel.Text.Trim() == "ENTER HEADING HERE")
                {
                    m_TxtBoxLabel.SelectAll();
                }
                // These colours stay until LostFocus puts back the workspace label colours.
                m_TxtBoxLabel.BackColor = System.Drawing.SystemColors.Menu;
                m_TxtBoxLabel.ForeColor = System.Drawing.SystemColors.MenuText;

            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_TxtBoxLabel_MouseDown()", ex.Message, 3);
            }
        }

        /// <summary>
        /// Enter ends editing by moving focus to the body, which fires LostFocus. Any other key
        /// clears the placeholder before the key's character is inserted.
        /// </summary>
        private void m_TxtBoxLabel_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Enter)
            {
                m_PanelBody.Focus();
            }
            else
            {
                if (m_TxtBoxLabel.Text == "ENTER HEADING HERE")
                {
                    m_TxtBoxLabel.Text = "";
                }
            }

        }

        /// <summary>
        /// Keeps the base label text in step on every edit, so it is saved with the window.
        /// </summary>
        private void m_TxtBoxLabel_TextChanged(object sender, EventArgs e)
        {
            m_strLabel = m_TxtBoxLabel.Text;
        }

        /// <summary>
        /// Restores the label colours from the workspace copy, which SetAttributes or the visual
        /// settings callback must have set before focus can leave.
        /// </summary>
        private void m_TxtBoxLabel_LostFocus(object sender, EventArgs e)
        {
            m_TxtBoxLabel.BackColor = m_objVisualSettingWorkSpace.m_stLblBackColor;
            m_TxtBoxLabel.ForeColor = m_objVisualSettingWorkSpace.m_stLblForeColor;
        }

        /// <summary>
        /// Shows or hides the heading panel and keeps the base flag in step.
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
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmIndexBetaValues", "m_ToolStripMenuItemLabel_CheckedChanged()", ex.Message, 1);
            }
        }


        /// <summary>
        /// Clicks on the header, label panel, grid panel or grid bring this window above its
        /// sibling windows.
        /// </summary>
        private void m_PanelHeader_MouseUp(object sender, MouseEventArgs e)
        {
            BringToFront();

        }

        private void m_PanelLabel_MouseUp(object sender, MouseEventArgs e)
        {
            BringToFront();
        }

        private void m_PanelDataGrid_MouseUp(object sender, MouseEventArgs e)
        {
            BringToFront();
        }

        private void m_dgvGridView_MouseUp(object sender, MouseEventArgs e)
        {
            BringToFront();
        }

        /// <summary>
        /// Stores the new width at the column's display position in the working profile, so the
        /// profile array is treated as being in display order.
        /// </summary>
        private void m_dgvGridView_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            m_objColumnInfo.m_objColumnAttr[e.Column.DisplayIndex].m_nWidth = e.Column.Width;
        }

        /// <summary>
        /// Re-reads the whole profile from the grid after a column is moved, so widths and order
        /// saved later match the screen.
        /// </summary>
        private void m_dgvGridView_ColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
        {
            try
            {
                CUIColumnInfo m_objColumnInfoNew = new CUIColumnInfo();
                FillColumnProfile(m_dgvGridView, ref m_objColumnInfoNew);
                m_objColumnInfo = m_objColumnInfoNew;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmIndexBetaValues", "m_dgvGridView_ColumnDisplayIndexChanged()", ex.Message, 1);
            }
        }

        /// <summary>
        /// Whenever a data cell is painted, every cell of the last row, which holds the index
        /// summary, is styled light blue and bold. The font size is the current zoom size, or the
        /// grid font size if no zoom has happened yet.
        /// </summary>
        private void m_dgvGridView_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            try
            {
                // Header cells have row index -1 and are skipped, as is an empty grid.
                if (e.RowIndex > -1 && m_dgvGridView.Rows.Count > 0)
                {
                    for (int columnCount = 0; columnCount < m_dgvGridView.Columns.Count; columnCount++)
                    {
                        m_dgvGridView.Rows[m_dgvGridView.Rows.Count - 1].Cells[columnCount].Style.ForeColor = Color.LightBlue;
                        m_dgvGridView.Rows[m_dgvGridView.Rows.Count - 1].DefaultCellStyle.Font = new Font(m_dgvGridView.Font.FontFamily, ((m_nCurrentFont == 0) ? m_dgvGridView.Font.Size : m_nCurrentFont), m_dgvGridView.Font.Style | FontStyle.Bold);
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmIndexBetaValues", "m_dgvGridView_CellPainting()", ex.Message, 1);
            }
        }

        #endregion

        #region Context Menu

        #region Market Watch

        /// <summary>
        /// Collects the distinct non-empty keys of all grid rows, lets the base add its message
        /// code entries, and raises the export event with the list. The list is cleared afterwards.
        /// </summary>
        private void m_ToolStripMenuItemExportToMarketWatch_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_dgvGridView.RowCount <= 0)
                    return;

                m_objKeyArrayList.Clear();
                // Every row is scanned, not just the selection; the summary row's key is empty and
                // skipped.
                for (int index = 0; index < m_dgvGridView.Rows.Count; index++)
                {
                    if (m_dgvGridView.Rows[index].Cells["Key"].Value != null && Convert.ToString(m_dgvGridView.Rows[index].Cells["Key"].Value) != "")
                    {
                        // ArrayList.Contains compares with Equals, so the same key text appearing
                        // twice is sent once.
                        if (!m_objKeyArrayList.Contains(m_dgvGridView.Rows[index].Cells["Key"].Value))
                            m_objKeyArrayList.Add(m_dgvGridView.Rows[index].Cells["Key"].Value);
                    }
                }
                if (m_objKeyArrayList.Count != 0)
                {
                    // The list is passed by ref so the helper can add to it in place before it is
                    // raised.
                    CUIFunctions.InsertMsgCode(ref m_objKeyArrayList);
                    fireEventExportToMarketWatch((ArrayList)m_objKeyArrayList);
                }
                m_objKeyArrayList.Clear();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmIndexBetaValues", "m_ToolStripMenuItemExportToMarketWatch_Click()", ex.Message, 1);
            }
        }

        #endregion

        #region  Chart
        /// <summary>
        /// Raises the chart event for the selected row's key and series text, with message type 2
        /// for index symbols. Grids with no rows, or three or fewer columns, are ignored.
        /// </summary>
        private void m_ToolStripMenuItemChart_Click(object sender, EventArgs e)
        {
            try
            {
                // Three columns or fewer is treated as no data loaded, the same threshold used for
                // export, quote and time & sales.
                if (m_dgvGridView.RowCount <= 0 || m_dgvGridView.ColumnCount <= 3)
                    return;

                string l_strKey = "";
                string l_strSymbol = "";
                string l_strSeries = "";
                // With no selection the event still fires, with empty key and series and the
                // previous message type.
                if (m_dgvGridView.SelectedCells.Count > 0)
                {
                    int l_nSelectedRow = m_dgvGridView.SelectedCells[0].RowIndex;
                    if (m_dgvGridView.Columns.Contains("Key") && m_dgvGridView.Columns.Contains("SymbolForChart"))
                    {
                        if (m_dgvGridView.Rows[l_nSelectedRow].Cells["Key"].Value != null && Convert.ToString(m_dgvGridView.Rows[l_nSelectedRow].Cells["Key"].Value) != "")
                        {
                            l_strKey = m_dgvGridView.Rows[l_nSelectedRow].Cells["Key"].Value.ToString();
                        }


                        if (m_dgvGridView.Rows[l_nSelectedRow].Cells["SymbolForChart"].Value != null && Convert.ToString(m_dgvGridView.Rows[l_nSelectedRow].Cells["SymbolForChart"].Value) != "")
                        {
                            l_strSymbol = m_dgvGridView.Rows[l_nSelectedRow].Cells["SymbolForChart"].Value.ToString();
                        }
                        // Index symbols switch the chart message type to 2. Other symbols use
                        // type 1.
                        if (l_strSymbol == "SENSEX" || l_strSymbol == "S&P CNX NIFTY" || l_strSymbol == "CNX NIFTY" || l_strSymbol == "NIFTY" || l_strSymbol == "NIFTY 50")
                        {
                            m_nMsgType = 2;
                        }
                        else
                        {
                            m_nMsgType = 1;
                        }

                        if (m_dgvGridView.Rows[l_nSelectedRow].Cells["SeriesForChart"].Value != null && Convert.ToString(m_dgvGridView.Rows[l_nSelectedRow].Cells["SeriesForChart"].Value) != "")
                        {
                            l_strSeries = m_dgvGridView.Rows[l_nSelectedRow].Cells["SeriesForChart"].Value.ToString();
                        }
                    }
                }
                // The view type stays "CompactChart" for every request from this window.
                fireApplychartevent(m_nMsgType, m_strViewType, l_strKey, l_strSeries);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmIndexBetaValues", "m_ToolStripMenuItemChart_Click()", ex.Message, 1);
            }
        }

        #endregion

        /// <summary>
        /// A right-click first recomputes the menu items' enabled state, then selects the clicked
        /// cell so menu actions act on that row. Clicks outside a cell leave the selection as it
        /// was.
        /// </summary>
        private void m_dgvGridView_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Right)
                {
                    // Null sender and event args are fine here because the opening handler reads
                    // neither.
                    m_ContextMenuStrip_Opening(null, null);
                    DataGridView.HitTestInfo l_objHitTest = m_dgvGridView.HitTest(e.X, e.Y);
                    // HitTest returns -1 indexes for headers and empty space, and these are
                    // filtered out.
                    if (l_objHitTest.RowIndex >= 0 && l_objHitTest.ColumnIndex >= 0)
                        m_dgvGridView[l_objHitTest.ColumnIndex, l_objHitTest.RowIndex].Selected = true;
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmIndexBetaValues", "m_dgvGridView_MouseDown()", ex.Message, 1);
            }
        }

        /// <summary>
        /// Passes left-button drags to the base grid handler; the grid's AllowDrop is set in the
        /// designer.
        /// </summary>
        private void m_dgvGridView_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
                {
                    m_DgvControl_MouseMove(sender, e);
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmIndexBetaValues", "m_dgvGridView_MouseMove()", ex.Message, 1);
            }
        }

        #region GetQuote

        /// <summary>
        /// Requests a quote for the selected row's key with segment id 0, and does nothing when the
        /// key is empty.
        /// </summary>
        private void m_ToolStripMenuItemGetQuote_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_dgvGridView.RowCount <= 0 || m_dgvGridView.ColumnCount <= 3)
                    return;

                // Segment id 0 is passed unchanged.
                int l_nSegmentId = 0;
                string l_strKey = "";
                if (m_dgvGridView.SelectedCells.Count > 0)
                {
                    int l_nSelectedRow = m_dgvGridView.SelectedCells[0].RowIndex;
                    if (m_dgvGridView.Columns.Contains("Key"))
                    {
                        l_strKey = m_dgvGridView.Rows[l_nSelectedRow].Cells["Key"].Value.ToString();
                    }
                }
                // An empty key, such as on the summary row, stops here before any event is raised.
                if (l_strKey == "" || l_strKey == null)
                    return;
                AttachGetQuoteEvent(this, l_strKey, l_nSegmentId);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmIndexBetaValues", "m_ToolStripMenuItemGetQuote_Click()", ex.Message, 1);
            }
        }
        #endregion

        #region Time N Sales

        /// <summary>
        /// Same key lookup as Get Quote, raising the time-and-sales event instead; an empty key
        /// does nothing, and a null cell value throws and is logged.
        /// </summary>
        private void m_ToolStripMenuItemTimeAndSales_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_dgvGridView.RowCount <= 0 || m_dgvGridView.ColumnCount <= 3)
                    return;

                int l_nSegmentId = 0;
                string l_strKey = "";
                if (m_dgvGridView.SelectedCells.Count > 0)
                {
                    int l_nSelectedRow = m_dgvGridView.SelectedCells[0].RowIndex;
                    if (m_dgvGridView.Columns.Contains("Key"))
                    {
                        l_strKey = m_dgvGridView.Rows[l_nSelectedRow].Cells["Key"].Value.ToString();
                    }
                }
                if (l_strKey == "" || l_strKey == null)
                    return;
                AttachTimeAndSalesEvent(l_strKey, l_nSegmentId);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmIndexBetaValues", "m_ToolStripMenuItemTimeAndSales_Click()", ex.Message, 1);
            }
        }

        #endregion


        #region Copy Section

        /// <summary>
        /// Copy and Cut pass this window to the base events.
        /// </summary>
        private void m_ToolStripMenuItemCopyObject_Click(object sender, EventArgs e)
        {
            try
            {
                fireEventCopyObject(this);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmIndexBetaValues", "m_ToolStripMenuItemCopyObject_Click()", ex.Message, 1);
            } 
        }
        #endregion

        #region Cut Section

        private void m_ToolStripMenuItemCutObject_Click(object sender, EventArgs e)
        {
            try
            {
                fireEventCutObject(this);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmIndexBetaValues", "m_ToolStripMenuItemCutObject_Click()", ex.Message, 1);
            }
        }
        #endregion



        #region Window Option


        private void m_ToolStripMenuItemClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Minimising sets the minimise flag and clears the maximise flag, the state that Restore
        /// later checks.
        /// </summary>
        private void m_ToolStripMenuItemMinimize_Click(object sender, EventArgs e)
        {
            WindowState = FormWindowState.Minimized;

            if (!m_bMinimize)
                m_bMinimize = true;
            m_bMaximize = false;
        }

        /// <summary>
        /// Maximises the window through the base Maximise and records the flags.
        /// </summary>
        private void m_ToolStripMenuItemMaximize_Click(object sender, EventArgs e)
        {
            // Because the flag is cleared just before the test, every click takes the maximise
            // branch.
            m_bMaximize = false;
            if (!m_bMaximize)
            {
                if (m_bMinimize)
                    m_bMinimize = false;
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
        /// After a workspace load, Restore goes back to the default size and location once. A
        /// maximised window goes back to its saved restore size and location. A minimised,
        /// non-maximised window is maximised instead, and a normal window is left alone.
        /// </summary>
        private void m_ToolStripMenuItemRestore_Click(object sender, EventArgs e)
        {
            if (m_bCheckWorkSpaceLoad)
            {
                Size = m_objDefaultSize;
                Location = m_objDefaultLocation;
                m_bCheckWorkSpaceLoad = false;
            }
            else if (!m_bMaximize)
            {
                // This branch sets the maximised flag, so the next Restore takes the restore-size
                // path.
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

        #endregion
        #endregion
        #endregion


        #region Functions implemented From frmUIBaseAsync

        /// <summary>
        /// Runs the fetch and key building together under the shared lock, so CallBackOnMainThread
        /// never sees a result without its helper columns.
        /// </summary>
        public override void ProcessFunctionAsync()
        {
            lock (m_objDataSetLock)
            {
                // The fetch runs off the UI thread and replaces m_objDataSet by ref while the
                // shared lock is held.
                RaiseBaseEvent(this, m_stRequestStructure, ref m_objDataSet);
                // CreateChartKey runs only when the fetch returned at least one table.
                if (m_objDataSet != null && m_objDataSet.Tables.Count > 0)
                    CreateChartKey();
            }

        }


        /// <summary>
        /// On the UI thread, binds the new result when one arrived. With no tables it hides the
        /// footnotes and helper columns and returns. If the fetch left the data set null, reading
        /// Tables throws, and the catch logs it and hides m_PanelFront.
        /// </summary>
        public override void CallBackOnMainThread()
        {
            try
            {
                lock (m_objDataSetLock)
                {
                    // An empty result leaves the grid showing the previous binding.
                    if (m_objDataSet.Tables.Count <= 0)
                    {
                        m_PanelFootnotes.Visible = false;
                        if (m_dgvGridView.Columns.Contains("Key")) m_dgvGridView.Columns["Key"].Visible = false;
                        if (m_dgvGridView.Columns.Contains("SymbolForChart")) m_dgvGridView.Columns["SymbolForChart"].Visible = false;
                        if (m_dgvGridView.Columns.Contains("SeriesForChart")) m_dgvGridView.Columns["SeriesForChart"].Visible = false;
                        return;
                    }
                    // FillGridView copies m_objDataSet while the lock is held, so the fetch thread
                    // cannot replace it mid-copy.
                    FillGridView();

                    // The caption is set only when the title is shown, while Tag is always reset
                    // for printing and the title toggle.
                    if (IsTitleVisible)
                        Text = m_strTitle;

                    Tag = m_strTitle;
                }
                // m_PanelFront is hidden on every path that does not return early. On the
                // empty-result path it stays visible.
                m_PanelFront.Visible = false;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "CallBackOnMainThread()", ex.Message, 3);
                m_PanelFront.Visible = false;
            }
        }
        #endregion
    }
}
