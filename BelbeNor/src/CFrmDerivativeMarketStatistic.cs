/*
 * Drives a window that lists derivative market statistics for a chosen exchange, instrument,
 * option type and expiry. Picking an exchange fills the instrument list, and picking an instrument
 * fills the option-type list; these combo handlers call FormAndProcessRequest, which packs the
 * choices into a pipe-delimited filter and hands it to the base class's asynchronous process.
 * ProcessFunctionAsync fills m_objDataSet and CreateChartKey adds to each row a lookup key, chart
 * labels and the expiry list, all under a lock on that data set. CallBackOnMainThread then binds
 * the grid, keeps a copy in m_objDataSetBKP and refills the expiry combo. A later expiry choice
 * re-filters that copy through FilterOnExpDate without a new request, while m_bCheckFormLoad and
 * the workspace flags decide during start-up which combo change may send the request.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Threading;

using TickerPlant_Common;
using TickerPlant_UI;
using FennoRel;
using TickerPlant_NSE;
using TickerPlant_MCX_SE;


namespace BelbeNor
{
	/// <summary>
	/// Class  CFrmDerivativeMarketStatistic
	/// Implements the functionality of Derivatives > Market Statistics
	/// </summary>
    public partial class CFrmDerivativeMarketStatistic : frmUIBaseAsync
    {
        #region <Variable Declaration>
        /// <summary>
        /// Header strip holding the zoom buttons and filter combos; the Header menu toggle hides or
        /// shows it and records the state in m_bIsHeaderVisible.
        /// </summary>
        private Panel m_PanelHeader;
        private Label m_LabelExchange;
        /// <summary>
        /// Exchange selector. Its SelectedIndexChanged handler starts the refill-and-request
        /// cascade, and its Text picks the segment in FormAndProcessRequest, the key builder in
        /// CreateChartKey and the label prefix in the chart handler.
        /// </summary>
        private CTickerPlantComboBox m_TPComboBoxExchange;
        private Label m_LableInstrumentName;
        /// <summary>
        /// Instrument selector. Its text is sent as the instrument filter in the request and is
        /// also the value of the sInstrumentName RowFilter applied when a response is bound.
        /// </summary>
        private CTickerPlantComboBox m_TPInstrumentNameComboBox;
        private Label m_LabelOptionType;
        /// <summary>
        /// Option-type selector. FillOptionTypeComboBox rebuilds it only when it already holds
        /// items, which is why the exchange handler seeds it with ALL before filling the
        /// instruments.
        /// </summary>
        private CTickerPlantComboBox m_TPOptionComboBox;
        /// <summary>
        /// Shared context menu. SetAttributes attaches it to the form, and
        /// m_ContextMenuStrip_Opening sets the export item's state; the grid's right-click handler
        /// also calls that method by hand.
        /// </summary>
        private ContextMenuStrip m_ContextMenuStrip;
        private ToolStripMenuItem m_ToolStripMenuItemPrintPreview;
        private ToolStripMenuItem m_ToolStripMenuItemPint;
        private ToolStripMenuItem m_ToolStripMenuItemVisualSettings;
        private ToolStripMenuItem m_ToolStripMenuItemExportExcel;
        private ToolStripMenuItem m_ToolStripMenuItemSelectField;
        private ToolStripMenuItem m_ToolStripMenuItemSaveColumnProfile;
        /// <summary>
        /// Zoom buttons; Ctrl with the plus or minus keys reaches the same handlers through the
        /// form's KeyDown handler.
        /// </summary>
        private Button m_btnZoomOut;
        private Button m_btnZoomIn;
        private ToolStripMenuItem m_ToolStripMenuItemScrollBars;
        private ToolStripMenuItem m_ToolStripMenuItemScrollBarNone;
        private ToolStripMenuItem m_ToolStripMenuItemScrollBarHorizontal;
        private ToolStripMenuItem m_ToolStripMenuItemScrollBarVertical;
        private ToolStripMenuItem m_ToolStripMenuItemScrollBarBoth;
        private Panel m_PanelLabel;
        private Panel m_PanelBody;
        private Panel m_PanelGridView;
        /// <summary>
        /// Editable heading above the grid. Its text is copied into m_strLabel, and its colours
        /// follow the visual settings except while it is being edited.
        /// </summary>
        private TextBox m_TxtBoxLabel;
        private ToolStripMenuItem m_ToolStripMenuItemExportToMarketWatch;
        private ToolStripMenuItem m_ToolStripMenuItemChart;
        /// <summary>
        /// Result grid. Columns come only from the column profile, because
        /// UpdateColumnProfileInGridView turns AutoGenerateColumns off, and the row of the first
        /// selected cell is the row that chart, quote and time-and-sales read.
        /// </summary>
        private DataGridView m_dgvGridView;
        private ToolStripMenuItem m_ToolStripMenuItemGetQuote;
        private ToolStripMenuItem m_ToolStripMenuItemTimeSales;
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

        private Label m_LabelExpiry;
        /// <summary>
        /// Expiry selector, refilled from m_objArrryList after each response; changing it
        /// re-filters the stored copy of the data without sending a request.
        /// </summary>
        private CTickerPlantComboBox m_TPComboBoxExpiry;
        /// <summary>
        /// Record-count box limited to three digits; it and its label start hidden in the designer.
        /// </summary>
        private CLorvaDexTextBoxNumeric m_TPTextBoxNoOfRecords;
        private Label m_LabelRecords;

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Request built by FormAndProcessRequest and read by ProcessFunctionAsync when it calls
        /// RaiseBaseEvent; it is rebuilt from scratch for every request.
        /// </summary>
        private tagInfoFeedRequestStructure m_stRequestStructure;
        
        private Object m_nLockVar = new object();
        /// <summary>
        /// Latest response. FormAndProcessRequest replaces it with an empty DataSet before each
        /// request, RaiseBaseEvent fills it by ref, and ProcessFunctionAsync, CreateChartKey and
        /// CallBackOnMainThread each lock on the instance they find here.
        /// </summary>
        private DataSet m_objDataSet;
        /// <summary>
        /// Set to true for the duration of SetAttributes and cleared at its end.
        /// </summary>
        private bool m_bIsFirstTime = false;
        private CFrmUISelectFields m_objFrmUISelectFields;
        public string m_strFormName = "CFrmDerivativeMarketStatistic";
        /// <summary>
        /// Optional source for the instrument combo; FillInstrumentNameComboBox binds the combo to
        /// it, with an ALL row inserted first, only when it holds at least one table.
        /// </summary>
        private DataSet DataSetds = new DataSet();
        private ArrayList l_arrListGroup = new ArrayList();
        private ArrayList l_arrListSector = new ArrayList();
        private ArrayList l_arrListIndex = new ArrayList();
        /// <summary>
        /// Copy of the last response, taken in CallBackOnMainThread; expiry changes filter this
        /// copy instead of requesting the data again.
        /// </summary>
        private DataSet m_objDataSetBKP = new DataSet();
        /// <summary>
        /// Distinct instrument keys that CreateChartKey built for the current response; Export To
        /// MarketWatch sends the whole list.
        /// </summary>
        private ArrayList m_objKeyArrayList = new ArrayList();
        private ArrayList m_objArrayKeyCollection = new ArrayList();
        private Size l_ObjRestoreSize;
        private Point l_objLocation;
        /// <summary>
        /// Entries for the expiry combo: ALL and the near, next and far constants first, then each
        /// distinct expiry text found in the response, in sExpiryDate order.
        /// </summary>
        private ArrayList m_objArrryList = new ArrayList();
        /// <summary>
        /// Expiry text to reselect after the next response; it is set by the expiry handler, or
        /// from the workspace's Volume value when a workspace loads.
        /// </summary>
        private string m_strSelectedExpiry = "";
        /// <summary>
        /// Last font size computed by the zoom buttons, held as a whole number.
        /// </summary>
        private int m_nCurrentFont = 0;
        /// <summary>
        /// Either empty or '   LUT : ' followed by the day taken from the response's nMsgTimeStamp;
        /// it is appended to Tag, the caption and the CSV export header.
        /// </summary>
        private string m_strLastUpdateTime = "";
        private int m_nSegmentID = 0;
        /// <summary>
        /// MaxTimeStamp of the last response, sent as the 1195 field of the next request. It is -1
        /// until a response supplies one, and the combo handlers reset it to -1 before each request
        /// they send.
        /// </summary>
        private long m_nLastUpdateTime = -1;
        /// <summary>
        /// Passed unchanged, together with m_strViewType, as the first argument of the chart event.
        /// </summary>
        private int m_nMsgType = 1;
        private string m_strViewType = "CompactChart";

        public int TERMINAL_EQUITY_MARKET_SATISTIC_SP_CNX_NIFTY = 19;
        public int TERMINAL_EQUITY_MARKET_STATISTIC_BSE_SENSITIVE = 13;

        bool m_bOnlineDataSetFlag = false;
        #endregion<Variable Declaration>
        /// <summary>
        /// Start-up phase flag. It is set by SetAttributes and at the start of each exchange
        /// change, and cleared when Load finishes and when an exchange change leaves both combos
        /// with items; the combo handlers read it to decide whether to select index 0 and whether
        /// to send a request.
        /// </summary>
        private bool m_bCheckFormLoad = false;
        #region <Windows Form Designer generated code>
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed</param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here; the base Dispose runs in every case,
            // whatever the flag.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out the controls of the window
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CFrmDerivativeMarketStatistic));
            this.m_PanelHeader = new System.Windows.Forms.Panel();
            this.m_LabelExpiry = new System.Windows.Forms.Label();
            this.m_TPComboBoxExpiry = new CTickerPlantComboBox();
            this.m_btnZoomOut = new System.Windows.Forms.Button();
            this.m_btnZoomIn = new System.Windows.Forms.Button();
            this.m_LabelExchange = new System.Windows.Forms.Label();
            this.m_TPComboBoxExchange = new CTickerPlantComboBox();
            this.m_LableInstrumentName = new System.Windows.Forms.Label();
            this.m_TPInstrumentNameComboBox = new CTickerPlantComboBox();
            this.m_LabelOptionType = new System.Windows.Forms.Label();
            this.m_TPOptionComboBox = new CTickerPlantComboBox();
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
            this.m_ToolStripMenuItemTimeSales = new System.Windows.Forms.ToolStripMenuItem();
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
            this.m_PanelGridView = new System.Windows.Forms.Panel();
            this.m_dgvGridView = new System.Windows.Forms.DataGridView();
            this.m_TPTextBoxNoOfRecords = new CLorvaDexTextBoxNumeric();
            this.m_LabelRecords = new System.Windows.Forms.Label();
            this.m_PanelHeader.SuspendLayout();
            this.m_ContextMenuStrip.SuspendLayout();
            this.m_PanelLabel.SuspendLayout();
            this.m_PanelBody.SuspendLayout();
            this.m_PanelGridView.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // m_PanelHeader
            // 
            this.m_PanelHeader.Controls.Add(this.m_TPTextBoxNoOfRecords);
            this.m_PanelHeader.Controls.Add(this.m_LabelRecords);
            this.m_PanelHeader.Controls.Add(this.m_LabelExpiry);
            this.m_PanelHeader.Controls.Add(this.m_TPComboBoxExpiry);
            this.m_PanelHeader.Controls.Add(this.m_btnZoomOut);
            this.m_PanelHeader.Controls.Add(this.m_btnZoomIn);
            this.m_PanelHeader.Controls.Add(this.m_LabelExchange);
            this.m_PanelHeader.Controls.Add(this.m_TPComboBoxExchange);
            this.m_PanelHeader.Controls.Add(this.m_LableInstrumentName);
            this.m_PanelHeader.Controls.Add(this.m_TPInstrumentNameComboBox);
            this.m_PanelHeader.Controls.Add(this.m_LabelOptionType);
            this.m_PanelHeader.Controls.Add(this.m_TPOptionComboBox);
            this.m_PanelHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_PanelHeader.Location = new System.Drawing.Point(0, 0);
            this.m_PanelHeader.Name = "m_PanelHeader";
            this.m_PanelHeader.Size = new System.Drawing.Size(997, 33);
            this.m_PanelHeader.TabIndex = 15;
            this.m_PanelHeader.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_PanelHeader_MouseUp);
            // 
            // m_LabelExpiry
            // 
            this.m_LabelExpiry.AutoSize = true;
            this.m_LabelExpiry.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelExpiry.Location = new System.Drawing.Point(571, 10);
            this.m_LabelExpiry.Name = "m_LabelExpiry";
            this.m_LabelExpiry.Size = new System.Drawing.Size(63, 13);
            this.m_LabelExpiry.TabIndex = 32;
            this.m_LabelExpiry.Text = "Expiry Date";
            // 
            // m_TPComboBoxExpiry
            // 
            this.m_TPComboBoxExpiry.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_TPComboBoxExpiry.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPComboBoxExpiry.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_TPComboBoxExpiry.FormattingEnabled = true;
            this.m_TPComboBoxExpiry.Location = new System.Drawing.Point(635, 7);
            this.m_TPComboBoxExpiry.Name = "m_TPComboBoxExpiry";
            this.m_TPComboBoxExpiry.Size = new System.Drawing.Size(101, 21);
            this.m_TPComboBoxExpiry.TabIndex = 33;
            this.m_TPComboBoxExpiry.SelectedIndexChanged += new System.EventHandler(this.m_TPComboBoxExpiry_SelectedIndexChanged);
            // 
            // m_btnZoomOut
            // 
            this.m_btnZoomOut.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_btnZoomOut.Location = new System.Drawing.Point(33, 5);
            this.m_btnZoomOut.Name = "m_btnZoomOut";
            this.m_btnZoomOut.Size = new System.Drawing.Size(30, 23);
            this.m_btnZoomOut.TabIndex = 19;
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
            this.m_btnZoomIn.TabIndex = 18;
            this.m_btnZoomIn.Text = "A+";
            this.m_btnZoomIn.UseVisualStyleBackColor = true;
            this.m_btnZoomIn.Click += new System.EventHandler(this.m_btnZoomIn_Click);
            // 
            // m_LabelExchange
            // 
            this.m_LabelExchange.AutoSize = true;
            this.m_LabelExchange.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelExchange.Location = new System.Drawing.Point(65, 9);
            this.m_LabelExchange.Name = "m_LabelExchange";
            this.m_LabelExchange.Size = new System.Drawing.Size(54, 13);
            this.m_LabelExchange.TabIndex = 0;
            this.m_LabelExchange.Text = "Exchange";
            // 
            // m_TPComboBoxExchange
            // 
            this.m_TPComboBoxExchange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_TPComboBoxExchange.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPComboBoxExchange.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_TPComboBoxExchange.FormattingEnabled = true;
            this.m_TPComboBoxExchange.Location = new System.Drawing.Point(122, 6);
            this.m_TPComboBoxExchange.Name = "m_TPComboBoxExchange";
            this.m_TPComboBoxExchange.Size = new System.Drawing.Size(60, 21);
            this.m_TPComboBoxExchange.TabIndex = 1;
            this.m_TPComboBoxExchange.SelectedIndexChanged += new System.EventHandler(this.m_TPComboBoxExchange_SelectedIndexChanged);
            // 
            // m_LableInstrumentName
            // 
            this.m_LableInstrumentName.AutoSize = true;
            this.m_LableInstrumentName.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LableInstrumentName.Location = new System.Drawing.Point(189, 9);
            this.m_LableInstrumentName.Name = "m_LableInstrumentName";
            this.m_LableInstrumentName.Size = new System.Drawing.Size(97, 13);
            this.m_LableInstrumentName.TabIndex = 2;
            this.m_LableInstrumentName.Text = "Instrument Name :";
            // 
            // m_TPInstrumentNameComboBox
            // 
            this.m_TPInstrumentNameComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_TPInstrumentNameComboBox.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPInstrumentNameComboBox.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_TPInstrumentNameComboBox.FormattingEnabled = true;
            this.m_TPInstrumentNameComboBox.Location = new System.Drawing.Point(292, 6);
            this.m_TPInstrumentNameComboBox.Name = "m_TPInstrumentNameComboBox";
            this.m_TPInstrumentNameComboBox.Size = new System.Drawing.Size(105, 21);
            this.m_TPInstrumentNameComboBox.TabIndex = 3;
            this.m_TPInstrumentNameComboBox.SelectedIndexChanged += new System.EventHandler(this.m_TPInstrumentNameComboBox_SelectedIndexChanged);
            // 
            // m_LabelOptionType
            // 
            this.m_LabelOptionType.AutoSize = true;
            this.m_LabelOptionType.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelOptionType.Location = new System.Drawing.Point(412, 10);
            this.m_LabelOptionType.Name = "m_LabelOptionType";
            this.m_LabelOptionType.Size = new System.Drawing.Size(63, 13);
            this.m_LabelOptionType.TabIndex = 4;
            this.m_LabelOptionType.Text = "OptionType";
            // 
            // m_TPOptionComboBox
            // 
            this.m_TPOptionComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_TPOptionComboBox.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPOptionComboBox.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_TPOptionComboBox.FormattingEnabled = true;
            this.m_TPOptionComboBox.Location = new System.Drawing.Point(481, 5);
            this.m_TPOptionComboBox.Name = "m_TPOptionComboBox";
            this.m_TPOptionComboBox.Size = new System.Drawing.Size(66, 21);
            this.m_TPOptionComboBox.TabIndex = 4;
            this.m_TPOptionComboBox.SelectedIndexChanged += new System.EventHandler(this.m_TPOptionComboBox_SelectedIndexChanged);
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
            this.m_ToolStripMenuItemTimeSales,
            this.m_ToolStripMenuItemWindowOption,
            this.m_ToolStripMenuItemManageObject});
            this.m_ContextMenuStrip.Name = "m_ContextMenuStrip";
            this.m_ContextMenuStrip.Size = new System.Drawing.Size(198, 312);
            this.m_ContextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.m_ContextMenuStrip_Opening);
            // 
            // m_ToolStripMenuItemPint
            // 
            this.m_ToolStripMenuItemPint.Name = "m_ToolStripMenuItemPint";
            this.m_ToolStripMenuItemPint.Size = new System.Drawing.Size(197, 22);
            this.m_ToolStripMenuItemPint.Text = "Print";
            this.m_ToolStripMenuItemPint.Click += new System.EventHandler(this.m_ToolStripMenuItemPint_Click);
            // 
            // m_ToolStripMenuItemPrintPreview
            // 
            this.m_ToolStripMenuItemPrintPreview.Name = "m_ToolStripMenuItemPrintPreview";
            this.m_ToolStripMenuItemPrintPreview.Size = new System.Drawing.Size(197, 22);
            this.m_ToolStripMenuItemPrintPreview.Text = "Print Preview";
            this.m_ToolStripMenuItemPrintPreview.Click += new System.EventHandler(this.m_ToolStripMenuItemPrintPreview_Click);
            // 
            // m_ToolStripMenuItemSelectField
            // 
            this.m_ToolStripMenuItemSelectField.Name = "m_ToolStripMenuItemSelectField";
            this.m_ToolStripMenuItemSelectField.Size = new System.Drawing.Size(197, 22);
            this.m_ToolStripMenuItemSelectField.Text = "Select Fields";
            this.m_ToolStripMenuItemSelectField.Click += new System.EventHandler(this.m_ToolStripMenuItemSelectField_Click);
            // 
            // m_ToolStripMenuItemSaveColumnProfile
            // 
            this.m_ToolStripMenuItemSaveColumnProfile.Name = "m_ToolStripMenuItemSaveColumnProfile";
            this.m_ToolStripMenuItemSaveColumnProfile.Size = new System.Drawing.Size(197, 22);
            this.m_ToolStripMenuItemSaveColumnProfile.Text = "Save Column Profile";
            this.m_ToolStripMenuItemSaveColumnProfile.Visible = false;
            this.m_ToolStripMenuItemSaveColumnProfile.Click += new System.EventHandler(this.m_ToolStripMenuItemSaveColumnProfile_Click);
            // 
            // m_ToolStripMenuItemScrollBars
            // 
            this.m_ToolStripMenuItemScrollBars.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemScrollBarNone,
            this.m_ToolStripMenuItemScrollBarHorizontal,
            this.m_ToolStripMenuItemScrollBarVertical,
            this.m_ToolStripMenuItemScrollBarBoth});
            this.m_ToolStripMenuItemScrollBars.Name = "m_ToolStripMenuItemScrollBars";
            this.m_ToolStripMenuItemScrollBars.Size = new System.Drawing.Size(197, 22);
            this.m_ToolStripMenuItemScrollBars.Text = "ScrollBars";
            // 
            // m_ToolStripMenuItemScrollBarNone
            // 
            this.m_ToolStripMenuItemScrollBarNone.Name = "m_ToolStripMenuItemScrollBarNone";
            this.m_ToolStripMenuItemScrollBarNone.Size = new System.Drawing.Size(129, 22);
            this.m_ToolStripMenuItemScrollBarNone.Text = "None";
            this.m_ToolStripMenuItemScrollBarNone.Click += new System.EventHandler(this.m_ToolStripMenuItemScrollBarNone_Click);
            // 
            // m_ToolStripMenuItemScrollBarHorizontal
            // 
            this.m_ToolStripMenuItemScrollBarHorizontal.Name = "m_ToolStripMenuItemScrollBarHorizontal";
            this.m_ToolStripMenuItemScrollBarHorizontal.Size = new System.Drawing.Size(129, 22);
            this.m_ToolStripMenuItemScrollBarHorizontal.Text = "Horizontal";
            this.m_ToolStripMenuItemScrollBarHorizontal.Click += new System.EventHandler(this.m_ToolStripMenuItemScrollBarHorizontal_Click);
            // 
            // m_ToolStripMenuItemScrollBarVertical
            // 
            this.m_ToolStripMenuItemScrollBarVertical.Name = "m_ToolStripMenuItemScrollBarVertical";
            this.m_ToolStripMenuItemScrollBarVertical.Size = new System.Drawing.Size(129, 22);
            this.m_ToolStripMenuItemScrollBarVertical.Text = "Vertical";
            this.m_ToolStripMenuItemScrollBarVertical.Click += new System.EventHandler(this.m_ToolStripMenuItemScrollBarVertical_Click);
            // 
            // m_ToolStripMenuItemScrollBarBoth
            // 
            this.m_ToolStripMenuItemScrollBarBoth.Name = "m_ToolStripMenuItemScrollBarBoth";
            this.m_ToolStripMenuItemScrollBarBoth.Size = new System.Drawing.Size(129, 22);
            this.m_ToolStripMenuItemScrollBarBoth.Text = "Both";
            this.m_ToolStripMenuItemScrollBarBoth.Click += new System.EventHandler(this.m_ToolStripMenuItemScrollBarBoth_Click);
            // 
            // m_ToolStripMenuItemVisualSettings
            // 
            this.m_ToolStripMenuItemVisualSettings.Name = "m_ToolStripMenuItemVisualSettings";
            this.m_ToolStripMenuItemVisualSettings.Size = new System.Drawing.Size(197, 22);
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
            this.m_ToolStripMenuItemShowHide.Size = new System.Drawing.Size(197, 22);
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
            this.m_ToolStripMenuItemTitle.Text = "Title";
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
            // m_ToolStripMenuItemLabel
            // 
            this.m_ToolStripMenuItemLabel.Checked = true;
            this.m_ToolStripMenuItemLabel.CheckOnClick = true;
            this.m_ToolStripMenuItemLabel.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_ToolStripMenuItemLabel.Name = "m_ToolStripMenuItemLabel";
            this.m_ToolStripMenuItemLabel.Size = new System.Drawing.Size(112, 22);
            this.m_ToolStripMenuItemLabel.Text = "Label";
            this.m_ToolStripMenuItemLabel.CheckedChanged += new System.EventHandler(this.m_ToolStripMenuItemLabel_CheckedChanged);
            // 
            // m_ToolStripMenuItemExportExcel
            // 
            this.m_ToolStripMenuItemExportExcel.Name = "m_ToolStripMenuItemExportExcel";
            this.m_ToolStripMenuItemExportExcel.Size = new System.Drawing.Size(197, 22);
            this.m_ToolStripMenuItemExportExcel.Text = "Export Excel";
            this.m_ToolStripMenuItemExportExcel.Click += new System.EventHandler(this.m_ToolStripMenuItemExportExcel_Click);
            // 
            // m_ToolStripMenuItemChart
            // 
            this.m_ToolStripMenuItemChart.Name = "m_ToolStripMenuItemChart";
            this.m_ToolStripMenuItemChart.ShortcutKeys = System.Windows.Forms.Keys.F6;
            this.m_ToolStripMenuItemChart.Size = new System.Drawing.Size(197, 22);
            this.m_ToolStripMenuItemChart.Text = "Chart";
            this.m_ToolStripMenuItemChart.Click += new System.EventHandler(this.m_ToolStripMenuItemChart_Click);
            // 
            // m_ToolStripMenuItemExportToMarketWatch
            // 
            this.m_ToolStripMenuItemExportToMarketWatch.Name = "m_ToolStripMenuItemExportToMarketWatch";
            this.m_ToolStripMenuItemExportToMarketWatch.Size = new System.Drawing.Size(197, 22);
            this.m_ToolStripMenuItemExportToMarketWatch.Text = "Export To MarketWatch";
            this.m_ToolStripMenuItemExportToMarketWatch.Click += new System.EventHandler(this.m_ToolStripMenuItemExportToMarketWatch_Click);
            // 
            // m_ToolStripMenuItemGetQuote
            // 
            this.m_ToolStripMenuItemGetQuote.Name = "m_ToolStripMenuItemGetQuote";
            this.m_ToolStripMenuItemGetQuote.Size = new System.Drawing.Size(197, 22);
            this.m_ToolStripMenuItemGetQuote.Text = "Get Quote";
            this.m_ToolStripMenuItemGetQuote.Click += new System.EventHandler(this.m_ToolStripMenuItemGetQuote_Click);
            // 
            // m_ToolStripMenuItemTimeSales
            // 
            this.m_ToolStripMenuItemTimeSales.Name = "m_ToolStripMenuItemTimeSales";
            this.m_ToolStripMenuItemTimeSales.ShortcutKeys = System.Windows.Forms.Keys.F2;
            this.m_ToolStripMenuItemTimeSales.Size = new System.Drawing.Size(197, 22);
            this.m_ToolStripMenuItemTimeSales.Text = "Time && Sales";
            this.m_ToolStripMenuItemTimeSales.Click += new System.EventHandler(this.m_ToolStripMenuItemTimeSales_Click);
            // 
            // m_ToolStripMenuItemWindowOption
            // 
            this.m_ToolStripMenuItemWindowOption.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemMaximize,
            this.m_ToolStripMenuItemRestore,
            this.m_ToolStripMenuItemMinimize,
            this.m_ToolStripMenuItemClose});
            this.m_ToolStripMenuItemWindowOption.Name = "m_ToolStripMenuItemWindowOption";
            this.m_ToolStripMenuItemWindowOption.Size = new System.Drawing.Size(197, 22);
            this.m_ToolStripMenuItemWindowOption.Text = "Window Option";
            this.m_ToolStripMenuItemWindowOption.Visible = false;
            // 
            // m_ToolStripMenuItemMaximize
            // 
            this.m_ToolStripMenuItemMaximize.Name = "m_ToolStripMenuItemMaximize";
            this.m_ToolStripMenuItemMaximize.Size = new System.Drawing.Size(124, 22);
            this.m_ToolStripMenuItemMaximize.Text = "Maximize";
            this.m_ToolStripMenuItemMaximize.Click += new System.EventHandler(this.m_ToolStripMenuItemMaximize_Click);
            // 
            // m_ToolStripMenuItemRestore
            // 
            this.m_ToolStripMenuItemRestore.Name = "m_ToolStripMenuItemRestore";
            this.m_ToolStripMenuItemRestore.Size = new System.Drawing.Size(124, 22);
            this.m_ToolStripMenuItemRestore.Text = "Restore";
            this.m_ToolStripMenuItemRestore.Click += new System.EventHandler(this.m_ToolStripMenuItemRestore_Click);
            // 
            // m_ToolStripMenuItemMinimize
            // 
            this.m_ToolStripMenuItemMinimize.Name = "m_ToolStripMenuItemMinimize";
            this.m_ToolStripMenuItemMinimize.Size = new System.Drawing.Size(124, 22);
            this.m_ToolStripMenuItemMinimize.Text = "Minimize";
            this.m_ToolStripMenuItemMinimize.Click += new System.EventHandler(this.m_ToolStripMenuItemMinimize_Click);
            // 
            // m_ToolStripMenuItemClose
            // 
            this.m_ToolStripMenuItemClose.Name = "m_ToolStripMenuItemClose";
            this.m_ToolStripMenuItemClose.Size = new System.Drawing.Size(124, 22);
            this.m_ToolStripMenuItemClose.Text = "Close";
            this.m_ToolStripMenuItemClose.Click += new System.EventHandler(this.m_ToolStripMenuItemClose_Click);
            // 
            // m_ToolStripMenuItemManageObject
            // 
            this.m_ToolStripMenuItemManageObject.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemCopyObject,
            this.m_ToolStripMenuItemCutObject});
            this.m_ToolStripMenuItemManageObject.Name = "m_ToolStripMenuItemManageObject";
            this.m_ToolStripMenuItemManageObject.Size = new System.Drawing.Size(197, 22);
            this.m_ToolStripMenuItemManageObject.Text = "Manage Object";
            this.m_ToolStripMenuItemManageObject.Visible = false;
            // 
            // m_ToolStripMenuItemCopyObject
            // 
            this.m_ToolStripMenuItemCopyObject.Name = "m_ToolStripMenuItemCopyObject";
            this.m_ToolStripMenuItemCopyObject.Size = new System.Drawing.Size(140, 22);
            this.m_ToolStripMenuItemCopyObject.Text = "Copy Object";
            this.m_ToolStripMenuItemCopyObject.Click += new System.EventHandler(this.m_ToolStripMenuItemCopyObject_Click);
            // 
            // m_ToolStripMenuItemCutObject
            // 
            this.m_ToolStripMenuItemCutObject.Name = "m_ToolStripMenuItemCutObject";
            this.m_ToolStripMenuItemCutObject.Size = new System.Drawing.Size(140, 22);
            this.m_ToolStripMenuItemCutObject.Text = "Cut Object";
            this.m_ToolStripMenuItemCutObject.Click += new System.EventHandler(this.m_ToolStripMenuItemCutObject_Click);
            // 
            // m_PanelLabel
            // 
            this.m_PanelLabel.Controls.Add(this.m_TxtBoxLabel);
            this.m_PanelLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_PanelLabel.Location = new System.Drawing.Point(0, 0);
            this.m_PanelLabel.Name = "m_PanelLabel";
            this.m_PanelLabel.Size = new System.Drawing.Size(997, 27);
            this.m_PanelLabel.TabIndex = 17;
            // 
            // m_TxtBoxLabel
            // 
            this.m_TxtBoxLabel.BackColor = System.Drawing.SystemColors.Highlight;
            this.m_TxtBoxLabel.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.m_TxtBoxLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TxtBoxLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_TxtBoxLabel.Location = new System.Drawing.Point(0, 0);
            this.m_TxtBoxLabel.Name = "m_TxtBoxLabel";
            this.m_TxtBoxLabel.Size = new System.Drawing.Size(997, 21);
            this.m_TxtBoxLabel.TabIndex = 0;
            this.m_TxtBoxLabel.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.m_TxtBoxLabel.TextChanged += new System.EventHandler(this.m_TxtBoxLabel_TextChanged);
            this.m_TxtBoxLabel.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_TxtBoxLabel_KeyDown);
            this.m_TxtBoxLabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_TxtBoxLabel_MouseDown);
            this.m_TxtBoxLabel.LostFocus += new System.EventHandler(this.m_TxtBoxLabel_LostFocus);
            // 
            // m_PanelBody
            // 
            this.m_PanelBody.Controls.Add(this.m_PanelGridView);
            this.m_PanelBody.Controls.Add(this.m_PanelHeader);
            this.m_PanelBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_PanelBody.Location = new System.Drawing.Point(0, 27);
            this.m_PanelBody.Name = "m_PanelBody";
            this.m_PanelBody.Size = new System.Drawing.Size(997, 289);
            this.m_PanelBody.TabIndex = 18;
            // 
            // m_PanelGridView
            // 
            this.m_PanelGridView.Controls.Add(this.m_dgvGridView);
            this.m_PanelGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_PanelGridView.Location = new System.Drawing.Point(0, 33);
            this.m_PanelGridView.Name = "m_PanelGridView";
            this.m_PanelGridView.Size = new System.Drawing.Size(997, 256);
            this.m_PanelGridView.TabIndex = 19;
            // 
            // m_dgvGridView
            // 
            this.m_dgvGridView.AllowDrop = true;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.m_dgvGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.m_dgvGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.m_dgvGridView.DefaultCellStyle = dataGridViewCellStyle2;
            this.m_dgvGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dgvGridView.EnableHeadersVisualStyles = false;
            this.m_dgvGridView.Location = new System.Drawing.Point(0, 0);
            this.m_dgvGridView.Name = "m_dgvGridView";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.m_dgvGridView.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.m_dgvGridView.Size = new System.Drawing.Size(997, 256);
            this.m_dgvGridView.TabIndex = 17;
            this.m_dgvGridView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_dgvGridView_MouseDown);
            this.m_dgvGridView.MouseMove += new System.Windows.Forms.MouseEventHandler(this.m_dgvGridView_MouseMove);
            this.m_dgvGridView.ColumnDisplayIndexChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.m_dgvGridView_ColumnDisplayIndexChanged);
            this.m_dgvGridView.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_dgvGridView_MouseUp);
            this.m_dgvGridView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_dgvGridView_KeyDown);
            this.m_dgvGridView.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_dgvGridView_KeyPress);
            this.m_dgvGridView.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.m_dgvGridView_ColumnWidthChanged);
            // 
            // m_TPTextBoxNoOfRecords
            // 
            this.m_TPTextBoxNoOfRecords.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TPTextBoxNoOfRecords.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPTextBoxNoOfRecords.Location = new System.Drawing.Point(839, 7);
            this.m_TPTextBoxNoOfRecords.MaxLength = 3;
            this.m_TPTextBoxNoOfRecords.Name = "m_TPTextBoxNoOfRecords";
            this.m_TPTextBoxNoOfRecords.Size = new System.Drawing.Size(25, 21);
            this.m_TPTextBoxNoOfRecords.TabIndex = 35;
            this.m_TPTextBoxNoOfRecords.Visible = false;
            // 
            // m_LabelRecords
            // 
            this.m_LabelRecords.AutoSize = true;
            this.m_LabelRecords.Location = new System.Drawing.Point(755, 10);
            this.m_LabelRecords.Name = "m_LabelRecords";
            this.m_LabelRecords.Size = new System.Drawing.Size(82, 13);
            this.m_LabelRecords.TabIndex = 34;
            this.m_LabelRecords.Text = "No of Record(s)";
            this.m_LabelRecords.Visible = false;
            // 
            // CFrmDerivativeMarketStatistic
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(997, 316);
            this.Controls.Add(this.m_PanelBody);
            this.Controls.Add(this.m_PanelLabel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "CFrmDerivativeMarketStatistic";
            this.Text = "Derivative - Market Statistic";
            this.Load += new System.EventHandler(this.CFrmDerivativeMarketStatistic_Load);
            this.VisibleChanged += new System.EventHandler(this.CFrmDerivativeMarketStatistic_VisibleChanged);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.CFrmDerivativeMarketStatistic_FormClosed);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CFrmDerivativeMarketStatistic_KeyDown);
            this.m_PanelHeader.ResumeLayout(false);
            this.m_PanelHeader.PerformLayout();
            this.m_ContextMenuStrip.ResumeLayout(false);
            this.m_PanelLabel.ResumeLayout(false);
            this.m_PanelLabel.PerformLayout();
            this.m_PanelBody.ResumeLayout(false);
            this.m_PanelGridView.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridView)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion <Windows Form Designer generated code>
        #region<CFrmDerivativeMarketStatistic>
        /// <summary>
        /// Constructor for Derivatives > Market Statistics
        /// </summary>
        public CFrmDerivativeMarketStatistic()
        {
            try
            {
                InitializeComponent();
                // Grid setup runs after InitializeComponent, because it needs the grid instance
                // that the designer code creates.
                SetGridProperties(m_dgvGridView, false);
                SetUIChartAndMarketWatchProperties(true, true, true, true);
                // The opening size comes from the base-class fields m_nWidth and m_nHeight, which
                // override the designer's client size.
                this.Size = new System.Drawing.Size(m_nWidth, m_nHeight);
                // The grid's starting Y position is stored for the base class; it has to be read
                // after InitializeComponent has placed the grid.
                m_nGridViewStartYLocation = m_dgvGridView.Location.Y;
                // m_objWindowTitleSize is the size the Title toggle re-applies; Load and each
                // opening of the context menu refresh it.
                m_objWindowTitleSize = this.Size;
            }
            catch (Exception l_oException)
            {
                // Like every handler in this class, a failure is logged under the class and method
                // name and is not rethrown, so the caller carries on.
                CErrorLog.WriteLog("CFrmDerivativeMarketStatistic", "CFrmDerivativeMarketStatistic()", l_oException.Message, 1);
            }
        }
        #endregion<CFrmDerivativeMarketStatistic>
        #region <SetVisualSetting>
        /// <summary>
        /// To set the Visual settings saved for the screen
        /// </summary>
        /// <param name="f_objVisualSettings"> Visual settings of paramater CVisualSettingStructure type</param>
        private void SetVisualSetting(CVisualSettingStructure f_objVisualSettings)
        {
            try
            {
                // Even rows take m_stColorEvenColor and alternating rows take m_stColorOddColor,
                // while both share the one fore colour.
                this.m_dgvGridView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
                this.m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
                this.m_dgvGridView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                this.m_dgvGridView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                this.m_dgvGridView.GridColor = f_objVisualSettings.m_stGridColor;
                // The grid background is given the even-row colour, so the space below the last
                // row shows the same colour as the rows.
                this.m_dgvGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
                this.m_dgvGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;
                // Here the grid-wide Font is set, whereas m_objVisualSettings_SetNewVisualSettings
                // sets DefaultCellStyle.Font and the header font, and the zoom buttons read and
                // write DefaultCellStyle.Font.
                Font l_FontGrid = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                m_dgvGridView.Font = l_FontGrid;

                #region<Label Filters>
                // An empty Color in the stored settings falls back to the CUIConstants default
                // label colours, so a settings file without label colours still gives a readable
                // heading.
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

                // A missing font name or a size of 0 falls back to Tahoma at size 12; (FontStyle)1
                // is FontStyle.Bold, so the fallback heading is bold.
                if (f_objVisualSettings.m_strLblFontName == null || f_objVisualSettings.m_nLblFontSize == 0)
                {
                    m_TxtBoxLabel.Font = new Font("Tahoma", Convert.ToSingle("12"), (FontStyle)Convert.ToInt32("1"));
                }
                else
                {
                    m_TxtBoxLabel.Font = new Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);
                }

                #endregion <Label Filters>

                #region <ColumnHeader Filters>
                // Header colours are overridden only when present; an empty value leaves the
                // designer's header style, with Control as background and WindowText as text
                // colour.
                if (!f_objVisualSettings.m_objColumnBackColor.IsEmpty)
                {
                    m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
                }

                if (!f_objVisualSettings.m_objColumnForeColor.IsEmpty)
                {
                    m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;
                }
                #endregion <ColumnHeader Filters>
                // The label panel is resized to the text box after the font change, because a
                // larger heading font makes the text box taller than the panel's designer height.
                this.m_PanelLabel.Height = this.m_TxtBoxLabel.Height;
            }
            catch (Exception l_oException)
            {
                CErrorLog.WriteLog("CFrmDerivativeMarketStatistic", "SetVisualSetting()", l_oException.Message, 1);
            }
        } 
        #endregion <SetVisualSetting>
        #region <GetWindowName>
        /// <summary>
        /// Returns name of the Window
        /// </summary>
        /// <returns> String containing name of the window </returns>
        public string GetWindowName()
        {
            // The returned name is a literal and does not depend on the form's Name or on
            // m_strFormName.
            return "CFrmDerivativeMarketStatistic";
        } 
        #endregion <GetWindowName>
        #region <CFrmDerivativeMarketStatistic_Load>
        /// <summary>
        /// Event Handler for Load Event
        /// </summary>
        /// <param name="sender"> Object that invokes the procedure</param>
        /// <param name="e"> Event Argument </param>
        private void CFrmDerivativeMarketStatistic_Load(object sender, EventArgs e)
        {
            try
            {
                // m_bIsFormLoad tells CFrmDerivativeMarketStatistic_VisibleChanged to skip its
                // request on the show that follows Load, because SetAttributes has already set off
                // one through the combo cascade.
                m_bIsFormLoad = true;
                m_objWindowTitleSize = this.Size;
                // A window opened fresh builds its columns, visual settings and combos in
                // SetAttributes; a window restored from a workspace instead takes its stored
                // expiry and window state here.
                if (!CheckWorkSpaceLoad)
                {
                    SetAttributes();
                }
                else
                {
                    if (!string.IsNullOrEmpty(Volume))
                    {
                        // The workspace's Volume value is kept as m_strSelectedExpiry, which
                        // CallBackOnMainThread reselects once it has rebuilt the expiry list from
                        // the response.
                        m_strSelectedExpiry = Volume;
                    }

                    if (m_bMaximize)
                    {
                        // For a window saved maximised, the restore size and location are taken
                        // from the defaults; the Restore and Maximize handlers read these fields.
                        m_objRestoreSize = m_objDefaultSize;
                        m_objLocation = m_objDefaultLocation;
                    }
                }
                // The three helper columns that CreateChartKey writes are hidden whenever the
                // profile contains them; they hold lookup data for the chart, quote and
                // time-and-sales actions.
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

                m_dgvGridView.Show();

                // Both start-up flags are cleared last, so that later combo changes made by the
                // user take the normal request branches.
                CheckWorkSpaceLoad = false;
                m_bCheckFormLoad = false;
            }
            catch (Exception l_oException)
            {
                CErrorLog.WriteLog("CFrmDerivativeMarketStatistic", "CFrmDerivativeMarketStatistic_Load()", l_oException.Message, 1);
            }
        } 
        #endregion <CFrmDerivativeMarketStatistic_Load>
        #region <m_ToolStripMenuItemPrintPreview_Click>
        /// <summary>
        /// Event Handler for Print Preview In Context-Menu
        /// </summary>
        /// <param name="sender"> Object that invokes the procedure</param>
        /// <param name="e"> Event Argument </param>
        private void m_ToolStripMenuItemPrintPreview_Click(object sender, EventArgs e)
        {
            try
            {
                this.Refresh();
                // The heading starts with Tag, which CallBackOnMainThread sets to the title plus
                // the last-update suffix. A null SelectedItem makes this line throw, and the error
                // is only logged.
                string l_strMainHeading = Tag.ToString() + " >> " + m_TPComboBoxExchange.SelectedItem.ToString() + "\n";
                // Each filter that is not ALL adds ' >> label: value'. Example: instrument OPTIDX,
                // option CE and expiry ALL give '<Tag> >> <exchange>\n >> Instrument Name ::
                // OPTIDX >> OptionType: CE', where the double colon comes from the label text
                // itself.
                if (m_TPInstrumentNameComboBox.Text.ToUpper() != "ALL")
                {
                    l_strMainHeading = l_strMainHeading + " >> " + m_LableInstrumentName.Text + ": " + m_TPInstrumentNameComboBox.Text;
                }

                if (m_TPOptionComboBox.Text.ToUpper() != "ALL")
                {
                    l_strMainHeading = l_strMainHeading + " >> " + m_LabelOptionType.Text + ": " + m_TPOptionComboBox.Text;
                }
                if (m_TPComboBoxExpiry.Text.ToUpper() != "ALL")
                {
                    l_strMainHeading = l_strMainHeading + " >> Expiry Date: " + m_TPComboBoxExpiry.Text;
                }
                // The grid, the title and the heading are handed to the base printing code before
                // the preview is shown.
                SetPrinterParameters(m_dgvGridView, Tag.ToString(), l_strMainHeading);
                PrintPreview();
            }
            catch (Exception l_objException)
            {
                CErrorLog.WriteLog("CFrmDerivativeMarketStatistic", "m_ToolStripMenuItemPrintPreview_Click()", l_objException.Message, 1);
            }
        }
        #endregion <m_ToolStripMenuItemPrintPreview_Click>
        #region <m_ToolStripMenuItemPint_Click>
        /// <summary>
        /// Event Handler for Print In Context-Menu
        /// </summary>
        /// <param name="sender"> Object that invokes the procedure</param>
        /// <param name="e"> Event Argument </param>
        private void m_ToolStripMenuItemPint_Click(object sender, EventArgs e)
        {
            try
            {
                // This builds the same heading as the Print Preview handler; when the format
                // changes, both handlers need the same change.
                string l_strMainHeading = Tag.ToString() + " >> " + m_TPComboBoxExchange.SelectedItem.ToString() + "\n";
                if (m_TPInstrumentNameComboBox.Text.ToUpper() != "ALL")
                {
                    l_strMainHeading = l_strMainHeading + " >> " + m_LableInstrumentName.Text + ": " + m_TPInstrumentNameComboBox.Text;
                }

                if (m_TPOptionComboBox.Text.ToUpper() != "ALL")
                {
                    l_strMainHeading = l_strMainHeading + " >> " + m_LabelOptionType.Text + ": " + m_TPOptionComboBox.Text;
                }
                if (m_TPComboBoxExpiry.Text.ToUpper() != "ALL")
                {
                    l_strMainHeading = l_strMainHeading + " >> Expiry Date: " + m_TPComboBoxExpiry.Text;
                }
                SetPrinterParameters(m_dgvGridView, Tag.ToString(), l_strMainHeading);
                Print();
            }
            catch (Exception l_objException)
            {
                CErrorLog.WriteLog("CFrmDerivativeMarketStatistic", "m_ToolStripMenuItemPint_Click()", l_objException.Message, 1);
            }
        }
        #endregion <m_ToolStripMenuItemPint_Click>
        #region <m_ToolStripMenuItemExportExcel_Click>
        /// <summary>
        /// Event Handler for Export to Excel In Context-Menu
        /// </summary>
        /// <param name="sender"> Object that invokes the procedure</param>
        /// <param name="e"> Event Argument </param>
        private void m_ToolStripMenuItemExportExcel_Click(object sender, EventArgs e)
        {
            try
            {

                // The CSV header starts from a fixed prefix instead of Tag. m_strLastUpdateTime is
                // appended after ' >>', so the header ends in the LUT text when the last response
                // carried nMsgTimeStamp, and in nothing otherwise.
                string l_strreportHeader = "Derivatives >>Market Statistics >>" + m_TPComboBoxExchange.Text;
                if (m_TPInstrumentNameComboBox.Text.ToUpper() != "ALL")
                {
                    l_strreportHeader = l_strreportHeader + " >> " + m_LableInstrumentName.Text + ": " + m_TPInstrumentNameComboBox.Text;
                }

                if (m_TPOptionComboBox.Text.ToUpper() != "ALL")
                {
                    l_strreportHeader = l_strreportHeader + " >> " + m_LabelOptionType.Text + ": " + m_TPOptionComboBox.Text;
                }
                if (m_TPComboBoxExpiry.Text.ToUpper() != "ALL")
                {
                    l_strreportHeader = l_strreportHeader + " >> Expiry Date: " + m_TPComboBoxExpiry.Text;
                }
                OpenExcelForCsvvString(m_dgvGridView, this, "Derivatives - Market Statistics", l_strreportHeader + " >>" +
                    this.m_strLastUpdateTime, "");
            }
            catch (Exception l_objException)
            {
                CErrorLog.WriteLog("CFrmDerivativeMarketStatistic", "m_ToolStripMenuItemExportExcel_Click()", l_objException.Message, 1);
            }
        }
        #endregion <m_ToolStripMenuItemExportExcel_Click>
        #region <m_ToolStripMenuItemFloat_CheckedChanged>
        /// <summary>
        /// Event Handler for Float Option in Context-Menu of Show/Hide property
        /// </summary>
        /// <param name="sender"> Object that invokes the procedure</param>
        /// <param name="e"> Event Argument </param>
        private void m_ToolStripMenuItemFloat_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.m_ToolStripMenuItemFloat.Checked == true)
                {                    
                    // The docked position is saved before MdiParent is cleared, so that unchecking
                    // Float can put the window back at that point.
                    m_objDockLocation = Location;
                    MdiParent = null;
                    // m_bIsFloatWindow is the value SetAttributes copies back into this menu
                    // check, and setting the check there runs this handler again.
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
            catch (Exception l_objException)
            {
                CErrorLog.WriteLog("CFrmDerivativeMarketStatistic", "m_ToolStripMenuItemFloat_CheckedChanged()", l_objException.Message, 1);
            }
        }
        #endregion <m_ToolStripMenuItemFloat_CheckedChanged>
        #region <m_ToolStripMenuItemTitle_CheckedChanged>
        /// <summary>
        /// Event Handler for Title Option in Context-Menu of Show/Hide property
        /// </summary>
        /// <param name="sender"> Object that invokes the procedure</param>
        /// <param name="e"> Event Argument </param>
        private void m_ToolStripMenuItemTitle_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Hiding the title clears both the caption and the control box; showing it again
                // takes the caption from Tag, which includes the last-update suffix.
                if (this.m_ToolStripMenuItemTitle.Checked == true)
                {
                    this.ControlBox = true;
                    this.Text = Tag.ToString();
                    m_bIsTitileVisible = true;
                }
                else
                {
                    this.Text = "";
                    this.ControlBox = false;
                    m_bIsTitileVisible = false;
                }
                // The size recorded in m_objWindowTitleSize is re-applied, so the window keeps its
                // outer size after the caption and control box change.
                this.Size = m_objWindowTitleSize;
            }
            catch (Exception l_objException)
            {
                CErrorLog.WriteLog("CFrmDerivativeMarketStatistic", "m_ToolStripMenuItemTitle_CheckedChanged()", l_objException.Message, 1);
            }
        }
        #endregion <m_ToolStripMenuItemTitle_CheckedChanged>
        #region <m_ToolStripMenuItemHeader_CheckedChanged>
        /// <summary>
        /// Event Handler for Header Option in Context-Menu of Show/Hide property
        /// </summary>
        /// <param name="sender"> Object that invokes the procedure</param>
        /// <param name="e"> Event Argument </param>
        private void m_ToolStripMenuItemHeader_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // The visibility is also written to m_bIsHeaderVisible, which SetAttributes copies
                // back into this menu item when the window is built.
                if (this.m_ToolStripMenuItemHeader.Checked == true)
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
            catch (Exception l_objException)
            {
                CErrorLog.WriteLog("CFrmDerivativeMarketStatistic", "m_ToolStripMenuItemHeader_CheckedChanged()", l_objException.Message, 1);
            }
        }
        #endregion <m_ToolStripMenuItemHeader_CheckedChanged>
        #region <FillExchangeComboBox> 
        /// <summary>
        /// Fills ComboBox for Exchange if privileges are allowed
        /// </summary>
        /// <returns> 0 if successfully filled or -1 if not filled </returns>
        public short FillExchangeComboBox()
        {
            try
            {
                // -1 means that no allowed segment matched m_strPreferredExchange.
                short l_nExchangeId = -1;

                string l_strExchange = "";

                // A segment is offered only when IsUserPrivilegesAllowed returns 1 for it; the
                // second arguments, 2 and 4, are passed as given. The combo text is the segment's
                // display string, which later code compares with EXCHANGE_NSE and the literal
                // exchange text of the MCX_SE segment.
                if (1 == CUIFunctions.IsUserPrivilegesAllowed((int)CCommonConstants.InfoFeedSegmentId.INFO_FEED_NSE_FO, 2))
                {
                    l_strExchange = CCommonFunctions.GetStringForSegment((int)CCommonConstants.InfoFeedSegmentId.INFO_FEED_NSE_FO);
                    m_TPComboBoxExchange.Items.Add(l_strExchange);

                    // CompareTo returns 0 only for equal strings, so l_nExchangeId records which
                    // allowed segment is the preferred one.
                    if (0 == l_strExchange.CompareTo(m_strPreferredExchange))
                    {
                        l_nExchangeId = (short)CCommonConstants.InfoFeedSegmentId.INFO_FEED_NSE_FO;
                    }
                }

                if (1 == CUIFunctions.IsUserPrivilegesAllowed((int)CCommonConstants.InfoFeedSegmentId.INFO_FEED_MCX_SE_FO, 4))
                {
                    l_strExchange = CCommonFunctions.GetStringForSegment((int)CCommonConstants.InfoFeedSegmentId.INFO_FEED_MCX_SE_FO);
                    m_TPComboBoxExchange.Items.Add(l_strExchange);

                    if (0 == l_strExchange.CompareTo(m_strPreferredExchange))
                    {
                        l_nExchangeId = (short)CCommonConstants.InfoFeedSegmentId.INFO_FEED_MCX_SE_FO;
                    }
                }



                // An empty combo means neither privilege was granted; the method then returns -1
                // without selecting anything, so no request follows.
                if (m_TPComboBoxExchange.Items.Count > 0)
                {
                    #region <If workspace is calling>
                    // A workspace exchange name takes priority over the preferred exchange.
                    // Setting Text or SelectedIndex raises
                    // m_TPComboBoxExchange_SelectedIndexChanged, which fills the other combos and
                    // leads to the first request.
                    if (ExchangeName != "" && ExchangeName != null)
                    {
                        m_TPComboBoxExchange.Text = ExchangeName;
                    }
                    else
                    {
                        if (l_nExchangeId == -1)
                        {
                            m_TPComboBoxExchange.SelectedIndex = 0;
                        }
                        else
                        {
                            if (0 == m_strPreferredExchange.CompareTo(""))
                            {
                                m_TPComboBoxExchange.SelectedIndex = 0;
                            }
                            else
                            {
                                m_TPComboBoxExchange.Text = m_strPreferredExchange;
                            }
                        }
                    }
                    #endregion <If workspace is calling>
                    return 0;
                }
                else
                {
                    return -1;
                }
            }
            catch (Exception l_objException)
            {
                // Any exception returns -1, the same result as having no allowed exchange.
                CErrorLog.WriteLog("CFrmDerivativeMarketStatistic", "FillExchangeComboBox()", l_objException.Message, 1);
                return -1;
            }
        }
        #endregion <FillExchangeComboBox>
        #region <FillInstrumentNameComboBox>
        /// <summary>
        /// Fills ComboBox for Instrument Name
        /// </summary>
        ///<returns> 0 if successfully filled or -1 if not filled </returns>
        public short FillInstrumentNameComboBox()
        {
            try
            {               

                m_TPInstrumentNameComboBox.Refresh();
                // The previous exchange's entries are cleared. The exchange handler has already
                // set DataSource to null, because Items cannot be changed while a combo is
                // data-bound.
                m_TPInstrumentNameComboBox.Items.Clear();

                // Only EXCHANGE_NSE and the literal MCX_SE exchange text receive the three fixed
                // instrument codes; any other exchange text leaves the list empty, and the method
                // returns -1.
                if (m_TPComboBoxExchange.Text == CCommonConstants.EXCHANGE_NSE || m_TPComboBoxExchange.Text == "MCX-SX")
                {
                    m_TPInstrumentNameComboBox.Items.Add(CUIConstants.TICKERPLANT_INSTRUMENT_FIELD_ID_FUTURE_INDEX);
                    m_TPInstrumentNameComboBox.Items.Add(CUIConstants.TICKERPLANT_INSTRUMENT_FIELD_ID_FUTURE_STOCK);
                    m_TPInstrumentNameComboBox.Items.Add(CUIConstants.TICKERPLANT_INSTRUMENT_FIELD_ID_OPTIONS_INDEX);
                }

                if (!(m_TPInstrumentNameComboBox.Items.Count > 0))
                {
                    return -1;
                }

                // When DataSetds holds a table, the combo is bound to it instead, with an ALL row
                // carrying FTCode -1 at index 0. The row is inserted only if the first row's first
                // column is not already -1, so repeated calls do not add a second ALL row.
                if (DataSetds.Tables.Count > 0)
                {
                    if (!(DataSetds.Tables[0].Rows.Count > 0))
                    {
                        return -1;
                    }

                    if (DataSetds.Tables[0].Rows[0].ItemArray[0].ToString() != (-1).ToString())
                    {
                        DataRow l_objDataRow = DataSetds.Tables[0].NewRow();
                        l_objDataRow["InstrumentName"] = CUIConstants.TICKERPLANT_CATEGORY_FIELD_ID_ALL;
                        l_objDataRow["FTCode"] = -1;

                        DataSetds.Tables[0].Rows.InsertAt(l_objDataRow, 0);
                    }

                    m_TPInstrumentNameComboBox.DisplayMember = "InstrumentName";
                    m_TPInstrumentNameComboBox.ValueMember = "FTCode";
                    m_TPInstrumentNameComboBox.DataSource = DataSetds.Tables[0].DefaultView;
                }
                #region <If workspace is calling>
                // A workspace instrument name is applied by text once the list has been built.
                if (InstrumentName != "")
                {
                    m_TPInstrumentNameComboBox.Text = InstrumentName;
                }
                #endregion <If workspace is calling>
            }
            catch (Exception l_objException)
            {
                CErrorLog.WriteLog("CFrmDerivativeMarketStatistic", "FillInstrumentNameComboBox()", l_objException.Message, 1);
                return -1;
            }

            // This check sits after the try block, so the -1 returns skip it. During an exchange
            // change (m_bCheckFormLoad true) outside a workspace load, index 0 is selected, which
            // raises m_TPInstrumentNameComboBox_SelectedIndexChanged and so fills the option
            // types.
            if (m_bCheckFormLoad && !m_bCheckWorkSpaceLoad)
            {
                m_TPInstrumentNameComboBox.SelectedIndex = 0;
            }
            return 0;
        }
        #endregion <FillInstrumentNameComboBox>
        #region <FillOptionTypeComboBox>
        /// <summary>
        /// Fills ComboBox for option types based on the selected instrument
        /// </summary>
        /// <param name="f_strInstrumentName"> Name of instrument whose option types need to be filled</param>
        ///<returns> 0 if successfully filled or -1 if not filled </returns>
        public short FillOptionTypeComboBox(string f_strInstrumentName)
        {
            string l_strExchange = m_TPComboBoxExchange.Text;
            string l_strTradeType = m_stFilterCriteria.m_strTradingType;
            // For any other exchange the method returns 0 without touching the combo.
            if (l_strExchange == CCommonConstants.EXCHANGE_NSE || l_strExchange == "MCX-SX")
            {
                // The list is rebuilt only when it already has items, which the ALL entry added by
                // the exchange handler provides; an empty combo drops through to the -1 return.
                if (m_TPOptionComboBox.Items.Count > 0)
                {
                    // Both futures instruments get a disabled combo holding only ALL. After Clear,
                    // setting Text selects that entry, which raises
                    // m_TPOptionComboBox_SelectedIndexChanged, and that handler sends the request.
                    if (f_strInstrumentName == CUIConstants.TICKERPLANT_INSTRUMENT_FIELD_ID_FUTURE_INDEX)
                    {
                        m_TPOptionComboBox.Enabled = false;
                        m_TPOptionComboBox.Items.Clear();
                        m_TPOptionComboBox.Items.Add(CUIConstants.TICKERPLANT_CATEGORY_FIELD_ID_ALL);
                        m_TPOptionComboBox.Text = CUIConstants.TICKERPLANT_CATEGORY_FIELD_ID_ALL;
                    }
                    else if (f_strInstrumentName == CUIConstants.TICKERPLANT_INSTRUMENT_FIELD_ID_FUTURE_STOCK)
                    {
                        m_TPOptionComboBox.Enabled = false;
                        m_TPOptionComboBox.Items.Clear();
                        m_TPOptionComboBox.Items.Add(CUIConstants.TICKERPLANT_CATEGORY_FIELD_ID_ALL);
                        m_TPOptionComboBox.Text = CUIConstants.TICKERPLANT_CATEGORY_FIELD_ID_ALL;
                    }
                    else if (f_strInstrumentName == CUIConstants.TICKERPLANT_INSTRUMENT_FIELD_ID_OPTIONS_INDEX)
                    {
                        // Index options get two entries. A workspace TradingType of CE or PE
                        // preselects the matching one; otherwise nothing is selected here, and the
                        // check below decides.
                        m_TPOptionComboBox.Enabled = true;
                        m_TPOptionComboBox.Items.Clear();
                        m_TPOptionComboBox.Items.Add("CE");
                        m_TPOptionComboBox.Items.Add("PE");
                        #region <If workspace is calling>
                        if (TradingType == "CE")
                        {
                            this.m_TPOptionComboBox.SelectedIndex = 0;
                        }
                        else if (TradingType == "PE")
                        {
                            this.m_TPOptionComboBox.SelectedIndex = 1;
                        }
                        #endregion <If workspace is calling>
                    }
                    else if (f_strInstrumentName == CUIConstants.TICKERPLANT_INSTRUMENT_FIELD_ID_OPTIONS_STOCK)
                    {
                        // Stock options use CA and PA, preselected from TradingType in the same
                        // way.
                        m_TPOptionComboBox.Enabled = true;
                        m_TPOptionComboBox.Items.Clear();
                        m_TPOptionComboBox.Items.Add("CA");
                        m_TPOptionComboBox.Items.Add("PA");
                        #region <If workspace is calling>
                        if (TradingType == "CA")
                        {
                            this.m_TPOptionComboBox.SelectedIndex = 0;
                        }
                        else if (TradingType == "PA")
                        {
                            this.m_TPOptionComboBox.SelectedIndex = 1;
                        }
                        #endregion <If workspace is calling>
                    }
                }

                if (m_TPOptionComboBox.Items.Count > 0)
                {
                    // Outside start-up and workspace loads, the first entry is selected, so
                    // changing the instrument always leaves an option type chosen. During start-up
                    // the selection is left to the workspace value or to the ALL text set above.
                    if (!m_bCheckFormLoad && !m_bCheckWorkSpaceLoad)
                    {
                        m_TPOptionComboBox.SelectedIndex = 0;
                    }
                    return 0;
                }
                else
                {
                    return -1;
                }
            }
            return 0;
        }
        #endregion <FillOptionTypeComboBox>
        #region <m_ToolStripMenuItemVisualSettings_Click>
        /// <summary>
        /// Event Handler for Visual Settings In Context-Menu
        /// </summary>
        /// <param name="sender"> Object that invokes the procedure</param>
        /// <param name="e"> Event Argument </param>
        private void m_ToolStripMenuItemVisualSettings_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_dgvGridView != null)
                {
                    // A new dialog is built on each click and primed with the grid's current look
                    // from FillSettingStructure; applying it raises
                    // m_objVisualSettings_SetNewVisualSettings, which closes the dialog itself.
                    this.m_objVisualSettings = new CFrmUIVisualSettings();
                    m_objVisualSettings.Owner = this;
                    m_objVisualSettings.SetVisualSettings(FillSettingStructure());
                    this.m_objVisualSettings.IntializeNewVisualSettings += new CFrmUIVisualSettings.ApplyNewVisualSettings(m_objVisualSettings_SetNewVisualSettings);
                    m_objVisualSettings.TopMost = true;
                    // ShowDialog blocks until the dialog closes, and the dialog is disposed
                    // straight afterwards.
                    m_objVisualSettings.ShowDialog();
                    m_objVisualSettings.Dispose();
                }
            }
            catch (Exception l_objException)
            {
                CErrorLog.WriteLog("CFrmDerivativeMarketStatistic", "m_ToolStripMenuItemVisualSettings_Click()", l_objException.Message, 1);
            }
        }
        #endregion <m_ToolStripMenuItemVisualSettings_Click>
        #region <FillSettingStructure>
        /// <summary>
        /// To update setting structure with present visual settings
        /// </summary>
        /// <returns> Structure of visual settings</returns>
        private CVisualSettingStructure FillSettingStructure()
        {
            CVisualSettingStructure m_objVisualSetting = new CVisualSettingStructure();
            try
            {
                // The values are read back from the controls. The font size comes from
                // DefaultCellStyle, which the zoom buttons change, while the font name and style
                // come from the grid's own Font.
                m_objVisualSetting.m_stColorEvenColor = m_dgvGridView.RowsDefaultCellStyle.BackColor;
                m_objVisualSetting.m_stColorOddColor = m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor;
                m_objVisualSetting.m_stColorForeColor = m_dgvGridView.RowsDefaultCellStyle.ForeColor;

                m_objVisualSetting.m_strFontName = m_dgvGridView.Font.Name;
                m_objVisualSetting.m_nFontSize = m_dgvGridView.DefaultCellStyle.Font.Size;
                m_objVisualSetting.m_nFontStyle = m_dgvGridView.Font.Style;

                m_objVisualSetting.m_DataGridViewCellBorderStyleGridLines = m_dgvGridView.CellBorderStyle;
                m_objVisualSetting.m_stGridColor = m_dgvGridView.GridColor;

                m_objVisualSetting.m_objColumnForeColor = m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor;
                m_objVisualSetting.m_objColumnBackColor = m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor;

                m_objVisualSetting.m_stLblBackColor = m_TxtBoxLabel.BackColor;
                m_objVisualSetting.m_stLblForeColor = m_TxtBoxLabel.ForeColor;
                m_objVisualSetting.m_strLblFontName = m_TxtBoxLabel.Font.Name;
                m_objVisualSetting.m_nLblFontSize = m_TxtBoxLabel.Font.Size;
                m_objVisualSetting.m_nLblFontStyle = m_TxtBoxLabel.Font.Style;
            }
            catch (Exception l_objException)
            {
                CErrorLog.WriteLog("CFrmDerivativeMarketStatistic", "FillSettingStructure()", l_objException.Message, 1);
            }
            // If an exception occurs, the partly filled structure is still returned, so the dialog
            // may open with some fields at their default values.
            return m_objVisualSetting;
        }
        #endregion <FillSettingStructure>
        #region <m_objVisualSettings_SetNewVisualSettings>
        /// <summary>
        /// Event Handler for Applying new Visual Settings that are chosen from Context-Menu
        /// </summary>
        /// <param name="f_objVisualSettings"> Visual settings of paramater CVisualSettingStructure type</param>
        /// <param name="f_bSave"> true or false, whether save option was chosen</param>
        public void m_objVisualSettings_SetNewVisualSettings(CVisualSettingStructure f_objVisualSettings, bool f_bSave)
        {
            try
            {
                // Unlike SetVisualSetting, every field is applied without a check, so empty
                // colours chosen in the dialog are applied as they are.
                m_dgvGridView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
                m_dgvGridView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridView.GridColor = f_objVisualSettings.m_stGridColor;
                m_dgvGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;
                m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
                m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;

                Font m_FontGrid = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                // The cell font and the header font get separate Font instances built from the
                // same settings.
                m_dgvGridView.DefaultCellStyle.Font = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                m_TxtBoxLabel.BackColor = f_objVisualSettings.m_stLblBackColor;
                m_TxtBoxLabel.ForeColor = f_objVisualSettings.m_stLblForeColor;
                m_TxtBoxLabel.Font = new Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);
                // The label panel follows the text box's new height after the heading font
                // changes.
                this.m_PanelLabel.Height = this.m_TxtBoxLabel.Height;
                // The applied settings become m_objVisualSettingWorkSpace; the label's LostFocus
                // handler restores colours from it, and the zoom buttons update its font size.
                m_objVisualSettingWorkSpace = f_objVisualSettings;

                // The dialog is closed from inside its own event, which ends the ShowDialog call
                // in m_ToolStripMenuItemVisualSettings_Click.
                this.m_objVisualSettings.Close();
                // The settings are written under this form's Name only when saving was chosen;
                // otherwise they are kept only in memory.
                if (f_bSave == true)
                {
                    WriteXMLVisualSettings(this.Name, f_objVisualSettings);
                }
            }
            catch (Exception l_objException)
            {
                CErrorLog.WriteLog("CFrmDerivativeMarketStatistic", "m_objVisualSettings_SetNewVisualSettings()", l_objException.Message, 1);
            }
        }
        #endregion <m_objVisualSettings_SetNewVisualSettings>
        #region <FormAndProcessRequest>
        /// <summary>
        /// To create Request Structure for TCP Request
        /// </summary>
        public void FormAndProcessRequest()
        {
            try
            {
                // A fresh DataSet replaces the previous response; ProcessFunctionAsync locks this
                // new object, and RaiseBaseEvent fills or replaces it through ref.
                m_objDataSet = new DataSet();
                m_stRequestStructure = new tagInfoFeedRequestStructure();
                // The user id and the user key are left null in this request.
                m_stRequestStructure.l_btUserId = null;
                m_stRequestStructure.l_btUserKey = null;
                m_stRequestStructure.l_nMsgCode = Convert.ToInt16(WebServiceConstant.MsgCode.DER_MARKET_STATISTCS);
                string l_strInstrumentTypeFilter = "";
                string l_strOptionType = "";
                l_strInstrumentTypeFilter = m_TPInstrumentNameComboBox.Text;
                l_strOptionType = m_TPOptionComboBox.Text;

                // ALL at index 0 is sent as a single space, so the option-type field is present in
                // the filter but blank.
                if (l_strOptionType == "ALL" && this.m_TPOptionComboBox.SelectedIndex == 0)
                {
                    l_strOptionType = " ";
                }

                string l_strFilterCriteria = "";
                // The segment and the instrument type follow the exchange text; for any other text
                // they keep the defaults of the newly created structure.
                if (m_TPComboBoxExchange.Text == CCommonConstants.EXCHANGE_NSE)
                {
                    m_stRequestStructure.l_nSegmentId = Convert.ToInt32(CCommonConstants.InfoFeedSegmentId.INFO_FEED_NSE_FO);
                    m_stRequestStructure.l_nInstrumentType = Convert.ToInt32(CNSEConstants.InfoFeedNSEInstrumentTypes.INFO_FEED_NSE_FO_NSEOPT);
                }
                else if (m_TPComboBoxExchange.Text == "MCX-SX")
                {
                    m_stRequestStructure.l_nSegmentId = Convert.ToInt32(CCommonConstants.InfoFeedSegmentId.INFO_FEED_MCX_SE_FO);
                    m_stRequestStructure.l_nInstrumentType = Convert.ToInt32(CMCX_SE_Constants.InfoFeedMCXSEInstrumentTypes.INFO_FEED_MCX_SE_CURRFUTTRANS);
                }
                // The filter has the form
                // |<INSTRUMENT_TYPE_FILTER>=<instrument>|<OPTION_TYPE_FILTER>=<option>|1195=<m_nLastUpdateTime>|.
                // Example: instrument OPTIDX, option ALL and a reset timestamp give '|a=OPTIDX|b=
                // |1195=-1|', where a and b are the two enum values converted to integers.
                l_strFilterCriteria = "|" + Convert.ToInt32(WebServiceConstant.FilterCriteria.INSTRUMENT_TYPE_FILTER) + "=" + l_strInstrumentTypeFilter + '|' + Convert.ToInt32(WebServiceConstant.FilterCriteria.OPTION_TYPE_FILTER) + "=" + l_strOptionType + '|' + 1195 + "=" + m_nLastUpdateTime + '|';

                // ASCII encoding turns any character outside ASCII in the combo texts into '?'.
                m_stRequestStructure.l_btFilterCriteria = Encoding.ASCII.GetBytes(l_strFilterCriteria);
                // The arguments are not used by ProcessWebRequest; the asynchronous side reads the
                // request from m_stRequestStructure.
                ProcessWebRequest(this, m_stRequestStructure);
            }
            catch (Exception f_oException)
            {
                CErrorLog.WriteLog("CFrmDerivativeMarketStatistic", "FormAndProcessRequest()", f_oException.Message, 1);
            }
        }
        #endregion <FormAndProcessRequest>
        #region FillKeyInGridView
        /// <summary>
        /// Fills Key in grid view and also dataset
        /// </summary>
        private void FillKeyInGridView()
        {
            string exch = "";
            string szKey = "";
            string szTchKey = "";
            string symbol = "";
            string symbolfortchart = "";
            string Expiry = "";
            int exchCode = 0;
            string instrumentname = "";
            int nFTCode = 0;
            int nSrvrLocFlg = 0;
            int nExpDT = 0;
            int nStrikePrice = 0;
            string strOptionType = "";

            // The method works only on the row of the first selected cell, and it has no try
            // block, so having no selected cell or no table throws to the caller.
            m_objArrayKeyCollection.Clear();
            int nRowIndex = m_dgvGridView.SelectedCells[0].RowIndex;
            // The helper columns are added to the data table when missing, so this also works on a
            // table that CreateChartKey has not touched.
            if (m_objDataSet.Tables[0].Rows.Count > 0)
            {
                if (!m_objDataSet.Tables[0].Columns.Contains("Key"))
                {
                    m_objDataSet.Tables[0].Columns.Add("Key");
                }
                if (!m_objDataSet.Tables[0].Columns.Contains("SymbolForChart"))
                {
                    m_objDataSet.Tables[0].Columns.Add("SymbolForChart");
                }
                if (!m_objDataSet.Tables[0].Columns.Contains("SeriesForChart"))
                {
                    m_objDataSet.Tables[0].Columns.Add("SeriesForChart");
                }
                
                if (m_objDataSet.Tables[0].Columns.Contains("sSymbol"))
                {
                    symbol = m_objDataSet.Tables[0].Rows[nRowIndex]["sSymbol"].ToString();
                    m_objDataSet.Tables[0].Rows[nRowIndex]["SymbolForChart"] = symbol;
                    m_objDataSet.Tables[0].Rows[nRowIndex]["SymbolForChart"] = symbol;
                    m_dgvGridView.Rows[m_dgvGridView.SelectedCells[0].RowIndex].Cells["SymbolForChart"].Value = symbol;
                }

                if (m_objDataSet.Tables[0].Columns.Contains("sSymbol"))
                {
                    symbolfortchart = m_objDataSet.Tables[0].Rows[nRowIndex]["sSymbol"].ToString();
                }

                if (symbol.Equals(symbol) || symbolfortchart.Equals(symbol))
                {
                    // Only the EXCHANGE_NSE text sets exchCode. For other exchanges exchCode stays
                    // 0, and no key is built below.
                    exch = m_TPComboBoxExchange.Text;
                    if (exch == CCommonConstants.EXCHANGE_NSE)
                    {
                        exchCode = Convert.ToInt32(CCommonConstants.InfoFeedSegmentId.INFO_FEED_NSE_FO);
                    }
                }

                // The feed code comes from nFTCode, or from TPILCode when nFTCode is absent; with
                // neither column it stays 0.
                if (m_objDataSet.Tables[0].Columns.Contains("nFTCode"))
                {
                    nFTCode = Convert.ToInt32(m_objDataSet.Tables[0].Rows[nRowIndex]["nFTCode"]);
                }
                else if (m_objDataSet.Tables[0].Columns.Contains("TPILCode"))
                {
                    nFTCode = Convert.ToInt32(m_objDataSet.Tables[0].Rows[nRowIndex]["TPILCode"]);
                }

                // sExpiryDate is converted to an integer for the key, while sExpiryDateValue is
                // kept as text for the chart label.
                if (m_objDataSet.Tables[0].Columns.Contains("sExpiryDate"))
                {
                   nExpDT = Convert.ToInt32(m_objDataSet.Tables[0].Rows[nRowIndex]["sExpiryDate"]);
                }
                else
                {
                    nExpDT = 0;
                }

                if (m_objDataSet.Tables[0].Columns.Contains("nStrikePrice"))
                {
                    // The strike is scaled by 100 for the key, so a strike of 1500 becomes 150000;
                    // a DBNull strike is passed as 0.
                    if (Convert.IsDBNull(m_objDataSet.Tables[0].Rows[nRowIndex]["nStrikePrice"]))
                    {
                        nStrikePrice = 0;
                    }
                    else
                    {
                        nStrikePrice = Convert.ToInt32(m_objDataSet.Tables[0].Rows[nRowIndex]["nStrikePrice"]);
                        nStrikePrice = nStrikePrice * 100;
                    }
                }

                if (m_objDataSet.Tables[0].Columns.Contains("sOptionType"))
                {
                    strOptionType = m_objDataSet.Tables[0].Rows[nRowIndex]["sOptionType"].ToString();
                    // An empty option type is replaced by FT_FILTER_CRITERIA_INSTRUMENT_TYPE_XX,
                    // the placeholder the key builder receives for rows without an option type.
                    if (strOptionType == "")
                    {
                        strOptionType = CUIConstants.FT_FILTER_CRITERIA_INSTRUMENT_TYPE_XX;
                    }
                }
                else
                {
                  strOptionType =  CUIConstants.FT_FILTER_CRITERIA_INSTRUMENT_TYPE_XX;
                }

                if (m_objDataSet.Tables[0].Columns.Contains("sExpiryDateValue"))
                {
                    Expiry = m_objDataSet.Tables[0].Rows[nRowIndex]["sExpiryDateValue"].ToString();
                }

                if (m_objDataSet.Tables[0].Columns.Contains("sInstrumentName"))
                {
                    instrumentname = m_objDataSet.Tables[0].Rows[nRowIndex]["sInstrumentName"].ToString();
                }
                if (m_objDataSet.Tables[0].Columns.Contains("sSeries"))
                {
                    szKey = m_objDataSet.Tables[0].Rows[nRowIndex]["sSeries"].ToString();
                    m_objDataSet.Tables[0].Rows[nRowIndex]["SeriesForChart"] = szKey;
                    m_dgvGridView.Rows[m_dgvGridView.SelectedCells[0].RowIndex].Cells["SeriesForChart"].Value = szKey;
                }
                else
                {
                   m_dgvGridView.Rows[m_dgvGridView.SelectedCells[0].RowIndex].Cells["SeriesForChart"].Value = "";
                }
                if (exchCode == (int)CCommonConstants.InfoFeedSegmentId.INFO_FEED_NSE_FO)
                {
                    nSrvrLocFlg = (int)CNSEConstants.BitIdTypes.FO_CNT;
                    // CreateKey writes the key into szTchKey. On -1 the method returns without
                    // storing a key or changing the chart symbol, although SymbolForChart and
                    // SeriesForChart were already set above.
                    if (-1 == CNSEFAOTouchlineDetail.CreateKey(exchCode, nSrvrLocFlg, nFTCode,
                        Encoding.ASCII.GetBytes(instrumentname), nExpDT, nStrikePrice, Encoding.ASCII.GetBytes(strOptionType), ref szTchKey))
                    {
                        return;
                    }

                    m_objDataSet.Tables[0].Rows[nRowIndex]["Key"] = szTchKey;
                    m_dgvGridView.Rows[m_dgvGridView.SelectedCells[0].RowIndex].Cells["Key"].Value = szTchKey;
                    #region<EQUITY Options>
                    // The strike is scaled back for the label: 150000 / 100 = 1500, which gives
                    // '<symbol> <expiry> <option> 1500'; a zero strike gives '<symbol> <expiry>'.
                    nStrikePrice = nStrikePrice / 100;
                    if (nStrikePrice != 0)
                    {
                        m_dgvGridView.Rows[m_dgvGridView.SelectedCells[0].RowIndex].Cells["SymbolForChart"].Value = symbol + " " + Expiry + " " + strOptionType + " " + nStrikePrice;
                    }
                    else
                    {
                        m_dgvGridView.Rows[m_dgvGridView.SelectedCells[0].RowIndex].Cells["SymbolForChart"].Value = symbol + " " + Expiry;
                    }
                    #endregion
                }
            }
        }
        #endregion FillKeyInGridView
        #region <m_ToolStripMenuItemSelectField_Click>
        /// <summary>
        /// Event Handler for Select Fields in Context-Menu
        /// </summary>
        /// <param name="sender"> Object that invokes the procedure</param>
        /// <param name="e"> Event Argument </param>
        private void m_ToolStripMenuItemSelectField_Click(object sender, EventArgs e)
        {
            try
            {
                // The grid's current columns are captured as the active profile, and the stored
                // default profile for this Name is loaded; the dialog receives both, and applying
                // it raises m_objFrmUISelectFields_m_eventApplySelectFields.
                CUIColumnInfo l_objColumnInfo = new CUIColumnInfo();
                FillColumnProfile(m_dgvGridView, ref l_objColumnInfo);
                this.m_objColumnInfo = l_objColumnInfo;
                CUIColumnInfo l_objcolumnInfo = new CUIColumnInfo();
                ReturnDefaultProfile(ref l_objcolumnInfo, this.Name);
                m_objFrmUISelectFields = new CFrmUISelectFields(l_objcolumnInfo, this.m_objColumnInfo);
                m_objFrmUISelectFields.m_eventApplySelectFields += new CFrmUISelectFields.m_objApplySelectFields(m_objFrmUISelectFields_m_eventApplySelectFields);
                this.m_objFrmUISelectFields.TopMost = true;
                this.m_objFrmUISelectFields.ShowDialog();
                this.m_objFrmUISelectFields.Dispose();
            }
            catch (Exception l_objException)
            {
                CErrorLog.WriteLog("CFrmDerivativeMarketStatistic", "m_ToolStripMenuItemSelectField_Click()", l_objException.Message, 1);
            }
        }
        #endregion <m_ToolStripMenuItemSelectField_Click>
        #region <m_objFrmUISelectFields_m_eventApplySelectFields>
        /// <summary>
        /// Event Handler to update Grid after selecting new columns from Context-Menu
        /// </summary>
        /// <param name="f_objColumnInfo">Column Profile of paramater CUIColumnInfo type</param>
        private void m_objFrmUISelectFields_m_eventApplySelectFields(CUIColumnInfo f_objColumnInfo)
        {
            try
            {
                this.m_objColumnInfo = f_objColumnInfo;
                // Rebuilding the columns removes the old set, so the grid is bound again below.
                UpdateColumnProfileInGridView(this.m_objColumnInfo);
                if (m_objDataSet.Tables.Count > 0)
                {
                    DataView m_objDataView = m_objDataSet.Tables[0].DefaultView;
                    // A specific expiry re-runs FilterOnExpDate on copies of the current view. ALL
                    // clears the row filter, which also removes the sInstrumentName filter set in
                    // CallBackOnMainThread, and sorts by sSymbol.
                    if (m_TPComboBoxExpiry.Text != CUIConstants.TICKERPLANT_CATEGORY_FIELD_ID_ALL)
                    {
                        m_objDataView = FilterOnExpDate(m_objDataView, m_objDataView.ToTable(), m_objDataView.ToTable());
                    }
                    else
                    {
                        m_objDataView.RowFilter = "";
                        m_objDataView.Sort = "sSymbol ASC";
                    }
                    // Here the grid is bound to m_objDataSet's view, while the expiry handler
                    // binds it to a filtered table built from m_objDataSetBKP.
                    m_dgvGridView.DataSource = m_objDataView;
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
                else
                {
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
            }
            catch (Exception l_objException)
            {
                CErrorLog.WriteLog("CFrmDerivativeMarketStatistic", "m_objFrmUISelectFields_m_eventApplySelectFields()", l_objException.Message, 1);
            }
        }
        #endregion <m_objFrmUISelectFields_m_eventApplySelectFields>
        #region <m_ToolStripMenuItemSaveColumnProfile_Click>
        /// <summary>
        /// Event Handler for Save Column Profile in Context-Menu
        /// </summary>
        /// <param name="sender"> Object that invokes the procedure</param>
        /// <param name="e"> Event Argument </param>
        private void m_ToolStripMenuItemSaveColumnProfile_Click(object sender, EventArgs e)
        {
            try
            {
                // The profile gathered by FillColumnProfile is saved under this form's Name. The
                // menu item is hidden in the designer, so this handler runs only if the item is
                // made visible.
                CUIColumnInfo l_objColumnInfo = new CUIColumnInfo();
                FillColumnProfile(m_dgvGridView, ref l_objColumnInfo);
                this.m_objColumnInfo = l_objColumnInfo;
                WriteXmlUISettings(this.Name, this.m_objColumnInfo);
                CTopMostMessageBox.Show("ColumnProfile is Saved Successfully", "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception l_objException)
            {
                CErrorLog.WriteLog("CFrmDerivativeMarketStatistic", "m_ToolStripMenuItemSaveColumnProfile_Click()", l_objException.Message, 1);
            }
        }
        #endregion <m_ToolStripMenuItemSaveColumnProfile_Click>
        #region <UpdateColumnProfileInGridView>
        /// <summary>
        /// To update Grid according to the columns selected in Context-Menu
        /// </summary>
        /// <param name="f_objColumnInfo"> Column Profile of paramater CUIColumnInfo type</param>
        private void UpdateColumnProfileInGridView(CUIColumnInfo f_objColumnInfo)
        {
            try
            {
                // Columns are cleared and auto-generation is turned off, so after binding the grid
                // shows only profile columns, each bound through DataPropertyName to the data
                // column of the same name.
                m_dgvGridView.Columns.Clear();
                m_dgvGridView.AutoGenerateColumns = false;
                
                // Only the first m_nNoOfSelectedColumns attributes are used; names and display
                // names are ASCII byte arrays, decoded again on each use.
                for (int l_nLoop = 0; l_nLoop < f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; l_nLoop++)
                {
                    // A 'Series' entry becomes a fixed 80-pixel 'GroupName' column when the
                    // exchange is EXCHANGE_BSE; for any other exchange it is added like every
                    // other column.
                    if ("Series" == Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nLoop].m_btName))
                    {
                        if (CCommonConstants.EXCHANGE_BSE == m_TPComboBoxExchange.Text)
                        {
                            m_dgvGridView.Columns.Add("GroupName", "Group");
                            m_dgvGridView.Columns["GroupName"].DataPropertyName = "GroupName";
                            m_dgvGridView.Columns["GroupName"].Width = 80;
                            m_dgvGridView.Columns["GroupName"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                            m_dgvGridView.Columns["GroupName"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                        }
                        else
                        {
                            m_dgvGridView.Columns.Add(Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nLoop].m_btName), Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nLoop].m_btDisplayName));
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nLoop].m_btName)].DataPropertyName = Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nLoop].m_btName);
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nLoop].m_btName)].Width = f_objColumnInfo.m_objColumnAttr[l_nLoop].m_nWidth;
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nLoop].m_btName)].DefaultCellStyle.Alignment = f_objColumnInfo.m_objColumnAttr[l_nLoop].m_Alignment;
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nLoop].m_btName)].HeaderCell.Style.Alignment = f_objColumnInfo.m_objColumnAttr[l_nLoop].m_Alignment;
                        }
                    }
                    else
                    {
                        m_dgvGridView.Columns.Add(Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nLoop].m_btName), Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nLoop].m_btDisplayName));
                        m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nLoop].m_btName)].DataPropertyName = Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nLoop].m_btName);
                        m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nLoop].m_btName)].Width = f_objColumnInfo.m_objColumnAttr[l_nLoop].m_nWidth;
                        m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nLoop].m_btName)].DefaultCellStyle.Alignment = f_objColumnInfo.m_objColumnAttr[l_nLoop].m_Alignment;
                        m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nLoop].m_btName)].HeaderCell.Style.Alignment = f_objColumnInfo.m_objColumnAttr[l_nLoop].m_Alignment;
                    }
                    // Columns[l_nLoop] is the column just added, because each iteration adds
                    // exactly one column, in order.
                    if (!m_bIsSortingAllowed)
                    {
                        m_dgvGridView.Columns[l_nLoop].SortMode = DataGridViewColumnSortMode.NotSortable;
                    }
                }
            }
            catch (Exception l_objException)
            {
                CErrorLog.WriteLog("CFrmEQMarketStatistic", "UpdateColumnProfileInGridView()", l_objException.Message, 1);
            }
        }
        #endregion <UpdateColumnProfileInGridView>
        #region <ProcessClientRequest>
        /// <summary>
        /// Hides the helper columns and starts the asynchronous request
        /// </summary>
        /// <param name="f_objWindow"> Windows From object</param>
        /// <param name="f_stInfoFeedRequestStructure"> Request structure for the TCP request</param>
        private void ProcessWebRequest(object f_objWindow, tagInfoFeedRequestStructure f_stInfoFeedRequestStructure)
        {
            try
            {
                // The helper columns are hidden again before the request starts, for the case
                // where the profile contains them.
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
                // StartAsyncProcess is the base-class call that sets off the request; the
                // overrides ProcessFunctionAsync and CallBackOnMainThread in this class carry out
                // its two halves.
                StartAsyncProcess();
            }
            catch (Exception l_objException)
            {
                CErrorLog.WriteLog("CFrmDerivativeMarketStatistic", "ProcessWebRequest()", l_objException.Message, 1);
            }
        }
        #endregion <ProcessClientRequest>
        #region <StartRefreshTimer>
        /// <summary>
        /// Initializes The Timer
        /// </summary>
        private void StartRefreshTimer()
        {

        }
        #endregion <StartRefreshTimer>
        #region <m_objRefreshTimer_Tick>
        /// <summary>
        /// Event Handler for Refresh Timer
        /// </summary>
        /// <param name="sender"> Object that invokes the procedure</param>
        /// <param name="e"> Event Argument </param>
        private void m_objRefreshTimer_Tick(object sender, EventArgs e)
        {

        }
        #endregion <m_objRefreshTimer_Tick>
        #region <CFrmDerivativeMarketStatistic_FormClosed>
        /// <summary>
        /// Event Handler for Form Closed
        /// </summary>
        /// <param name="sender"> Object that invokes the procedure</param>
        /// <param name="e"> Event Argument </param>
        public void CFrmDerivativeMarketStatistic_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {

            }
            catch (System.Exception f_objException)
            {
                CErrorLog.WriteLog("CFrmDerivativeMarketStatistic", "CFrmEQMarketStatistic_FormClosed()", f_objException.Message, 1);
            }
        }
        #endregion <CFrmDerivativeMarketStatistic_FormClosed>
        #region <m_TPIndexComboBox_SelectedIndexChanged>
        /// <summary>
        /// Event handler when selection of Instrument is changed
        /// </summary>
        /// <param name="sender"> Object that invokes the procedure</param>
        /// <param name="e"> Event Argument </param>
        private void m_TPInstrumentNameComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {                 
                string l_strInstrumentName = m_TPInstrumentNameComboBox.Text;
                // The instrument and the workspace TradingType are stored in m_stFilterCriteria
                // before any check, so they are recorded even when the list turns out to be empty.
                m_stFilterCriteria.m_strInstrumentName = System.Convert.ToString(m_TPInstrumentNameComboBox.Text);

                m_stFilterCriteria.m_strTradingType = System.Convert.ToString(TradingType);

                if (!(m_TPInstrumentNameComboBox.Items.Count > 0))
                {
                    return;
                }

                // When the combo holds plain items (DataSource null), this handler sends no
                // request itself; it only refills the option types, whose own handler sends the
                // request.
                if (m_TPInstrumentNameComboBox.DataSource != null)
                {
                    // With the first entry selected in both combos, start-up sends a request only
                    // if a positive instrument code is set, and otherwise only after start-up or
                    // during a workspace load. Any other option with the first instrument always
                    // sends one.
                    if ((this.m_TPInstrumentNameComboBox.SelectedIndex == 0) && this.m_TPOptionComboBox.SelectedIndex == 0)
                    {
                        if (m_bCheckFormLoad && m_stFilterCriteria.m_nInstrumentCode > 0)
                        {
                            // m_nLastUpdateTime is reset to -1 before each of these requests, so
                            // the new filter does not carry the previous response's MaxTimeStamp.
                            m_nLastUpdateTime = -1;
                            FormAndProcessRequest();
                        }
                        else if (!m_bCheckFormLoad || m_bCheckWorkSpaceLoad)
                        {
                            m_nLastUpdateTime = -1;
                            FormAndProcessRequest();
                        }
                    }
                    else if (m_TPInstrumentNameComboBox.SelectedIndex == 0)
                    {
                        m_nLastUpdateTime = -1;
                        FormAndProcessRequest();
                    }
                }
                // This runs on every selection change, including those where no request was sent
                // above.
                FillOptionTypeComboBox(l_strInstrumentName);
                
            }
            catch (System.Exception l_objException)
            {

                CErrorLog.WriteLog("CFrmDerivativeMarketStatistic", "m_TPIndexComboBox_SelectedIndexChanged()", l_objException.Message, 1);
            }
        } 
        #endregion <m_TPIndexComboBox_SelectedIndexChanged>
        #region <m_TPOptionComboBox_SelectedIndexChanged>
        /// <summary>
        /// Event Handler when selection of Option Type is changed
        /// </summary>
        /// <param name="sender"> Object that invokes the procedure</param>
        /// <param name="e"> Event Argument </param>
        private void m_TPOptionComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (!(m_TPOptionComboBox.Items.Count > 0))
                {
                    return;
                }

                // Both branches reset the timestamp and send the request, so any non-empty option
                // text sends a request; an empty text sends nothing.
                if (m_TPOptionComboBox.Text != "")
                {
                    if (this.m_TPInstrumentNameComboBox.SelectedIndex >= 0 & m_TPOptionComboBox.SelectedIndex >= 0 & !m_bCheckFormLoad)
                    {
                        m_nLastUpdateTime = -1;
                        FormAndProcessRequest();
                    }
                    else
                    {
                        m_nLastUpdateTime = -1;
                        FormAndProcessRequest();
                    }
                }
                // The chosen option is stored as the trading type in m_stFilterCriteria even when
                // no request was sent.
                m_stFilterCriteria.m_strTradingType = m_TPOptionComboBox.Text;
            }
            catch (System.Exception l_objException)
            {

                CErrorLog.WriteLog("CFrmDerivativeMarketStatistic", "m_TPGroupComboBox_SelectedIndexChanged()", l_objException.Message, 1);
            }
        } 
        #endregion <m_TPOptionComboBox_SelectedIndexChanged>
        #region <CFrmDerivativeMarketStatistic_KeyDown>
        /// <summary>
        /// With KeyPreview on, the form sees these keys before the focused control. Escape closes
        /// the window; Ctrl with the keypad or main-keyboard plus or minus calls the zoom handlers
        /// directly, passing the key arguments as EventArgs.
        /// </summary>
        private void CFrmDerivativeMarketStatistic_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {

                if (e.KeyCode == Keys.Escape)
                {
                    this.Close();
                }

                if ((e.Control && e.KeyCode == Keys.Add) ||
                    (e.Control && e.KeyCode == Keys.Oemplus))
                {
                    m_btnZoomIn_Click(sender, e);
                }
                //Control & Subtract Zooms Out(Font size decreases)
                else if ((e.Control && e.KeyCode == Keys.Subtract) ||
                    (e.Control && e.KeyCode == Keys.OemMinus))
                {
                    m_btnZoomOut_Click(sender, e);
                }

            }
            catch (System.Exception f_objException)
            {
                CErrorLog.WriteLog("CFrmDerivativeMarketStatistic", "CFrmDerivativeMarketStatistic_KeyDown()", f_objException.Message, 1);
            }
        }

        #endregion <CFrmDerivativeMarketStatistic_KeyDown>
        #region <m_btnZoomIn_Click>
        /// <summary>
        /// Increases Font by 2 for Zoom In option
        /// </summary>
        /// <param name="sender"> Object that invokes the procedure</param>
        /// <param name="e"> Event Argument </param>
        private void m_btnZoomIn_Click(object sender, EventArgs e)
        {
            try
            {
                this.BringToFront();

                // The size is first rounded to a whole number, so the designer's 8.25 becomes 8,
                // and one zoom-in then gives 10.
                m_nCurrentFont = Convert.ToInt32(m_dgvGridView.DefaultCellStyle.Font.Size);
                // Sizes up to 20 grow by 2, so the largest size the button can reach is 22.
                if (m_nCurrentFont <= 20)
                {
                    m_nCurrentFont = m_nCurrentFont + 2;
                    m_dgvGridView.DefaultCellStyle.Font = new Font(m_dgvGridView.DefaultCellStyle.Font.Name, m_nCurrentFont, m_dgvGridView.DefaultCellStyle.Font.Style);
                }

                // The workspace settings receive the rounded size even when nothing changed, so a
                // stored 8.25 becomes 8.
                if (null != m_objVisualSettingWorkSpace)
                {
                    m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                }
            }
            catch (System.Exception f_objException)
            {
                CErrorLog.WriteLog("CFrmDerivativeMarketStatistic", "m_btnZoomIn_Click()", f_objException.Message, 1);
            }
        } 
        #endregion <m_btnZoomIn_Click>
        #region <m_btnZoomOut_Click>
        /// <summary>
        /// Decreases Font by 2 for Zoom Out option while the font size is at least 10
        /// </summary>
        /// <param name="sender"> Object that invokes the procedure</param>
        /// <param name="e"> Event Argument </param>
        private void m_btnZoomOut_Click(object sender, EventArgs e)
        {
            try
            {
                this.BringToFront();
                // Sizes of 10 and above shrink by 2. From an even size the smallest reachable is
                // 8, while 11 goes to 9 and then stays there.
                m_nCurrentFont = Convert.ToInt32(m_dgvGridView.DefaultCellStyle.Font.Size);
                if (m_nCurrentFont >= 10)
                {
                    m_nCurrentFont = m_nCurrentFont - 2;
                    m_dgvGridView.DefaultCellStyle.Font = new Font(m_dgvGridView.DefaultCellStyle.Font.Name, m_nCurrentFont, m_dgvGridView.DefaultCellStyle.Font.Style);
                }

                // As with zoom-in, the rounded size is written to the workspace settings whether
                // or not it changed.
                if (null != m_objVisualSettingWorkSpace)
                {
                    m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                }
            }
            catch (System.Exception f_objException)
            {
                CErrorLog.WriteLog("CFrmDerivativeMarketStatistic", "m_btnZoomOut_Click()", f_objException.Message, 1);
            }
        } 
        #endregion <m_btnZoomOut_Click>
        #region <m_ContextMenuStrip_Opening>
        /// <summary>
        /// Event Handler when Context Menu is about to open
        /// </summary>
        /// <param name="sender"> Object that invokes the procedure</param>
        /// <param name="e"> Event Argument </param>
        private void m_ContextMenuStrip_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                // Export is disabled when the user lacks the CSV permission for the terminal code
                // shown. Otherwise it also needs at least one row, more than three columns and the
                // global CUIFunctions.ExportToExcel switch.
                if (0 == CUIFunctions.IsUserPrivilegesAllowed((int)WebServiceConstant.TerminalCode.TERMINAL_EQUITY_MARKET_STATISTIC_NSE_NIFTY50_CNX_NIFTY, (int)WebServiceConstant.PermissionCode.CSV))
                {
                    m_ToolStripMenuItemExportExcel.Enabled = false;
                }
                else
                {
                    if (0 == m_dgvGridView.RowCount || m_dgvGridView.ColumnCount <= 3)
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
                // The current size is stored here for the Title toggle, which is reached through
                // this menu.
                m_objWindowTitleSize = this.Size;
            }
            catch (System.Exception f_objException)
            {
                CErrorLog.WriteLog("CFrmDerivativeMarketStatistic", "m_ContextMenuStrip_Opening()", f_objException.Message, 1);
            }
        }
        #endregion <m_ContextMenuStrip_Opening>
        #region <m_dgvGridView_ColumnWidthChanged>
        /// <summary>
        /// Event Handler when Column Width is changed 
        /// </summary>
        /// <param name="sender"> Object that invokes the procedure</param>
        /// <param name="e"> Event Argument </param>
        private void m_dgvGridView_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            try
            {
                // The width is stored at the column's DisplayIndex in m_objColumnInfo;
                // m_dgvGridView_ColumnDisplayIndexChanged rebuilds that profile from the grid
                // after each column move. A null profile or an index beyond its attributes throws,
                // and the error is only logged.
                m_objColumnInfo.m_objColumnAttr[e.Column.DisplayIndex].m_nWidth = e.Column.Width;
            }
            catch (System.Exception l_objException)
            {
                CErrorLog.WriteLog("CFrmDerivativeMarketStatistic", "m_dgvGridView_ColumnWidthChanged()", l_objException.Message, 1);
            }
        } 
        #endregion <m_dgvGridView_ColumnWidthChanged>
        #region <m_dgvGridView_MouseUp>
        /// <summary>
        /// Event Handler for Mouse Up Event for Grid
        /// </summary>
        /// <param name="sender"> Object that invokes the procedure</param>
        /// <param name="e"> Event Argument </param>
        private void m_dgvGridView_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                // The window is brought to the front when the mouse is released over the grid.
                this.BringToFront();
            }
            catch (System.Exception l_objException)
            {
                CErrorLog.WriteLog("CFrmDerivativeMarketStatistic", "m_dgvGridView_MouseUp()", l_objException.Message, 1);
            }
        }
        #endregion <m_dgvGridView_MouseUp>
        #region <m_PanelHeader_MouseUp>
        /// <summary>
        /// Event Handler for Mouse Up Event for Header Panel
        /// </summary>
        /// <param name="sender"> Object that invokes the procedure</param>
        /// <param name="e"> Event Argument </param>
        private void m_PanelHeader_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {                
                this.BringToFront();
            }
            catch (System.Exception l_objException)
            {
                CErrorLog.WriteLog("CFrmDerivativeMarketStatistic", "m_PanelHeader_MouseUp()", l_objException.Message, 1);
            }
        }
        #endregion <m_PanelHeader_MouseUp>
        #region <SetScrollBars>
        /// <summary>
        /// To set the type of Scroll Bars
        /// </summary>
        /// <param name="f_objScrollBar">ScrollBar Enum type</param>
        private void SetScrollBars(ScrollBars f_objScrollBar)
        {
            try
            {
                m_dgvGridView.ScrollBars = f_objScrollBar;
                // All four scroll-bar items are unchecked and then only the matching one is
                // checked, so the submenu behaves like a radio group.
                foreach (ToolStripMenuItem l_objToolStripMenuItems in m_ToolStripMenuItemScrollBars.DropDownItems)
                {
                    l_objToolStripMenuItems.Checked = false;
                }

                // The value is also stored in the base ScrollBars property, which SetAttributes
                // passes back to this method.
                this.ScrollBars = f_objScrollBar;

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
            catch (Exception l_objException)
            {
                CErrorLog.WriteLog("CFrmDerivativeMarketStatistic", "SetScrollBars()", l_objException.Message, 1);
            }
        }
        #endregion <SetScrollBars>
        #region <m_ToolStripMenuItemScrollBarNone_Click>
        /// <summary>
        /// Event Handler for ScrollBar - None option in Context-Menu
        /// </summary>
        /// <param name="sender"> Object that invokes the procedure</param>
        /// <param name="e"> Event Argument </param>
        private void m_ToolStripMenuItemScrollBarNone_Click(object sender, EventArgs e)
        {
            try
            {
                SetScrollBars(ScrollBars.None);
            }
            catch (Exception l_objException)
            {
                CErrorLog.WriteLog("CFrmDerivativeMarketStatistic", "m_ToolStripMenuItemScrollBarNone_Click()", l_objException.Message, 1);
            }
        }
        #endregion <m_ToolStripMenuItemScrollBarNone_Click>
        #region <m_ToolStripMenuItemScrollBarHorizontal_Click>
        /// <summary>
        /// Event Handler for ScrollBar - Horizontal option in Context-Menu
        /// </summary>
        /// <param name="sender"> Object that invokes the procedure</param>
        /// <param name="e"> Event Argument </param>
        private void m_ToolStripMenuItemScrollBarHorizontal_Click(object sender, EventArgs e)
        {
            try
            {
                SetScrollBars(ScrollBars.Horizontal);
            }
            catch (Exception l_objException)
            {
                CErrorLog.WriteLog("CFrmDerivativeMarketStatistic", "m_ToolStripMenuItemScrollBarHorizontal_Click()", l_objException.Message, 1);
            }
        }
        #endregion <m_ToolStripMenuItemScrollBarHorizontal_Click>
        #region <m_ToolStripMenuItemScrollBarVertical_Click>
        /// <summary>
        /// Event Handler for ScrollBar - Vertical option in Context-Menu
        /// </summary>
        /// <param name="sender"> Object that invokes the procedure</param>
        /// <param name="e"> Event Argument </param>
        private void m_ToolStripMenuItemScrollBarVertical_Click(object sender, EventArgs e)
        {
            try
            {
                SetScrollBars(ScrollBars.Vertical);
            }
            catch (Exception l_objException)
            {
                CErrorLog.WriteLog("CFrmDerivativeMarketStatistic", "m_ToolStripMenuItemScrollBarVertical_Click()", l_objException.Message, 1);
            }
        }
        #endregion <m_ToolStripMenuItemScrollBarVertical_Click>
        #region <m_ToolStripMenuItemScrollBarBoth_Click>
        /// <summary>
        /// Event Handler for ScrollBar - Both option in Context-Menu
        /// </summary>
        /// <param name="sender"> Object that invokes the procedure</param>
        /// <param name="e"> Event Argument </param>
        private void m_ToolStripMenuItemScrollBarBoth_Click(object sender, EventArgs e)
        {
            try
            {
                SetScrollBars(ScrollBars.Both);
            }
            catch (Exception l_objException)
            {
                CErrorLog.WriteLog("CFrmDerivativeMarketStatistic", "m_ToolStripMenuItemScrollBarBoth_Click()", l_objException.Message, 1);
            }
        }
        #endregion <m_ToolStripMenuItemScrollBarBoth_Click>
        #region <m_dgvGridView_ColumnDisplayIndexChanged>
        /// <summary>
        /// Event Handler when Column Index of Grid is changed
        /// </summary>
        /// <param name="sender"> Object that invokes the procedure</param>
        /// <param name="e"> Event Argument </param>
        private void m_dgvGridView_ColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
        {
            try
            {
                // After each column move the whole profile is rebuilt from the grid through
                // FillColumnProfile and replaces m_objColumnInfo.
                CUIColumnInfo l_objColumnInfo = new CUIColumnInfo();
                FillColumnProfile(m_dgvGridView, ref l_objColumnInfo);
                this.m_objColumnInfo = l_objColumnInfo;
            }
            catch (System.Exception l_objException)
            {
                CErrorLog.WriteLog("CFrmDerivativeMarketStatistic", "m_dgvGridView_ColumnDisplayIndexChanged()", l_objException.Message, 1);
            }
        } 
        #endregion <m_dgvGridView_ColumnDisplayIndexChanged>
        #region <SetAttributes>
        /// <summary>
        /// To set the form from workspace or from last save
        /// </summary>
        public void SetAttributes()
        {
            try
            {
                m_bIsFirstTime = true;

                // Tag holds the base title, to which CallBackOnMainThread later appends the
                // last-update suffix.
                Tag = "Derivatives - Market Statistics";
                // The stored column profile is read only when no profile is set yet, and it is
                // applied to the grid before any data arrives.
                if (this.m_objColumnInfo == null)
                {
                    this.m_objColumnInfo = new CUIColumnInfo();
                    ReadWebUISettings(this.Name, ref m_objColumnInfo);
                }
                UpdateColumnProfileInGridView(this.m_objColumnInfo);
                this.ContextMenuStrip = this.m_ContextMenuStrip;

                // When the workspace supplied visual settings, the copy in
                // m_objVisualSettingWorkSpace is applied; otherwise the stored settings for this
                // Name are read and become that workspace copy.
                if (null != this.VisualSettings)
                {
                    CVisualSettingStructure m_objVisualSetting = m_objVisualSettingWorkSpace;
                    SetVisualSetting(m_objVisualSetting);
                }
                else
                {
                    m_objVisualSetting = new CVisualSettingStructure();
                    ReadWebVisualSettings(this.Name, ref m_objVisualSetting);
                    m_objVisualSettingWorkSpace = m_objVisualSetting;
                    SetVisualSetting(m_objVisualSetting);
                }
                this.ContextMenuStrip = this.m_ContextMenuStrip;
                // m_bCheckFormLoad marks the start-up phase before the exchange list is filled, so
                // the combo cascade set off by FillExchangeComboBox follows its start-up branches.
                m_bCheckFormLoad = true;
                FillExchangeComboBox();
                StartRefreshTimer();
                // Setting Checked raises each item's CheckedChanged handler when the value
                // differs, and those handlers apply the header, title and float state.
                m_ToolStripMenuItemHeader.Checked = m_bIsHeaderVisible;
                m_ToolStripMenuItemTitle.Checked = m_bIsTitileVisible;
                m_ToolStripMenuItemFloat.Checked = m_bIsFloatWindow;

                // The stored scroll-bar choice is re-applied, so the menu checks and the grid
                // agree.
                SetScrollBars(ScrollBars);
                // Setting the text raises m_TxtBoxLabel_TextChanged, which writes the same text
                // back into m_strLabel.
                m_TxtBoxLabel.Text = m_strLabel;
                m_ToolStripMenuItemLabel.Checked = m_bIsLabelVisible;
                m_bIsFirstTime = false;
            }
            catch (Exception l_objException)
            {
                CErrorLog.WriteLog("CFrmDerivativeMarketStatistic", "SetAttributes()", l_objException.Message, 1);
            }
        }
        #endregion
        #region <CreateChartKey>
        /// <summary>
        /// creates key in grid and adds it in  Key columns 
        /// </summary>
        private void CreateChartKey()
        {
            string exch = "";
            int nSeg = 0;
            string szKey = "";
            string szTchKey = "";
            string symbol = "";
            string symbolfortchart = "";
            string InstrumentName = "";
            string Expiry = "";
            double nStrikePrice = 0;
            int nAsset = 0;
            int nFTCode = 0;
            int nSrvrFlg = 0;
            int nExpDT = 0;
            string strOptionType = "";
            string company = "";

            // The lock is taken on the DataSet instance present at entry. Monitor locks are
            // re-entrant, so taking it while ProcessFunctionAsync holds the same instance on this
            // thread does not block.
            DataSet l_objLockDataSet = m_objDataSet;
            Monitor.Enter(l_objLockDataSet);
            try
            {
                // The expiry list is rebuilt for each response, starting with four fixed entries
                // in this order: ALL, near, next and far. FilterOnExpDate acts on the texts of the
                // last three.
                m_objArrryList.Clear();

                if (!m_objArrryList.Contains(CUIConstants.TickerPlant_Filter_Index_Name_ALL))
                {
                    m_objArrryList.Add(CUIConstants.TickerPlant_Filter_Index_Name_ALL);
                }
                if (!m_objArrryList.Contains(CUIConstants.TICKER_MVT_MARKET_WATCH_EXPIRY_NEAR))
                {
                    m_objArrryList.Add(CUIConstants.TICKER_MVT_MARKET_WATCH_EXPIRY_NEAR);
                }
                if (!m_objArrryList.Contains(CUIConstants.TICKER_MVT_MARKET_WATCH_EXPIRY_NEXT))
                {
                    m_objArrryList.Add(CUIConstants.TICKER_MVT_MARKET_WATCH_EXPIRY_NEXT);
                }
                if (!m_objArrryList.Contains(CUIConstants.TICKER_MVT_MARKET_WATCH_EXPIRY_FAR))
                {
                    m_objArrryList.Add(CUIConstants.TICKER_MVT_MARKET_WATCH_EXPIRY_FAR);
                }
               
                exch = "";
                nSeg = 0;
                szKey = "";
                symbol = "";
                InstrumentName = "";
                nFTCode = 0;
                nStrikePrice = 0;
                nExpDT = 0;
                strOptionType = "";
                szTchKey = "";

                nSrvrFlg = 0;

                // Keys are collected afresh for each response; Export To MarketWatch sends this
                // list.
                m_objKeyArrayList.Clear();

                if (m_objDataSet.Tables[0].Rows.Count > 0)
                {
                    // Helper columns are added to the response table, so the grid and the menu
                    // actions can read a key and the chart labels for each row.
                    if (!m_objDataSet.Tables[0].Columns.Contains("Key"))
                    {
                        m_objDataSet.Tables[0].Columns.Add("Key");
                    }

                    if (!m_objDataSet.Tables[0].Columns.Contains("SymbolForChart"))
                    {
                        m_objDataSet.Tables[0].Columns.Add("SymbolForChart");
                    }
                    if (!m_objDataSet.Tables[0].Columns.Contains("SeriesForChart"))
                    {
                        m_objDataSet.Tables[0].Columns.Add("SeriesForChart");
                    }

                    for (int l_nLoop = 0; l_nLoop < m_objDataSet.Tables[0].Rows.Count; l_nLoop++)
                    {
                        if (m_objDataSet.Tables[0].Columns.Contains("sSymbol"))
                        {
                            symbol = Convert.ToString(m_objDataSet.Tables[0].Rows[l_nLoop]["sSymbol"]);
                            // SymbolForChart in the table keeps the bare symbol; the
                            // exchange-prefixed text built in symbolfortchart is not stored.
                            m_objDataSet.Tables[0].Rows[l_nLoop]["SymbolForChart"] = symbol;
                        }

                        if (m_objDataSet.Tables[0].Columns.Contains("sCompanyName"))
                        {
                            company = Convert.ToString(m_objDataSet.Tables[0].Rows[l_nLoop]["sCompanyName"]);
                        }

                        symbolfortchart = symbol;

                        exch = m_TPComboBoxExchange.Text;
                        // The segment is chosen from the exchange text. EXCHANGE_BSE maps to an
                        // equity segment, and no key branch below handles that segment.
                        if (exch == CCommonConstants.EXCHANGE_BSE)
                        {
                            nSeg = (int)CCommonConstants.InfoFeedSegmentId.INFO_FEED_BSE_EQ;
                        }
                        else if (exch == CCommonConstants.EXCHANGE_NSE)
                        {
                            nSeg = (int)CCommonConstants.InfoFeedSegmentId.INFO_FEED_NSE_FO;
                        }
                        else if (exch == "MCX-SX" || nSeg == (int)CCommonConstants.InfoFeedSegmentId.INFO_FEED_MCX_SE_FO)
                        {
                            nSeg = (int)CCommonConstants.InfoFeedSegmentId.INFO_FEED_MCX_SE_FO;
                        }
                        if (m_objDataSet.Tables[0].Columns.Contains("nFTCode"))
                        {
                            nFTCode = Convert.ToInt32(m_objDataSet.Tables[0].Rows[l_nLoop]["nFTCode"]);
                        }
                        else if (m_objDataSet.Tables[0].Columns.Contains("TPILCode"))
                        {
                            nFTCode = Convert.ToInt32(m_objDataSet.Tables[0].Rows[l_nLoop]["TPILCode"]);
                        }

                        if (m_objDataSet.Tables[0].Columns.Contains("sExpiryDate"))
                        {
                            nExpDT = Convert.ToInt32(m_objDataSet.Tables[0].Rows[l_nLoop]["sExpiryDate"]);
                        }
                        else
                        {
                            nExpDT = 0;
                        }
                        if (m_objDataSet.Tables[0].Columns.Contains("nStrikePrice"))
                        {
                            if (Convert.IsDBNull(m_objDataSet.Tables[0].Rows[l_nLoop]["nStrikePrice"]))
                            {
                                nStrikePrice = 0;
                            }
                            else
                            {

                                // The strike is kept as a double scaled by 100 for the key: 1234.5
                                // becomes 123450.0, passed to CreateKey as
                                // Convert.ToInt32(123450.0) = 123450.
                                nStrikePrice = Convert.ToDouble(m_objDataSet.Tables[0].Rows[l_nLoop]["nStrikePrice"]);
                                nStrikePrice = nStrikePrice * 100;
                            }
                        }

                        if (m_objDataSet.Tables[0].Columns.Contains("sOptionType"))
                        {
                            strOptionType = Convert.ToString(m_objDataSet.Tables[0].Rows[l_nLoop]["sOptionType"]);
                            if (strOptionType == "")
                            {
                                strOptionType = CUIConstants.FT_FILTER_CRITERIA_INSTRUMENT_TYPE_XX;
                            }
                        }
                        else
                        {
                            strOptionType = CUIConstants.FT_FILTER_CRITERIA_INSTRUMENT_TYPE_XX;
                        }

                        if (strOptionType == "")
                        {
                            strOptionType = CUIConstants.FT_FILTER_CRITERIA_INSTRUMENT_TYPE_XX;
                        }


                        if (m_objDataSet.Tables[0].Columns.Contains("sExpiryDateValue"))
                        {
                            Expiry = Convert.ToString(m_objDataSet.Tables[0].Rows[l_nLoop]["sExpiryDateValue"]);
                        }

                        // Only the MCX_SE segment reads nUnderlyingUniqueIdentifier, passed as the
                        // asset argument to its key builder; nAsset is declared outside the loop,
                        // so a missing column leaves the previous row's value.
                        if (nSeg == (int)CCommonConstants.InfoFeedSegmentId.INFO_FEED_MCX_SE_FO)
                        {
                            if (m_objDataSet.Tables[0].Columns.Contains("nUnderlyingUniqueIdentifier"))
                            {
                                nAsset = Convert.ToInt32(m_objDataSet.Tables[0].Rows[l_nLoop]["nUnderlyingUniqueIdentifier"]);
                            }
                        }

                        if (m_objDataSet.Tables[0].Columns.Contains("sInstrumentName"))
                        {
                            InstrumentName = Convert.ToString(m_objDataSet.Tables[0].Rows[l_nLoop]["sInstrumentName"]);
                        }
                        if (m_objDataSet.Tables[0].Columns.Contains("sSeries"))
                        {
                            szKey = Convert.ToString(m_objDataSet.Tables[0].Rows[l_nLoop]["sSeries"]);
                            // SeriesForChart starts as sSeries and is overwritten below for rows
                            // in the two derivative segments.
                            m_objDataSet.Tables[0].Rows[l_nLoop]["SeriesForChart"] = szKey;
                        }

                        if (nSeg == (int)CCommonConstants.InfoFeedSegmentId.INFO_FEED_NSE_FO)
                        {
                            nSeg = (int)CCommonConstants.InfoFeedSegmentId.INFO_FEED_NSE_FO;
                            nSrvrFlg = (int)CNSEConstants.BitIdTypes.FO_CNT;

                            // A -1 from CreateKey stops the whole pass: later rows get no key, and
                            // the expiry list and key registration below are skipped, while the
                            // finally block still releases the lock.
                            if (-1 == CNSEFAOTouchlineDetail.CreateKey(nSeg, nSrvrFlg, nFTCode,
                                Encoding.ASCII.GetBytes(InstrumentName), nExpDT, Convert.ToInt32(nStrikePrice), Encoding.ASCII.GetBytes(strOptionType), ref szTchKey))
                            {
                                return;
                            }
                            m_objDataSet.Tables[0].Rows[l_nLoop]["Key"] = szTchKey;
                            symbolfortchart = "NSE  " + symbol.Trim() + " " + Expiry;
                            

                            // Option rows get 'expiry strike option' as the series label: 123450 /
                            // 100 = 1234.5, formatted with '0.00', gives '<expiry> 1234.50
                            // <option>'; rows with the XX placeholder or a zero strike get the
                            // expiry alone.
                            if ((strOptionType != CUIConstants.FT_FILTER_CRITERIA_INSTRUMENT_TYPE_XX) && (nStrikePrice != 0))
                            {
                                nStrikePrice = nStrikePrice / 100;
                                m_objDataSet.Tables[0].Rows[l_nLoop]["SeriesForChart"] = Expiry + " " + nStrikePrice.ToString("0.00") + " " + strOptionType;
                            }
                            else
                            {
                                m_objDataSet.Tables[0].Rows[l_nLoop]["SeriesForChart"] = Expiry;
                            }
                            
                            // A key already in the list is not added again, so the market-watch
                            // list holds each instrument once.
                            if (szTchKey != null)
                            {
                                if (!m_objKeyArrayList.Contains(szTchKey))
                                {
                                    m_objKeyArrayList.Add(szTchKey);
                                }
                            }


                        }
                        else if (nSeg == (int)CCommonConstants.InfoFeedSegmentId.INFO_FEED_MCX_SE_FO)
                        {
                            nSeg = (int)CCommonConstants.InfoFeedSegmentId.INFO_FEED_MCX_SE_FO;
                            nSrvrFlg = (int)CMCX_SE_Constants.BitIdTypes.FO_CNT;
                            // The MCX_SE key builder takes the asset, option type, expiry and
                            // strike in a different argument order from the NSE_FO builder.
                            if (-1 == CMCXSEFAOTouchlineDetail.CreateKey(nSeg, nSrvrFlg, nFTCode,
                                nAsset,
                                Encoding.ASCII.GetBytes(strOptionType), nExpDT, Convert.ToInt32(nStrikePrice), ref szTchKey))
                            {
                                return;
                            }
                            m_objDataSet.Tables[0].Rows[l_nLoop]["Key"] = szTchKey;
                            symbolfortchart = "MCX-SX  " + symbol.Trim() + " " + Expiry;
                           
                            if (nStrikePrice != 0 && strOptionType != CUIConstants.FT_FILTER_CRITERIA_INSTRUMENT_TYPE_XX)
                            {
                                // For this label the unscaled strike is read again from the row
                                // instead of dividing by 100.
                                nStrikePrice = Convert.ToDouble(m_objDataSet.Tables[0].Rows[l_nLoop]["nStrikePrice"]);
                                m_objDataSet.Tables[0].Rows[l_nLoop]["SeriesForChart"] = Expiry + " " + nStrikePrice.ToString("0.00") + " " + strOptionType.Trim();
                            }
                            else
                            {
                                m_objDataSet.Tables[0].Rows[l_nLoop]["SeriesForChart"] = Expiry;
                            }
                             
                            if (szTchKey != null)
                            {
                                if (!m_objKeyArrayList.Contains(szTchKey))
                                {
                                    m_objKeyArrayList.Add(szTchKey);
                                }
                            }
                        }
                        #region <Expiry List>
                        // This runs only while the list still holds just the four fixed entries.
                        // The first row whose expiry text is new adds every distinct
                        // sExpiryDateValue of the whole table in sExpiryDate order, and after that
                        // the count exceeds 4. The Sort stays on the table's DefaultView, which
                        // CallBackOnMainThread later binds.
                        if (!m_objArrryList.Contains(Convert.ToString(m_objDataSet.Tables[0].Rows[l_nLoop]["sExpiryDateValue"])))
                        {
                            if (m_objArrryList.Count == 4)
                            {
                                DataView l_objDataView = m_objDataSet.Tables[0].DefaultView;
                                l_objDataView.Sort = "sExpiryDate ASC";
                                {
                                    for (int i = 0; i < l_objDataView.Count; i++)
                                    {
                                        if (!m_objArrryList.Contains(Convert.ToString(l_objDataView[i]["sExpiryDateValue"])))
                                            m_objArrryList.Add(Convert.ToString(l_objDataView[i]["sExpiryDateValue"]));
                                    }
                                }
                            }
                        }
                        #endregion <Expiry List>

                        // The XX placeholder, in either case, is blanked only after the key is
                        // built, so the grid shows no option type for those rows.
                        if (m_objDataSet.Tables[0].Columns.Contains("sOptionType"))
                        {
                            if (Convert.ToString(m_objDataSet.Tables[0].Rows[l_nLoop]["sOptionType"]) == CUIConstants.FT_FILTER_CRITERIA_INSTRUMENT_TYPE_XX || Convert.ToString(m_objDataSet.Tables[0].Rows[l_nLoop]["sOptionType"]) == CUIConstants.FT_FILTER_CRITERIA_INSTRUMENT_TYPE_xx)
                            {
                                m_objDataSet.Tables[0].Rows[l_nLoop]["sOptionType"] = DBNull.Value;
                            }
                        }

                        // Every cell that converts to decimal 0 is set to DBNull, so zero values
                        // show blank; cells that do not convert, such as DBNull or non-numeric
                        // text, throw and are skipped by the empty catch. The strike was already
                        // read for the key above.
                        for (int i = 0; i < m_objDataSet.Tables[0].Columns.Count; i++)
                        {
                            try
                            {
                                if (Convert.ToDecimal(m_objDataSet.Tables[0].Rows[l_nLoop][i]) == 0)
                                {
                                    m_objDataSet.Tables[0].Rows[l_nLoop][i] = DBNull.Value;
                                }
                            }
                            catch (Exception)
                            {
                            }
                        }
                    }
                    // The collected keys are passed by ref to CUIFunctions.InsertMsgCode only when
                    // there is at least one.
                    if (m_objKeyArrayList.Count > 0)
                    {
                        CUIFunctions.InsertMsgCode(ref m_objKeyArrayList);
                    }
                }
            }
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog("CFrmDerivativeMarketStatistic", "CreateChartKey()", f_objException.Message, 1);
            }
            finally
            {
                // The lock is released in finally, so an early return or an exception still frees
                // the data set for CallBackOnMainThread.
                Monitor.Exit(l_objLockDataSet);
            }
        }


        #endregion <CreateChartKey>
        #region <MarketWatch Events>
        #region  <m_TxtBoxLabel_KeyDown>
        /// <summary>
        /// Enter moves focus to the body panel, which ends editing and fires
        /// m_TxtBoxLabel_LostFocus to restore the configured colours. Any other key first clears
        /// the 'ENTER HEADING HERE' placeholder; the comparison uses upper case because the text
        /// box forces upper-case input.
        /// </summary>
        private void m_TxtBoxLabel_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyData == System.Windows.Forms.Keys.Return)
                {
                    m_PanelBody.Focus();
                }
                else
                {
                    if (m_TxtBoxLabel.Text == "ENTER HEADING HERE".ToUpper())
                        m_TxtBoxLabel.Text = "";
                }
            }
            catch (System.Exception f_objException)
            {
                CErrorLog.WriteLog("CFrmDerivativeMarketStatistic", "m_TxtBoxLabel_KeyDown()", f_objException.Message, 1);
            }
        }
        #endregion
        #region  <m_TxtBoxLabel_MouseDown>
        private void m_TxtBoxLabel_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                // A click selects the whole placeholder so that typing replaces it, and the box
                // switches to menu colours until focus leaves.
                if (m_TxtBoxLabel.Text.Trim() == "ENTER HEADING HERE".ToUpper())
                    m_TxtBoxLabel.SelectAll();
                m_TxtBoxLabel.BackColor = System.Drawing.SystemColors.Menu;
                m_TxtBoxLabel.ForeColor = System.Drawing.SystemColors.MenuText;
            }
            catch (System.Exception f_objException)
            {
                CErrorLog.WriteLog("CFrmDerivativeMarketStatistic", "m_TxtBoxLabel_MouseDown()", f_objException.Message, 1);
            }
        }
        #endregion<m_TxtBoxLabel_MouseDown>
        #region <m_TxtBoxLabel_TextChanged>
        private void m_TxtBoxLabel_TextChanged(object sender, System.EventArgs e)
        {
            try
            {
                // Every edit is copied into m_strLabel, which SetAttributes writes back into the
                // box the next time the window is built.
                m_strLabel = m_TxtBoxLabel.Text;
            }
            catch (System.Exception f_objException)
            {
                CErrorLog.WriteLog("CFrmDerivativeMarketStatistic", "m_TxtBoxLabel_TextChanged()", f_objException.Message, 1);
            }
        }
        #endregion<m_TxtBoxLabel_TextChanged>
        #region  <m_TxtBoxLabel_LostFocus>
        private void m_TxtBoxLabel_LostFocus(object sender, System.EventArgs e)
        {
            try
            {
                // The colours come from m_objVisualSettingWorkSpace; if that is null the access
                // throws, the error is logged, and the editing colours stay.
                m_TxtBoxLabel.BackColor = m_objVisualSettingWorkSpace.m_stLblBackColor;
                m_TxtBoxLabel.ForeColor = m_objVisualSettingWorkSpace.m_stLblForeColor;
            }
            catch (System.Exception f_objException)
            {
                CErrorLog.WriteLog("CFrmDerivativeMarketStatistic", "m_TxtBoxLabel_LostFocus()", f_objException.Message, 1);
            }
        }
        #endregion<m_TxtBoxLabel_LostFocus>
        #region <m_ToolStripMenuItemLabel_CheckedChanged>
        private void m_ToolStripMenuItemLabel_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // The visibility is mirrored into m_bIsLabelVisible, which SetAttributes copies
                // back into this menu item.
                if (this.m_ToolStripMenuItemLabel.Checked == true)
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
            catch (Exception l_objException)
            {
                CErrorLog.WriteLog("CFrmDerivativeMarketStatistic", "m_ToolStripMenuItemLabel_CheckedChanged()", l_objException.Message, 1);
            }
        }
        #endregion
        #endregion
        #region<Mouse down Event-Right Click>
        /// <summary>
        /// Event Handler for Mouse Down Event if Right Mouse Button is pressed
        /// </summary>
        /// <param name="sender"> Object that invokes the procedure</param>
        /// <param name="e"> Event Argument </param>       
        private void m_dgvGridView_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Right)
                {
                    // The menu-opening logic runs by hand with null arguments, which it does not
                    // read, so the export item's state is set before the menu appears.
                    m_ContextMenuStrip_Opening(null, null);
                    DataGridView.HitTestInfo l_objHitInformation = m_dgvGridView.HitTest(e.X, e.Y);
                    // Right-clicking a cell selects it, making its row the one that the chart,
                    // quote and time-and-sales actions use; clicks on headers or empty space
                    // return -1 indexes and leave the selection unchanged.
                    if (l_objHitInformation.RowIndex >= 0 && l_objHitInformation.ColumnIndex >= 0)
                    {
                        m_dgvGridView[l_objHitInformation.ColumnIndex, l_objHitInformation.RowIndex].Selected = true;
                    }
                }
            }
            catch (Exception l_objException)
            {
                CErrorLog.WriteLog("CFrmDerivativeMarketStatistic", "m_dgvGridView_MouseDown()", l_objException.Message, 1);
            }

        }
        #endregion
        #region<DGV_MouseMove>
        /// <summary>
        /// Event Handler for Mouse Move Event
        /// </summary>
        /// <param name="sender"> Object that invokes the procedure</param>
        /// <param name="e"> Event Argument </param> 
        private void m_dgvGridView_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                // Only a move with the left button held is passed to the base grid drag handler;
                // the designer sets AllowDrop on the grid.
                if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
                {
                    base.m_DgvControl_MouseMove(sender, e);
                }
            }
            catch (Exception l_objException)
            {
                CErrorLog.WriteLog("CFrmDerivativeMarketStatistic", "m_dgvGridView_MouseMove()", l_objException.Message, 1);
            }
        }
        #endregion
        #region<m_dgvGridView_KeyDow>
        /// <summary>
        /// Event Handler for Key Down Event
        /// </summary>
        /// <param name="sender"> Object that invokes the procedure</param>
        /// <param name="e"> Event Argument </param>        
        private void m_dgvGridView_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // F6 on the grid opens the chart for the selected row, the same action as the
                // Chart menu item.
                if (e.KeyCode == Keys.F6)
                {
                    if (m_ToolStripMenuItemChart != null)
                    {
                        m_ToolStripMenuItemChart_Click(sender, e);
                    }
                }
            }
            catch (Exception l_objException)
            {
                CErrorLog.WriteLog("CFrmDerivativeMarketStatistic", "m_dgvGridView_KeyDown()", l_objException.Message, 1);
            }

        } 
        #endregion <m_dgvGridView_KeyDow>
        #region<FillFilterCriteria>
        /// <summary>
        /// To fill filter criteria in filter record for market watch
        /// </summary>
        /// <param name="f_strFilter">filter string by reference</param>
        /// <returns> 0 if successfully filled or -1 if not filled </returns>
        private short FillFilterCriteria(ref string f_strFilter)
        {
            try
            {
                // Builds a filter string from the SelectedValue of both combos. It returns -1 when
                // either combo is empty, and any exception, such as a null SelectedValue, also
                // returns -1.
                string l_strFilter = "";
                if (!(m_TPInstrumentNameComboBox.Items.Count > 0))
                {
                    return -1;
                }

                if (!(m_TPOptionComboBox.Items.Count > 0))
                {
                    return -1;
                }
                string l_strInstrumentName = m_TPInstrumentNameComboBox.SelectedValue.ToString();
                string l_strOptionType = m_TPOptionComboBox.SelectedValue.ToString();
                // A string is built only while the option combo is disabled; with it enabled, the
                // output is an empty string and the return is 0.
                if (!m_TPOptionComboBox.Enabled)
                {  
                    // When both values are -1, start-up writes the fixed literal 3556 into field
                    // 1001 and later runs write -1 itself; a single -1 drops that field. Otherwise
                    // both fields are written, for example instrument 5 and option 7 give
                    // |1001=5|1002=7|.
                    if (l_strInstrumentName == "-1" && l_strOptionType == "-1" && m_bCheckFormLoad)
                    {                         
                        l_strFilter = "|" + 1001 + "=3556" + '|';
                    }
                    else if (l_strInstrumentName == "-1" && l_strOptionType == "-1" && !m_bCheckFormLoad)
                    {
                        l_strFilter = "|" + 1001 + "=" + l_strInstrumentName + '|';
                    }
                    else if (l_strInstrumentName == "-1")
                    {
                        l_strFilter = "|" + 1002 + "=" + l_strOptionType + '|';
                    }
                    else if (l_strOptionType == "-1")
                    {
                        l_strFilter = "|" + 1001 + "=" + l_strInstrumentName + '|';
                    }
                    else
                    {
                        l_strFilter = "|" + 1001 + "=" + l_strInstrumentName + '|' + 1002 + "=" + l_strOptionType + '|';
                    }
                }
                f_strFilter = l_strFilter;
                
            }
            catch (Exception l_objException)
            {
                CErrorLog.WriteLog("CFrmEQMarketStatistic", "FillFilterCriteria()", l_objException.Message, 1);
                return -1;
            }
            return 0;
        }
        #endregion 
        #region<m_ToolStripMenuItemExportToMarketWatch_Click>
        /// <summary>
        /// Event handler to export data in market watch
        /// </summary>
        /// <param name="sender"> Object that invokes the procedure</param>
        /// <param name="e"> Event Argument </param>
        private void m_ToolStripMenuItemExportToMarketWatch_Click(object sender, System.EventArgs e)
        {
            try
            {
                // This needs rows in the grid and at least one key from CreateChartKey; the whole
                // key list for the response is sent, not just the selected row.
                if (m_dgvGridView.RowCount <= 0)
                {
                    return;
                }

                if (m_objKeyArrayList.Count > 0)
                {
                    fireEventExportToMarketWatch(m_objKeyArrayList);
                }
            }
            catch (System.Exception f_objException)
            {
                CErrorLog.WriteLog("CFrmDerivativeMarketStatistic", "m_ToolStripMenuItemExportToMarketWatch_Click()", f_objException.Message, 1);
            }
        } 
        #endregion<m_ToolStripMenuItemExportToMarketWatch_Click>
        #region<m_ToolStripMenuItemChart_Click>
        /// <summary>
        /// Event handler for chart request
        /// </summary>
        /// <param name="sender"> Object that invokes the procedure</param>
        /// <param name="e"> Event Argument </param>   
        private void m_ToolStripMenuItemChart_Click(object sender, EventArgs e)
        {
            try
            {
                // Three or fewer columns count as no usable data; the quote and time-and-sales
                // handlers use the same check.
                if ((m_dgvGridView.RowCount <= 0) || m_dgvGridView.ColumnCount <= 3)
                {
                    return;
                }
                string l_strKey = "";
                string l_strSymbol = "";
                string l_strSymbolForChart = "";
                string l_strExch = "";
                string l_strSeries = "";
                if (m_dgvGridView.SelectedCells.Count > 0)
                {
                    int nSelectedRow = m_dgvGridView.SelectedCells[0].RowIndex;
                    // Missing helper columns make these cell lookups throw; the empty catch leaves
                    // the strings empty, and the chart request is still sent.
                    try
                    {
                        if (m_dgvGridView.Rows[nSelectedRow].Cells["Key"].Value != null)
                        {
                            l_strKey = m_dgvGridView.Rows[nSelectedRow].Cells["Key"].Value.ToString();
                        }
                        if (m_dgvGridView.Rows[nSelectedRow].Cells["SymbolForChart"].Value != null)
                        {
                            l_strSymbol = m_dgvGridView.Rows[nSelectedRow].Cells["SymbolForChart"].Value.ToString();
                        }

                        if (m_dgvGridView.Rows[nSelectedRow].Cells["SeriesForChart"].Value != null & m_dgvGridView.Rows[nSelectedRow].Cells["SeriesForChart"].Value != (object)"")
                        {
                            l_strSeries = Convert.ToString(m_dgvGridView.Rows[nSelectedRow].Cells["SeriesForChart"].Value);
                        }
                    }
                    catch (Exception)
                    {
                    }

                    // The chart symbol is the exchange prefix, the trimmed symbol and the series.
                    // The EXCHANGE_BSE and EXCHANGE_NSE cases add two spaces after their prefix,
                    // the third case one; any other exchange text leaves the symbol empty.
                    switch (m_TPComboBoxExchange.Text)
                    {
                        case CCommonConstants.EXCHANGE_BSE:
                            l_strSymbolForChart = "BSE  " + l_strSymbol.Trim() + " " + l_strSeries;
                            break;
                        case CCommonConstants.EXCHANGE_NSE:
                            l_strSymbolForChart = "NSE  " + l_strSymbol.Trim() + " " + l_strSeries;
                            break;
                        case "MCX-SX":
                            l_strExch = "MCX-SX";
                            l_strSymbolForChart = l_strExch + " " + l_strSymbol.Trim() + " " + l_strSeries;
                            break;
                    }

                    // m_nMsgType (1) and m_strViewType ("CompactChart") are passed unchanged; the
                    // key is empty when the row had none.
                    fireApplychartevent(m_nMsgType, m_strViewType, l_strKey, l_strSymbolForChart);
                }
            }
            catch (Exception l_objException)
            {
                CErrorLog.WriteLog("CFrmDerivativeMarketStatistic", "m_ToolStripMenuItemChart_Click()", l_objException.Message, 1);
            }
        }

        #endregion
        #region<m_TPComboBoxExchange_SelectedIndexChanged>
        /// <summary>
        /// Event Handler for ComboBox Exchange selected Index Changed
        /// </summary>
        /// <param name="sender"> Object that invokes the procedure</param>
        /// <param name="e"> Event Argument </param>
        private void m_TPComboBoxExchange_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // m_bCheckFormLoad is raised for the refill, so FillInstrumentNameComboBox selects
                // index 0 and FillOptionTypeComboBox leaves the selection to the ALL text it sets.
                // The flag is cleared at the end only if both combos ended up with items.
                m_bCheckFormLoad = true;
                if (!CheckWorkSpaceLoad)
                {
                    // Outside a workspace load, ResetFilterCriteria runs before the new segment
                    // name is stored in m_stFilterCriteria.
                    ResetFilterCriteria();
                }               
                string l_strExchange = m_TPComboBoxExchange.Text;
                m_stFilterCriteria.m_strSegmentName = l_strExchange;

                // Both data sources are cleared before the Items collections are touched, because
                // a data-bound combo's Items cannot be changed.
                m_TPInstrumentNameComboBox.DataSource = null;
                m_TPOptionComboBox.DataSource = null;
                // For EXCHANGE_BSE the option list is emptied and left enabled;
                // FillInstrumentNameComboBox adds no fixed instruments for it and returns -1.
                if (m_TPComboBoxExchange.Text == CCommonConstants.EXCHANGE_BSE)
                {
                    m_bOnlineDataSetFlag = false;
                    m_TPOptionComboBox.Enabled = true;
                    m_TPOptionComboBox.Items.Clear();
                    FillInstrumentNameComboBox();                    
                }
                else
                {
                    // Other exchanges get a single ALL option before the instruments are filled.
                    // This is what lets FillOptionTypeComboBox rebuild the option list when index
                    // 0 is selected inside FillInstrumentNameComboBox; the combo is disabled
                    // afterwards.
                    m_TPOptionComboBox.Items.Clear();
                    m_TPOptionComboBox.Items.Add("ALL");
                    FillInstrumentNameComboBox();
                    m_TPOptionComboBox.Enabled = false;
                }

                if (l_strExchange == "")
                {
                    return;
                }

                // The option list is filled once more for the instrument now shown, which with the
                // same instrument rebuilds the same entries.
                string l_strInstName = m_TPInstrumentNameComboBox.Text;
                FillOptionTypeComboBox(l_strInstName);

                if (!(m_TPOptionComboBox.Items.Count > 0))
                {
                    return;
                }

                if (!(m_TPInstrumentNameComboBox.Items.Count > 0))
                {
                    return;
                }

                m_bCheckFormLoad = false;

            }
            catch (System.Exception f_objException)
            {
                CErrorLog.WriteLog("CFrmDerivativeMarketStatistic", "m_TPComboBoxExchange_SelectedIndexChanged()", f_objException.Message, 1);
            }
        } 
        #endregion<m_TPComboBoxExchange_SelectedIndexChanged>
        #region<m_ToolStripMenuItemGetQuote_Click>
        /// <summary>
        /// Event Handler for GetQuote in Context-Menu
        /// </summary>
        /// <param name="sender"> Object that invokes the procedure</param>
        /// <param name="e"> Event Argument </param>        
        private void m_ToolStripMenuItemGetQuote_Click(object sender, EventArgs e)
        {
            try
            {
                if ((m_dgvGridView.RowCount <= 0) || m_dgvGridView.ColumnCount <= 3)
                {
                    return;
                }
                // The series argument passed to the quote event is always 0.
                Int32 nSeries = 0;

                string l_strKey = "";
                if (m_dgvGridView.SelectedCells.Count > 0)
                {
                    int nSelectedRow = m_dgvGridView.SelectedCells[0].RowIndex;
                    // The key is read from the Key helper column of the first selected cell's row;
                    // without a key the method returns and no quote is requested.
                    if (m_dgvGridView.Columns.Contains("Key"))
                    {
                        if (m_dgvGridView.Rows[nSelectedRow].Cells["Key"].Value != null)
                        {
                            l_strKey = Convert.ToString(m_dgvGridView.Rows[nSelectedRow].Cells["Key"].Value);
                        }
                    }
                }
                if (l_strKey == "" || l_strKey == null)
                {
                    return;
                }
                AttachGetQuoteEvent(this, l_strKey, (Int32)nSeries);
            }
            catch (Exception l_objException)
            {
                CErrorLog.WriteLog("CFrmDerivativeMarketStatistic", "m_ToolStripMenuItemGetQuote_Click()", l_objException.Message, 1);
            }
        } 
        #endregion<m_ToolStripMenuItemGetQuote_Click>
        #region<m_ToolStripMenuItemTimeSales_Click>
        /// <summary>
        /// Event Handler for TimeandSales in Context-Menu
        /// </summary>
        /// <param name="sender"> Object that invokes the procedure</param>
        /// <param name="e"> Event Argument </param>        
        private void m_ToolStripMenuItemTimeSales_Click(object sender, EventArgs e)
        {
            try
            {
                if ((m_dgvGridView.RowCount <= 0) || m_dgvGridView.ColumnCount <= 3)
                {
                    return;
                }
                // As with Get Quote, series 0 and the Key cell of the first selected row are used;
                // the menu item's shortcut is F2.
                Int32 nSeries = 0;

                string l_strKey = "";
                if (m_dgvGridView.SelectedCells.Count > 0)
                {
                    int nSelectedRow = m_dgvGridView.SelectedCells[0].RowIndex;
                    if (m_dgvGridView.Columns.Contains("Key"))
                    {
                        if (m_dgvGridView.Rows[nSelectedRow].Cells["Key"].Value != null)
                        {
                            l_strKey = Convert.ToString(m_dgvGridView.Rows[nSelectedRow].Cells["Key"].Value);
                        }
                    }
                }
                if (l_strKey == "" || l_strKey == null)
                {
                    return;
                }
                // An empty or missing key has already returned, so the event always receives a
                // non-empty key.
                AttachTimeAndSalesEvent(l_strKey, (Int32)nSeries);
            }
            catch (Exception l_objException)
            {
                CErrorLog.WriteLog("CFrmCommodityMarketStatistics", "m_ToolStripMenuItemTimeSales_Click()", l_objException.Message, 1);
            }
        } 
        #endregion<m_ToolStripMenuItemTimeSales_Click>
        #region<m_ToolStripMenuItemCopyObject_Click>
        /// <summary>
        /// Event Handler for Copy Object in Context-Menu
        /// </summary>
        /// <param name="sender"> Object that invokes the procedure</param>
        /// <param name="e"> Event Argument </param>        
        private void m_ToolStripMenuItemCopyObject_Click(object sender, EventArgs e)
        {
            try
            {
                // The Manage Object submenu is hidden in the designer; these two handlers raise
                // the base copy and cut events for this window.
                fireEventCopyObject(this);
            }
            catch (Exception l_objException)
            {
                CErrorLog.WriteLog("CFrmDerivativeMarketStatistic", "m_ToolStripMenuItemCopyObject_Click()", l_objException.Message, 1);
            }
        }
        #endregion<m_ToolStripMenuItemCopyObject_Click>
        #region<m_ToolStripMenuItemCutObject_Click>
        /// <summary>
        /// Event Handler for Cut Object in Context-Menu
        /// </summary>
        /// <param name="sender"> Object that invokes the procedure</param>
        /// <param name="e"> Event Argument </param> 

        private void m_ToolStripMenuItemCutObject_Click(object sender, EventArgs e)
        {
            try
            {
                // Raises the base cut event for this window, the counterpart of the copy handler
                // above.
                fireEventCutObject(this);
            }
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog("CFrmDerivativeMarketStatistic", "m_ToolStripMenuItemCutObject_Click()", f_objException.Message, 1);
            }
        }

        #endregion<m_ToolStripMenuItemCutObject_Click>
        #region<Window Option ToolStripMenuItemClose>
        /// <summary>
        /// Event Handler for Close in Window Option Context-Menu
        /// </summary>
        /// <param name="sender"> Object that invokes the procedure</param>
        /// <param name="e"> Event Argument </param>  
        private void m_ToolStripMenuItemClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion
        #region<ToolStripMenuItemMinimize>
        /// <summary>
        /// Event Handler for Minimize in Window Option Context-Menu
        /// </summary>
        /// <param name="sender"> Object that invokes the procedure</param>
        /// <param name="e"> Event Argument </param>  
        private void m_ToolStripMenuItemMinimize_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
            // Minimising sets m_bMinimize and clears m_bMaximize, and the Restore handler reads
            // both flags.
            if (m_bMinimize == false) 
                m_bMinimize = true;
            m_bMaximize = false;
        }
        #endregion
        #region <m_ToolStripMenuItemMaximize_Click> 
        /// <summary>
        /// Event Handler for Maximize in Window Option Context-Menu
        /// </summary>
        /// <param name="sender"> Object that invokes the procedure</param>
        /// <param name="e"> Event Argument </param>  
        private void m_ToolStripMenuItemMaximize_Click(object sender, EventArgs e)
        {
            // The flag is cleared before the test, so each call takes the first branch: the
            // minimised state is cleared, m_bMaximize is set and base.Maximise sizes the window.
            m_bMaximize = false;
            if (m_bMaximize == false)
            {                
                if (m_bMinimize)
                    m_bMinimize = false;
                m_bMaximize = true;                
                base.Maximise(this);
            }
            else
            {
                this.Size = m_objRestoreSize;
                this.Location = m_objLocation;
                m_bMaximize = false;
            }
        }
        #endregion
        #region<ToolStripMenuItemRestore_Click>
        /// <summary>
        /// Event Handler for Restore in Window Option Context-Menu
        /// </summary>
        /// <param name="sender"> Object that invokes the procedure</param>
        /// <param name="e"> Event Argument </param>  
        private void m_ToolStripMenuItemRestore_Click(object sender, EventArgs e)
        {
            // After a workspace load, the first Restore returns to the default size and location
            // and clears the workspace flag. Otherwise a minimised window that is not maximised is
            // maximised, and a maximised one goes back to m_objRestoreSize and m_objLocation.
            if (m_bCheckWorkSpaceLoad)
            {
                this.Size = m_objDefaultSize;
                this.Location = m_objDefaultLocation;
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
                        this.Maximise(this);
                    }
                }
                else
                {
                    if (m_bMinimize)
                        m_bMinimize = false;
                    this.Size = m_objRestoreSize;
                    this.Location = m_objLocation;
                    m_bMaximize = false;
                }
            }
            
        }
        #endregion
        #region <ProcessFunctionAsync>
        /// <summary>
        /// Fetch half of the request: RaiseBaseEvent sends m_stRequestStructure and fills
        /// m_objDataSet by ref, then CreateChartKey adds its data. The lock is taken on the DataSet
        /// captured at entry, so Exit releases that same instance even if RaiseBaseEvent replaces
        /// the field. Without a catch, exceptions reach the base caller after the lock is released.
        /// </summary>
        public override void ProcessFunctionAsync()
        {
            DataSet l_objLockDataSet = m_objDataSet;
            Monitor.Enter(l_objLockDataSet);

            try
            {
                RaiseBaseEvent(this, m_stRequestStructure, ref m_objDataSet);
                // A null result or one without tables skips key building; CallBackOnMainThread
                // checks the same conditions.
                if (m_objDataSet != null)
                {
                    if (m_objDataSet.Tables.Count > 0)
                    {
                        CreateChartKey();
                    }
                }
            }
            finally
            {
                Monitor.Exit(l_objLockDataSet);
            }
        }
        #endregion <ProcessFunctionAsync>
        #region <CallBackOnMainThread>
        /// <summary>
        /// Binding half of the request: it touches controls directly and updates the grid, the
        /// expiry combo, the title and the refresh timer from the data set that
        /// ProcessFunctionAsync left.
        /// </summary>
        public override void CallBackOnMainThread()
        {
            try
            {                
                if (m_objDataSet != null)
                {
                    DataView l_objDataView;

                    DataSet l_objLockDataSet = m_objDataSet;
                    Monitor.Enter(l_objLockDataSet);
                    try
                    {
                        if (m_objDataSet.Tables.Count > 0)
                        {
                            // The grid is unbound first and m_strLastUpdateTime cleared, so a
                            // response without a timestamp table leaves no old suffix behind.
                            m_dgvGridView.DataSource = null;
                            m_strLastUpdateTime = "";
                            #region <Dataset To Datagridview>
                            l_objDataView = m_objDataSet.Tables[0].DefaultView;
                            // A non-empty result is narrowed to rows whose sInstrumentName equals
                            // the instrument text, for example only OPTIDX rows when OPTIDX is
                            // chosen. The filter sits on the table's DefaultView, which
                            // CreateChartKey may already have sorted by sExpiryDate.
                            if (m_objDataSet.Tables[0].Rows.Count != 0)
                            {
                                l_objDataView.RowFilter = "sInstrumentName='" + m_TPInstrumentNameComboBox.Text + "'";
                            }
                            m_dgvGridView.DataSource = l_objDataView;
                            #region <copy onlineMWdataset>
                            // The copy taken here is the source for every later expiry change. Its
                            // tables get fresh default views, so the instrument filter set above
                            // is not carried over.
                            m_objDataSetBKP = m_objDataSet.Copy();
                            #endregion
                            #endregion <Dataset To Datagridview>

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

                            // The second table, when present, supplies MaxTimeStamp for the next
                            // request's 1195 field and nMsgTimeStamp for the LUT suffix, formatted
                            // as dd-MMMM-yyyy with the full month name.
                            if (m_objDataSet.Tables.Count > 1)
                            {
                                if (m_objDataSet.Tables[1].Rows.Count > 0)
                                {
                                    if (m_objDataSet.Tables[1].Columns.Contains("MaxTimeStamp"))
                                    {
                                        m_nLastUpdateTime = Convert.ToInt64(m_objDataSet.Tables[1].Rows[0]["MaxTimeStamp"]);
                                    }
                                    if (m_objDataSet.Tables[1].Columns.Contains("nMsgTimeStamp"))
                                    {
                                        if (m_objDataSet.Tables[1].Rows[0]["nMsgTimeStamp"].ToString() != "")
                                        {
                                            m_strLastUpdateTime = Convert.ToDateTime(m_objDataSet.Tables[1].Rows[0]["nMsgTimeStamp"].ToString()).ToString("dd-MMMM-yyyy");
                                            m_strLastUpdateTime = "   LUT : " + m_strLastUpdateTime;
                                        }
                                        else
                                        {
                                            m_strLastUpdateTime = "";
                                        }
                                    }
                                }
                            }

                            // The expiry combo is rebuilt from m_objArrryList; an empty response
                            // first cuts that list down to ALL alone.
                            m_TPComboBoxExpiry.Items.Clear();
                            #region <Fill Combo Box For Expiry>

                            if (m_objDataSet.Tables.Count > 0) 
                            {
                                if (m_objDataSet.Tables[0].Rows.Count == 0)
                                {
                                    m_objArrryList.Clear();

                                    if (!m_objArrryList.Contains("ALL"))
                                    {
                                        m_objArrryList.Add("ALL");
                                    }
                                }
                            }
                            for (int l_nLoop = 0; l_nLoop < m_objArrryList.Count; l_nLoop++)
                            {
                                if (!(this.m_TPComboBoxExpiry.Items.Contains(Convert.ToString(m_objArrryList[l_nLoop]))))
                                {
                                    this.m_TPComboBoxExpiry.Items.Add(Convert.ToString(m_objArrryList[l_nLoop]));
                                }
                            }


                            // The previous expiry is reselected when it is still offered, and the
                            // expiry handler is called directly so the grid is rebuilt from the
                            // new copy; otherwise the first entry is selected.
                            if (m_strSelectedExpiry != "")
                            {
                                if (this.m_TPComboBoxExpiry.Items.Contains(m_strSelectedExpiry))
                                {
                                    m_TPComboBoxExpiry.Text = m_strSelectedExpiry;
                                    m_TPComboBoxExpiry_SelectedIndexChanged(null, null);
                                }
                                else
                                {
                                    m_TPComboBoxExpiry.SelectedIndex = 0;
                                }
                            }
                            else
                            {
                                m_TPComboBoxExpiry.SelectedIndex = 0;
                            }
                            #endregion <Fill Combo Box For Expiry>
                        }
                        // Tag always receives the suffix, and the caption only while the title is
                        // shown, so the Title toggle can restore the caption from Tag.
                        if (IsTitleVisible)
                        {
                            this.Text = "Derivatives - Market Statistics" + m_strLastUpdateTime;
                        }
                        Tag = "Derivatives - Market Statistics" + m_strLastUpdateTime;
                        // The base refresh timer is started after each response, and also after an
                        // error in the catch below.
                        m_objRefreshTimer.Start();
                    }
                    finally
                    {
                        Monitor.Exit(l_objLockDataSet);
                    }
                }
            }
            catch (System.Exception l_objException)
            {
                CErrorLog.WriteLog("CFrmDerivativeMarketStatistic", "CallBackOnMainThread()", l_objException.Message, 1);
                m_objRefreshTimer.Start();
            }
        }
        #endregion
        #region <CFrmDerivativeMarketStatistic>
        /// <summary>
        /// Each time the window becomes visible, except for the show that follows Load, the data is
        /// requested again with the stored m_nLastUpdateTime, which is not reset here. Errors are
        /// swallowed without logging.
        /// </summary>
        private void CFrmDerivativeMarketStatistic_VisibleChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.Visible == true)
                {
                    if (!m_bIsFormLoad)
                    {
                        FormAndProcessRequest();
                    }
                }
                // The flag is cleared on every visibility change, so only the first change after
                // Load is skipped.
                m_bIsFormLoad = false;
            }
            catch (Exception)
            {
            }
        }

        #endregion<CFrmDerivativeMarketStatistic>
        #region<m_dgvGridView_KeyPress>
        /// <summary>
        /// Typed characters are passed to SearchSymbolInGrid, which searches the sSymbol column;
        /// errors are ignored.
        /// </summary>
        private void m_dgvGridView_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            try
            {
                CCommonFunctions.SearchSymbolInGrid(m_dgvGridView, e, "sSymbol");
            }
            catch (Exception)
            {
            }
        } 
        #endregion <m_dgvGridView_KeyPress>
        #region<m_TPComboBoxExpiry_SelectedIndexChanged>
        /// <summary>
        /// Event handler for when selection of expiry comboBox changes
        /// </summary>
        /// <param name="sender"> Object that invokes the procedure</param>
        /// <param name="e"> Event Argument </param>
        private void m_TPComboBoxExpiry_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // This method reads only m_objDataSetBKP, not the live data set, so changing the
                // expiry needs no new request.
                DataSet l_objDataSetFilter = new DataSet();
                DataView l_objDataView = new DataView();

                int l_nCount = 0;
                short l_nReturnValue = 1; 
                if (m_objDataSetBKP.Tables.Count > 0)
                {
                    // The RowFilter on the backup's default view is reset to the instrument filter
                    // first. FilterOnExpDate may have left another one there, and ToTable would
                    // otherwise copy only those rows.
                    m_objDataSetBKP.Tables[0].DefaultView.RowFilter = m_objDataSetBKP.Tables[0].Rows.Count != 0 ? "sInstrumentName='" + m_TPInstrumentNameComboBox.Text + "'" : "";
                    // ToTable copies the instrument-filtered rows into a new table, so the NSE_FO
                    // branch of FilterOnExpDate works on detached copies.
                    l_objDataView = m_objDataSetBKP.Tables[0].DefaultView;
                    l_objDataSetFilter.Tables.Add(l_objDataView.ToTable());
                    l_objDataView = l_objDataSetFilter.Tables[0].DefaultView;
                    l_objDataSetFilter = new DataSet();
                    // l_objDataSetFilter is replaced by an empty clone with the backup's schema,
                    // and the chosen rows are imported into it one by one.
                    l_objDataSetFilter = m_objDataSetBKP.Clone();
                    // For TICKERPLANT_CATEGORY_FIELD_ID_ALL no expiry filter is applied, and every
                    // instrument-filtered row is kept.
                    if (m_TPComboBoxExpiry.Text != CUIConstants.TICKERPLANT_CATEGORY_FIELD_ID_ALL)
                    {
                        l_objDataView = FilterOnExpDate(l_objDataView, l_objDataView.ToTable(), l_objDataView.ToTable());
                    }

                    l_nCount = l_objDataView.Count;
                    for (int l_nLoop = 0; l_nLoop < l_nCount; l_nLoop++)
                    {
                        l_objDataSetFilter.Tables[0].ImportRow(l_objDataView[l_nLoop].Row);
                    }

                    // On each change the grid gets a new table, detached from both data sets.
                    m_dgvGridView.DataSource = l_objDataSetFilter.Tables[0];
                }
                // The choice is kept for reselection after the next response and stored as
                // m_strVolume in the filter criteria.
                m_strSelectedExpiry = m_TPComboBoxExpiry.Text;
                m_stFilterCriteria.m_strVolume = m_TPComboBoxExpiry.Text;
            }
            catch (Exception l_objException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_DTPComboBoxExpiry_SelectedIndexChanged()", l_objException.Message, 1);
            }
        } 
        #endregion<m_TPComboBoxExpiry_SelectedIndexChanged>
        #region <FilterOnExpDate>
        /// <summary>
        /// generate filtered dataview
        /// </summary>
        /// <param name="f_objDataView">dataview to filter</param>
        /// <param name="l_objDataTable"> dataTable used for index instruments</param>
        /// <param name="l_objDataTable1"> dataTable used for other instruments</param>
        /// <returns>generate filtered dataview</returns>
        private DataView FilterOnExpDate(DataView f_objDataView, DataTable l_objDataTable, DataTable l_objDataTable1)
        {
            // Returns the view passed in when the expiry is ALL. Near, next and far pick the
            // first, second or third remaining expiry: dates from the scrip data are sorted, those
            // CheckForExpiry accepts (return value 1) are kept, and rows whose sExpiryDate equals
            // the chosen date are returned. Example: dates [d1, d2, d3, d4] with d1 rejected leave
            // [d2, d3, d4], so near is d2, next d3 and far d4; too few accepted dates give an
            // empty table with the backup's schema.
            DataView l_objDataView = new DataView();
            short l_nReturnValue = 1;
            int l_nSegmentId = 0;
            try
            {
                l_objDataView = f_objDataView;
                if (m_TPComboBoxExpiry.Text != CUIConstants.TICKERPLANT_CATEGORY_FIELD_ID_ALL)
                {
                    ArrayList l_objExpiryDates = new ArrayList();
                    ArrayList l_objExpDates = new ArrayList();

                    // The NSE_FO path separates index instruments (OPTIDX, FUTIDX), which keep
                    // rows whose sScripName matches the '%NIFTY%' pattern, from all others, which
                    // keep the remaining rows; the first table argument serves the index case and
                    // the second the rest.
                    if (m_TPComboBoxExchange.Text == CCommonConstants.EXCHANGE_NSE)
                    {
                        l_nSegmentId = Convert.ToInt32(CCommonConstants.InfoFeedSegmentId.INFO_FEED_NSE_FO);
                        CNSEScrip l_objCNSEScrip = new CNSEScrip();
                        #region <NearExpiry>
                        if (m_TPComboBoxExpiry.Text.ToUpper() == CUIConstants.TICKER_MVT_MARKET_WATCH_EXPIRY_NEAR)
                        {
                            if (m_TPInstrumentNameComboBox.Text == "OPTIDX" ||
                                   m_TPInstrumentNameComboBox.Text == "FUTIDX")
                            {
                                if (l_objDataTable != null && l_objDataTable.Rows.Count > 0)
                                {
                                    DataRow[] l_objDataRow = l_objDataTable.Select("sScripName LIKE '%NIFTY%'");
                                    DataTable l_objDataTableNew = m_objDataSetBKP.Tables[0].Clone();
                                    foreach (DataRow l_objDataRow1 in l_objDataRow)
                                    {
                                        DataRow dr = l_objDataRow1;
                                        l_objDataTableNew.ImportRow(dr);
                                    }

                                    // Index options ask for expiry dates with an empty option
                                    // type, and index futures with "XX".
                                    if (m_TPInstrumentNameComboBox.Text == "OPTIDX")
                                    {
                                        l_objCNSEScrip.GetExpiryDates("%NIFTY%", m_TPInstrumentNameComboBox.Text, "", false, ref l_objExpiryDates);
                                    }
                                    else
                                    {
                                        l_objCNSEScrip.GetExpiryDates("%NIFTY%", m_TPInstrumentNameComboBox.Text, "XX", false, ref l_objExpiryDates);
                                    }

                                    l_objExpiryDates.Sort();
                                    foreach (object l_ObjExpiry in l_objExpiryDates)
                                    {
                                        int l_nExpDt = (int)l_ObjExpiry;
                                        int l_nNearExpiry = 0;

                                        // The current time is converted to segment seconds for
                                        // each date and passed with that date to CheckForExpiry,
                                        // which sets l_nReturnValue through ref.
                                        l_nNearExpiry = (int)CCommonFunctions.ConvertDateTimeToSeconds(DateTime.Now, l_nSegmentId.ToString());
                                        CCommonFunctions.CheckForExpiry(l_nSegmentId, l_nNearExpiry, l_nExpDt, ref l_nReturnValue);

                                        if (l_nReturnValue == 1)
                                        {
                                            l_objExpDates.Add(l_nExpDt);
                                        }
                                    }
                                    l_objExpDates.Sort();
                                    if (l_objExpDates.Count > 0)
                                    {
                                        // The date is compared as text in the RowFilter; when no
                                        // date was accepted, the result is an empty clone, not the
                                        // unfiltered rows.
                                        l_objDataTableNew.DefaultView.RowFilter = "[sExpiryDate] = '" + l_objExpDates[0].ToString() + "'";
                                        l_objDataTable = l_objDataTableNew.DefaultView.ToTable();
                                    }
                                    else
                                        l_objDataTable = m_objDataSetBKP.Tables[0].Clone();

                                }
                            }
                            else
                            {
                                if (l_objDataTable1 != null && l_objDataTable1.Rows.Count > 0)
                                {
                                    DataRow[] l_objDataRow = l_objDataTable1.Select("sScripName NOT LIKE '%NIFTY%'");
                                    l_objDataTable1 = m_objDataSetBKP.Tables[0].Clone();
                                    foreach (DataRow l_objDataRow1 in l_objDataRow)
                                    {
                                        DataRow dr = l_objDataRow1;
                                        l_objDataTable1.ImportRow(dr);
                                    }
                                    // Other instruments fetch their expiry dates by instrument
                                    // text alone, without a scrip-name pattern.
                                    l_objCNSEScrip.GetExpiryDates(m_TPInstrumentNameComboBox.Text, ref l_objExpiryDates);
                                    l_objExpiryDates.Sort();
                                    foreach (object l_ObjExpiry in l_objExpiryDates)
                                    {
                                        int l_nExpDt = (int)l_ObjExpiry;
                                        int l_nNearExpiry = 0;

                                        l_nNearExpiry = (int)CCommonFunctions.ConvertDateTimeToSeconds(DateTime.Now, l_nSegmentId.ToString());
                                        CCommonFunctions.CheckForExpiry(l_nSegmentId, l_nNearExpiry, l_nExpDt, ref l_nReturnValue);

                                        if (l_nReturnValue == 1)
                                        {
                                            l_objExpDates.Add(l_nExpDt);
                                        }
                                    }
                                    l_objExpDates.Sort();
                                    if (l_objExpDates.Count > 0)
                                    {
                                        l_objDataTable1.DefaultView.RowFilter = "[sExpiryDate] = '" + l_objExpDates[0].ToString() + "'";
                                        l_objDataTable1 = l_objDataTable1.DefaultView.ToTable();
                                    }
                                    else
                                        l_objDataTable1 = m_objDataSetBKP.Tables[0].Clone();
                                }
                            }
                            // Index instruments return the first table's view and others the
                            // second's; if the matching table arrived empty, its own empty view is
                            // returned.
                            if (m_TPInstrumentNameComboBox.Text == "OPTIDX" ||
                                   m_TPInstrumentNameComboBox.Text == "FUTIDX")
                            {
                                l_objDataView = l_objDataTable.DefaultView;
                            }
                            else
                            {
                                l_objDataView = l_objDataTable1.DefaultView;
                            }
                        }
                        #endregion <NearExpiry>
                        #region <NextExpiry>
                        else if (m_TPComboBoxExpiry.Text.ToUpper() == CUIConstants.TICKER_MVT_MARKET_WATCH_EXPIRY_NEXT)
                        {
                            if (m_TPInstrumentNameComboBox.Text == "OPTIDX" ||
                                   m_TPInstrumentNameComboBox.Text == "FUTIDX")
                            {
                                if (l_objDataTable != null && l_objDataTable.Rows.Count > 0)
                                {
                                    DataRow[] l_objDataRow = l_objDataTable.Select("sScripName LIKE '%NIFTY%'");
                                    DataTable l_objDataTableNew = m_objDataSetBKP.Tables[0].Clone();
                                    foreach (DataRow l_objDataRow1 in l_objDataRow)
                                    {
                                        DataRow dr = l_objDataRow1;
                                        l_objDataTableNew.ImportRow(dr);
                                    }


                                    if (m_TPInstrumentNameComboBox.Text == "OPTIDX")
                                    {
                                        l_objCNSEScrip.GetExpiryDates("%NIFTY%", m_TPInstrumentNameComboBox.Text, "", false, ref l_objExpiryDates);
                                    }
                                    else
                                    {
                                        l_objCNSEScrip.GetExpiryDates("%NIFTY%", m_TPInstrumentNameComboBox.Text, "XX", false, ref l_objExpiryDates);
                                    }

                                    l_objExpiryDates.Sort();
                                    foreach (object l_ObjExpiry in l_objExpiryDates)
                                    {
                                        int l_nExpDt = (int)l_ObjExpiry;
                                        int l_nNearExpiry = 0;

                                        l_nNearExpiry = (int)CCommonFunctions.ConvertDateTimeToSeconds(DateTime.Now, l_nSegmentId.ToString());
                                        CCommonFunctions.CheckForExpiry(l_nSegmentId, l_nNearExpiry, l_nExpDt, ref l_nReturnValue);

                                        if (l_nReturnValue == 1)
                                        {
                                            l_objExpDates.Add(l_nExpDt);
                                        }
                                    }
                                    l_objExpDates.Sort();
                                    if (l_objExpDates.Count > 1)
                                    {
                                        l_objDataTableNew.DefaultView.RowFilter = "[sExpiryDate] = '" + l_objExpDates[1].ToString() + "'";
                                        l_objDataTable = l_objDataTableNew.DefaultView.ToTable();
                                    }
                                    else
                                        l_objDataTable = m_objDataSetBKP.Tables[0].Clone();
                                }
                            }
                            else
                            {
                                if (l_objDataTable1 != null && l_objDataTable1.Rows.Count > 0)
                                {
                                    DataRow[] l_objDataRow = l_objDataTable1.Select("sScripName NOT LIKE '%NIFTY%'");
                                    l_objDataTable1 = m_objDataSetBKP.Tables[0].Clone();
                                    foreach (DataRow l_objDataRow1 in l_objDataRow)
                                    {
                                        DataRow dr = l_objDataRow1;
                                        l_objDataTable1.ImportRow(dr);
                                    }
                                    l_objCNSEScrip.GetExpiryDates(m_TPInstrumentNameComboBox.Text, ref l_objExpiryDates);
                                    l_objExpiryDates.Sort();
                                    foreach (object l_ObjExpiry in l_objExpiryDates)
                                    {
                                        int l_nExpDt = (int)l_ObjExpiry;
                                        int l_nNearExpiry = 0;

                                        l_nNearExpiry = (int)CCommonFunctions.ConvertDateTimeToSeconds(DateTime.Now, l_nSegmentId.ToString());
                                        CCommonFunctions.CheckForExpiry(l_nSegmentId, l_nNearExpiry, l_nExpDt, ref l_nReturnValue);

                                        if (l_nReturnValue == 1)
                                        {
                                            l_objExpDates.Add(l_nExpDt);
                                        }
                                    }
                                    l_objExpDates.Sort();
                                    if (l_objExpDates.Count > 1)
                                    {
                                        l_objDataTable1.DefaultView.RowFilter = "[sExpiryDate] = '" + l_objExpDates[1].ToString() + "'";
                                        l_objDataTable1 = l_objDataTable1.DefaultView.ToTable();
                                    }
                                    else
                                        l_objDataTable1 = m_objDataSetBKP.Tables[0].Clone();
                                }
                            }

                            if (m_TPInstrumentNameComboBox.Text == "OPTIDX" ||
                                   m_TPInstrumentNameComboBox.Text == "FUTIDX")
                            {
                                l_objDataView = l_objDataTable.DefaultView;
                            }
                            else
                            {
                                l_objDataView = l_objDataTable1.DefaultView;
                            }
                        }
                        #endregion <NextExpiry>
                        #region <FarExpiry>
                        else if (m_TPComboBoxExpiry.Text.ToUpper() == CUIConstants.TICKER_MVT_MARKET_WATCH_EXPIRY_FAR)
                        {
                            if (m_TPInstrumentNameComboBox.Text == "OPTIDX" ||
                                   m_TPInstrumentNameComboBox.Text == "FUTIDX")
                            {
                                if (l_objDataTable != null && l_objDataTable.Rows.Count > 0)
                                {
                                    DataRow[] l_objDataRow = l_objDataTable.Select("sScripName LIKE '%NIFTY%'");
                                    DataTable l_objDataTableNew = m_objDataSetBKP.Tables[0].Clone();
                                    foreach (DataRow l_objDataRow1 in l_objDataRow)
                                    {
                                        DataRow dr = l_objDataRow1;
                                        l_objDataTableNew.ImportRow(dr);
                                    }


                                    if (m_TPInstrumentNameComboBox.Text == "OPTIDX")
                                    {
                                        l_objCNSEScrip.GetExpiryDates("%NIFTY%", m_TPInstrumentNameComboBox.Text, "", false, ref l_objExpiryDates);
                                    }
                                    else
                                    {
                                        l_objCNSEScrip.GetExpiryDates("%NIFTY%", m_TPInstrumentNameComboBox.Text, "XX", false, ref l_objExpiryDates);
                                    }

                                    l_objExpiryDates.Sort();
                                    foreach (object l_ObjExpiry in l_objExpiryDates)
                                    {
                                        int l_nExpDt = (int)l_ObjExpiry;
                                        int l_nNearExpiry = 0;

                                        l_nNearExpiry = (int)CCommonFunctions.ConvertDateTimeToSeconds(DateTime.Now, l_nSegmentId.ToString());
                                        CCommonFunctions.CheckForExpiry(l_nSegmentId, l_nNearExpiry, l_nExpDt, ref l_nReturnValue);

                                        if (l_nReturnValue == 1)
                                        {
                                            l_objExpDates.Add(l_nExpDt);
                                        }
                                    }

                                    l_objExpDates.Sort();
                                    if (l_objExpDates.Count > 2)
                                    {
                                        l_objDataTableNew.DefaultView.RowFilter = "[sExpiryDate] = '" + l_objExpDates[2].ToString() + "'";
                                        l_objDataTable = l_objDataTableNew.DefaultView.ToTable();
                                    }
                                    else
                                        l_objDataTable = m_objDataSetBKP.Tables[0].Clone();
                                }
                            }
                            else
                            {
                                if (l_objDataTable1 != null && l_objDataTable1.Rows.Count > 0)
                                {
                                    DataRow[] l_objDataRow = l_objDataTable1.Select("sScripName NOT LIKE '%NIFTY%'");
                                    l_objDataTable1 = m_objDataSetBKP.Tables[0].Clone();
                                    foreach (DataRow l_objDataRow1 in l_objDataRow)
                                    {
                                        DataRow dr = l_objDataRow1;
                                        l_objDataTable1.ImportRow(dr);
                                    }
                                   
                                    l_objCNSEScrip.GetExpiryDates(m_TPInstrumentNameComboBox.Text, ref l_objExpiryDates);
                                    l_objExpiryDates.Sort();
                                    foreach (object l_ObjExpiry in l_objExpiryDates)
                                    {
                                        int l_nExpDt = (int)l_ObjExpiry;
                                        int l_nNearExpiry = 0;

                                        l_nNearExpiry = (int)CCommonFunctions.ConvertDateTimeToSeconds(DateTime.Now, l_nSegmentId.ToString());
                                        CCommonFunctions.CheckForExpiry(l_nSegmentId, l_nNearExpiry, l_nExpDt, ref l_nReturnValue);

                                        if (l_nReturnValue == 1)
                                        {
                                            l_objExpDates.Add(l_nExpDt);
                                        }
                                    }
                                    l_objExpDates.Sort();
                                    if (l_objExpDates.Count > 2)
                                    {
                                        l_objDataTable1.DefaultView.RowFilter = "[sExpiryDate] = '" + l_objExpDates[2].ToString() + "'";
                                        l_objDataTable1 = l_objDataTable1.DefaultView.ToTable();
                                    }
                                    else
                                        l_objDataTable1 = m_objDataSetBKP.Tables[0].Clone();
                                }
                            }
                            if (m_TPInstrumentNameComboBox.Text == "OPTIDX" ||
                                   m_TPInstrumentNameComboBox.Text == "FUTIDX")
                            {
                                l_objDataView = l_objDataTable.DefaultView;
                            }
                            else
                            {
                                l_objDataView = l_objDataTable1.DefaultView;
                            }
                        }
                        #endregion <FarExpiry>
                        else
                            l_objDataView.RowFilter = "[sExpiryDateValue] = '" + this.m_TPComboBoxExpiry.Text.Trim() + "'";
                    }
                    else if (m_TPComboBoxExchange.Text == "MCX-SX")
                    {
                        l_nSegmentId = Convert.ToInt32(CCommonConstants.InfoFeedSegmentId.INFO_FEED_MCX_SE_FO);
                        CMCXSEDERScripInfo l_objCMCXSEScrip = new CMCXSEDERScripInfo();
                        #region <NearExpiry>
                        if (m_TPComboBoxExpiry.Text.ToUpper() == CUIConstants.TICKER_MVT_MARKET_WATCH_EXPIRY_NEAR)
                        {
                            if (l_objDataTable != null && l_objDataTable.Rows.Count > 0)
                            {
                                // In the MCX_SE branch the rows come from the backup table itself,
                                // not from the passed copies. The expiry RowFilter is set on that
                                // table's DefaultView, replaces the instrument filter there and
                                // stays after return, which is why the expiry handler resets it
                                // first; ToTable then copies the matching rows.
                                l_objDataTable = m_objDataSetBKP.Tables[0];

                                // Expiry dates come from CMCXSEDERScripInfo for the instrument
                                // text, with no split by scrip name.
                                l_objCMCXSEScrip.GetExpiryDates(m_TPInstrumentNameComboBox.Text, ref l_objExpiryDates);

                                l_objExpiryDates.Sort();
                                foreach (object l_ObjExpiry in l_objExpiryDates)
                                {
                                    int l_nExpDt = (int)l_ObjExpiry;
                                    int l_nNearExpiry = 0;

                                    l_nNearExpiry = (int)CCommonFunctions.ConvertDateTimeToSeconds(DateTime.Now, l_nSegmentId.ToString());
                                    CCommonFunctions.CheckForExpiry(l_nSegmentId, l_nNearExpiry, l_nExpDt, ref l_nReturnValue);

                                    if (l_nReturnValue == 1)
                                    {
                                        l_objExpDates.Add(l_nExpDt);
                                    }
                                }
                                l_objExpDates.Sort();
                                if (l_objExpDates.Count > 0)
                                {
                                    l_objDataTable.DefaultView.RowFilter = "[sExpiryDate] = '" + l_objExpDates[0].ToString() + "'";
                                    l_objDataTable = l_objDataTable.DefaultView.ToTable();
                                }
                                else
                                    l_objDataTable = m_objDataSetBKP.Tables[0].Clone();

                            }

                            l_objDataView = l_objDataTable.DefaultView;
                        }
                        #endregion <NearExpiry>
                        #region <NextExpiry>
                        else if (m_TPComboBoxExpiry.Text.ToUpper() == CUIConstants.TICKER_MVT_MARKET_WATCH_EXPIRY_NEXT)
                        {
                            if (l_objDataTable != null && l_objDataTable.Rows.Count > 0)
                            {
                                l_objDataTable = m_objDataSetBKP.Tables[0];

                                l_objCMCXSEScrip.GetExpiryDates(m_TPInstrumentNameComboBox.Text, ref l_objExpiryDates);

                                l_objExpiryDates.Sort();
                                foreach (object l_ObjExpiry in l_objExpiryDates)
                                {
                                    int l_nExpDt = (int)l_ObjExpiry;
                                    int l_nNearExpiry = 0;

                                    l_nNearExpiry = (int)CCommonFunctions.ConvertDateTimeToSeconds(DateTime.Now, l_nSegmentId.ToString());
                                    CCommonFunctions.CheckForExpiry(l_nSegmentId, l_nNearExpiry, l_nExpDt, ref l_nReturnValue);

                                    if (l_nReturnValue == 1)
                                    {
                                        l_objExpDates.Add(l_nExpDt);
                                    }
                                }
                                l_objExpDates.Sort();
                                if (l_objExpDates.Count > 1)
                                {
                                    l_objDataTable.DefaultView.RowFilter = "[sExpiryDate] = '" + l_objExpDates[1].ToString() + "'";
                                    l_objDataTable = l_objDataTable.DefaultView.ToTable();
                                }
                                else
                                    l_objDataTable = m_objDataSetBKP.Tables[0].Clone();

                            }
                            l_objDataView = l_objDataTable.DefaultView;
                        }
                        #endregion <NextExpiry>
                        #region <FarExpiry>
                        else if (m_TPComboBoxExpiry.Text.ToUpper() == CUIConstants.TICKER_MVT_MARKET_WATCH_EXPIRY_FAR)
                        {
                            if (l_objDataTable != null && l_objDataTable.Rows.Count > 0)
                            {
                                l_objDataTable = m_objDataSetBKP.Tables[0];

                                l_objCMCXSEScrip.GetExpiryDates(m_TPInstrumentNameComboBox.Text, ref l_objExpiryDates);

                                l_objExpiryDates.Sort();
                                foreach (object l_ObjExpiry in l_objExpiryDates)
                                {
                                    int l_nExpDt = (int)l_ObjExpiry;
                                    int l_nNearExpiry = 0;

                                    l_nNearExpiry = (int)CCommonFunctions.ConvertDateTimeToSeconds(DateTime.Now, l_nSegmentId.ToString());
                                    CCommonFunctions.CheckForExpiry(l_nSegmentId, l_nNearExpiry, l_nExpDt, ref l_nReturnValue);

                                    if (l_nReturnValue == 1)
                                    {
                                        l_objExpDates.Add(l_nExpDt);
                                    }
                                }
                                l_objExpDates.Sort();
                                if (l_objExpDates.Count > 2)
                                {
                                    l_objDataTable.DefaultView.RowFilter = "[sExpiryDate] = '" + l_objExpDates[2].ToString() + "'";
                                    l_objDataTable = l_objDataTable.DefaultView.ToTable();
                                }
                                else
                                    l_objDataTable = m_objDataSetBKP.Tables[0].Clone();

                            }
                            l_objDataView = l_objDataTable.DefaultView;
                        }
                        #endregion <FarExpiry>
                        #region <SpecificExpiry>
                        else
                            l_objDataView.RowFilter = "[sExpiryDateValue] = '" + this.m_TPComboBoxExpiry.Text.Trim() + "'";
                        #endregion <SpecificExpiry>
                    }
                    // Both date lists are local and are cleared before the method returns.
                    l_objExpiryDates.Clear();
                    l_objExpDates.Clear();
                }
            }
            catch (Exception)
            {
            }
            // After any exception the empty catch returns the view assigned last, which can be the
            // view passed in.
            return l_objDataView;

        }
        #endregion <FilterOnExpDate>
    }
}
