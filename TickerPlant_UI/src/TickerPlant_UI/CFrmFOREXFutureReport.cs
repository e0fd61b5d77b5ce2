/*
 * Shows a live currency futures report. The user picks an exchange, an instrument kind, an option
 * type and a currency pair in the header. The form then requests a report and shows its grid rows,
 * a reference rate and spot quotes. Selection changes cascade through the exchange,
 * instrument-name and option combo handlers; while m_bIsFirstTime is set, the last handler in that
 * chain calls FormAndProcessRequest, and after that only the Apply button or the refresh timer
 * sends requests. FormAndProcessRequest builds m_stRequestStructure, ProcessFunctionAsync fills
 * m_objDataSet under a lock, and CallBackOnMainThread filters the data, adds total rows, binds
 * table 3 to the grid and fills the rate labels. The callback then restarts the refresh timer,
 * whose tick stops it and sends the next request, so each timed request waits for the previous
 * reply.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Text;
using System.Threading;
using System.Resources;

using TickerPlant_Common;
using FennoRel;
using TickerPlant_BSE;
using TickerPlant_NSE;
using TickerPlant_MCX_SE;
using TickerPlant_NCX;
using TickerPlant_BSECOM;
using TickerPlant_NSECOM;
using TickerPlant_GlobalIndices;
using TickerPlant_INTL_FOREX;
using TickerPlant_LME;
using TickerPlant_PRECIOUSMETAL;
using TickerPlant_CBOT;
using TickerPlant_COMEX;
using TickerPlant_CME;
using TickerPlant_NYMEX;
using TickerPlant_Insurance;
using TickerPlant_MCX;
using TickerPlant_NCDEX;
using TickerPlant_NMCE;
using TickerPlant_ACE;
using TickerPlant_ICE;
using TickerPlant_SGX;
using TickerPlant_ICEX;
using TickerPlant_USE;
using TickerPlant_CSE;

namespace TickerPlant_UI
{
	/// <summary>
	/// Summary description for CFrmForexFutureReport.
	/// </summary>
	public partial class CFrmFOREXFutureReport : frmUIBaseAsync
	{

        #region private Member Declarations

        /// <summary>
        /// Designer container that owns the context menu strip and the tooltip; Dispose releases
        /// it, and with it those components.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Set to true near the end of SetAttributes and cleared after the first reply. While it is
        /// true outside a workspace load, FillInstrumentNameComboBox selects the first instrument
        /// entry again.
        /// </summary>
        private bool					m_bCheckFormLoad;
        /// <summary>
        /// Currency-pair value that BindGridView uses for its nFTCode row filter. It is taken from
        /// the pair combo on Apply, and on the first reply in CallBackOnMainThread.
        /// </summary>
        private int m_nFTCode;

        /// <summary>
        /// Exchange text as of the last request or Apply. It is compared with the literal exchange
        /// strings to choose the segment, the request filters and the totalling rules, so it can
        /// lag behind the combo until one of those runs.
        /// </summary>
        private string m_strExchange    = "";
        /// <summary>
        /// Instrument name, option type and pair text captured from the header combos. BindGridView
        /// turns them into the DataView row filter, and an empty or "ALL" pair text leaves out the
        /// pair clause.
        /// </summary>
        private string m_strInstName    = "";
        private string m_strOptionType  = "";
        private string m_strCurrencyPair  = "";

        /// <summary>
        /// Used as the source name in the error log entries written by this form's handlers.
        /// </summary>
        public string                   m_strFormName       =   "CFrmFOREXFutureReport";
        /// <summary>
        /// Number of rows with nIsSpread "1" in the last reply. When it is zero, CellPainting does
        /// not style a spread-total row.
        /// </summary>
        private int						m_nSPContractsCount;
        private Button m_btnZoomOut;
        private Button m_btnZoomIn;
		/// <summary>
		/// True from SetAttributes until the first reply has been handled. While it is true, an
		/// option-type change sends a request, FillOptionTypeComboBox skips its pair reload, and
		/// the callback reads m_nFTCode from the pair combo.
		/// </summary>
		private bool					m_bIsFirstTime;
        /// <summary>
        /// Reply data shared between the asynchronous fill and the UI-thread callback, locked on
        /// the object itself while it is filled and post-processed. FormAndProcessRequest replaces
        /// it with an empty DataSet before every request.
        /// </summary>
        private DataSet m_objDataSet = new DataSet();
        private short					m_nRequestId;
        /// <summary>
        /// Request used by the next asynchronous cycle. The synchronous currency-pair lookups reuse
        /// and overwrite it, so FormAndProcessRequest sets the report filter again just before
        /// ProcessWebRequest.
        /// </summary>
        private tagInfoFeedRequestStructure		m_stRequestStructure;
        private CTickerPlantComboBox m_TPComboBoxExchange;
        private Label                   m_LabelExchange;
        private CUIVisualSettings						m_objUIVisualSettings;
        private ContextMenuStrip m_ContextMenuStrip;
        private CFrmUISelectFields						m_objFrmUISelectFields;
		private ToolStripMenuItem		m_ToolStripMenuItemPrintPreview;
		private ToolStripMenuItem		m_ToolStripMenuItemPint;
		private ToolStripMenuItem		m_ToolStripMenuItemVisualSettings;

		private ToolStripMenuItem		m_ToolStripMenuItemExportExcel;

		/// <summary>
		/// Formatted update-time suffix appended to the title and the Tag, and placed in print and
		/// export headers. ProcessWebRequest clears it before each request, and the callback sets
		/// it from the reply.
		/// </summary>
		private string					m_strLastUpdateTime = "";
		private ToolStripMenuItem		m_ToolStripMenuItemSelectField;


		private ToolStripMenuItem		m_ToolStripMenuItemSaveColumnProfile;
		/// <summary>
		/// Whole-point grid font size. The zoom buttons step it, and CellPainting uses it so the
		/// bold total rows follow the zoom level.
		/// </summary>
		private int						m_nCurrentFont;
		private ToolStripMenuItem		m_ToolStripMenuItemScrollBars;
		private ToolStripMenuItem		m_ToolStripMenuItemScrollBarNone;
		private ToolStripMenuItem		m_ToolStripMenuItemScrollBarHorizontal;
		private ToolStripMenuItem		m_ToolStripMenuItemScrollBarVertical;
		private ToolStripMenuItem		m_ToolStripMenuItemScrollBarBoth;
		private Panel m_PanelHeader;
		private ToolTip		m_ToolTipForexFuturesReport;
		/// <summary>
		/// Row index of the SPREAD TOTAL row. It equals the number of spread rows, because that row
		/// is inserted directly after them.
		/// </summary>
		private int						m_nSPTotalRowPos;

		private String					m_strSegmentId = "";
		private Panel m_PanelRates;
		private Panel m_PanelRBIReferenceRate;
		private Label m_LabelRBIReferenceRate;
		private TableLayoutPanel m_TableLayoutPanelRBIReferenceRate;
		private Label m_LabelUnderlying;
		private Label m_LabelPrice;
		private Panel m_PanelSpotRate;
		private Label m_LabelSpotRate;
		private TableLayoutPanel m_TableLayoutPanelSpotRate;
		private Label m_LabelNetChange;
		private Label m_LabelBidPrice;
		private Label m_LabelLTP;
		private Label m_LabelAskPrice;
		private Panel m_PanelDataGrid;
		private DataGridViewControl m_dgvGridView;
		private Panel m_PanelGrid;
		private Panel m_PanelLabel;
		private TextBox m_TxtBoxLabel;
		private Panel m_PanelBody;
        /// <summary>
        /// Message type and view type passed unchanged to the chart event raised from the Chart
        /// menu item.
        /// </summary>
        private int					m_nMsgType = 1;
        private string				m_strViewType = "CompactChart";
        private Button m_BtnMCXSEApply;
        private CTickerPlantComboBox m_TPComboBoxCurrencyPair;
        private Label                   m_LabelSymbol;
        private Panel m_PanelMCXSE;
        private Label m_LableInstrumentName;
        private CTickerPlantComboBox m_TPInstrumentNameComboBox;
        private Label m_LabelOptionType;
        private CTickerPlantComboBox m_TPOptionComboBox;
		/// <summary>
		/// Segment read from each row's segment column while CreateChartKey builds keys.
		/// </summary>
		private int						m_nSegmentID;
		private ToolStripMenuItem m_ToolStripMenuItemChart;
		private ToolStripMenuItem		m_ToolStripMenuItemExportToMarketWatch;
		/// <summary>
		/// Scratch list of distinct row keys built by the market-watch export; it is cleared before
		/// and after each use.
		/// </summary>
		private ArrayList				m_objKeyArrayList = new ArrayList();
		private ToolStripMenuItem       m_ToolStripMenuItemGetQuote;
		private ToolStripMenuItem		m_ToolStripMenuItemTimeAndSales;

		private ToolStripMenuItem		m_ToolStripMenuItemShowHide;
		private ToolStripMenuItem		m_ToolStripMenuItemHeader;
		private ToolStripMenuItem		m_ToolStripMenuItemTitle;
		private ToolStripMenuItem		m_ToolStripMenuItemFloat;
		private ToolStripMenuItem		m_ToolStripMenuItemLabel;
		private System.Drawing.Size l_ObjRestoreSize;
		private System.Drawing.Point l_objLocation;
        private ArrayList				m_objArrayKeyCollection = new ArrayList();
		/// <summary>
		/// Title prefix for the print, print-preview and export headers, followed by " &gt;&gt;",
		/// the exchange and the update time.
		/// </summary>
		private string					m_strExcelTitle = "FOREX - Market Report";
		private string					m_strExchangeTemp = "";
		private ToolStripMenuItem		m_ToolStripMenuItemWindowOption;
		private ToolStripMenuItem		m_ToolStripMenuItemClose;
		private ToolStripMenuItem		m_ToolStripMenuItemMinimize;
		private ToolStripMenuItem		m_ToolStripMenuItemMaximize;
		private ToolStripMenuItem		m_ToolStripMenuItemRestore;

		/// <summary>
		/// Disposes the designer container only on explicit disposal, which is not the finalizer
		/// path, and then lets the base form release its own resources.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

        #endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CFrmFOREXFutureReport));
			this.m_PanelHeader = new System.Windows.Forms.Panel();
			this.m_TPComboBoxCurrencyPair = new FennoRel.CTickerPlantComboBox();
			this.m_BtnMCXSEApply = new System.Windows.Forms.Button();
			this.m_LableInstrumentName = new System.Windows.Forms.Label();
			this.m_TPInstrumentNameComboBox = new FennoRel.CTickerPlantComboBox();
			this.m_LabelOptionType = new System.Windows.Forms.Label();
			this.m_TPOptionComboBox = new FennoRel.CTickerPlantComboBox();
			this.m_PanelMCXSE = new System.Windows.Forms.Panel();
			this.m_btnZoomOut = new System.Windows.Forms.Button();
			this.m_btnZoomIn = new System.Windows.Forms.Button();
			this.m_TPComboBoxExchange = new FennoRel.CTickerPlantComboBox();
			this.m_LabelSymbol = new System.Windows.Forms.Label();
			this.m_LabelExchange = new System.Windows.Forms.Label();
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
			this.m_ToolTipForexFuturesReport = new System.Windows.Forms.ToolTip(this.components);
			this.m_PanelRBIReferenceRate = new System.Windows.Forms.Panel();
			this.m_LabelRBIReferenceRate = new System.Windows.Forms.Label();
			this.m_TableLayoutPanelRBIReferenceRate = new System.Windows.Forms.TableLayoutPanel();
			this.m_LabelUnderlying = new System.Windows.Forms.Label();
			this.m_LabelPrice = new System.Windows.Forms.Label();
			this.m_PanelSpotRate = new System.Windows.Forms.Panel();
			this.m_LabelSpotRate = new System.Windows.Forms.Label();
			this.m_TableLayoutPanelSpotRate = new System.Windows.Forms.TableLayoutPanel();
			this.m_LabelBidPrice = new System.Windows.Forms.Label();
			this.m_LabelLTP = new System.Windows.Forms.Label();
			this.m_LabelAskPrice = new System.Windows.Forms.Label();
			this.m_LabelNetChange = new System.Windows.Forms.Label();
			this.m_PanelRates = new System.Windows.Forms.Panel();
			this.m_PanelDataGrid = new System.Windows.Forms.Panel();
			this.m_PanelGrid = new System.Windows.Forms.Panel();
			this.m_dgvGridView = new FennoRel.DataGridViewControl();
			this.m_PanelLabel = new System.Windows.Forms.Panel();
			this.m_TxtBoxLabel = new System.Windows.Forms.TextBox();
			this.m_PanelBody = new System.Windows.Forms.Panel();
			this.m_PanelHeader.SuspendLayout();
			this.m_ContextMenuStrip.SuspendLayout();
			this.m_PanelRBIReferenceRate.SuspendLayout();
			this.m_TableLayoutPanelRBIReferenceRate.SuspendLayout();
			this.m_PanelSpotRate.SuspendLayout();
			this.m_TableLayoutPanelSpotRate.SuspendLayout();
			this.m_PanelRates.SuspendLayout();
			this.m_PanelDataGrid.SuspendLayout();
			this.m_PanelGrid.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.m_dgvGridView)).BeginInit();
			this.m_PanelLabel.SuspendLayout();
			this.m_PanelBody.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_PanelHeader
			// 
			this.m_PanelHeader.Controls.Add(this.m_TPComboBoxCurrencyPair);
			this.m_PanelHeader.Controls.Add(this.m_BtnMCXSEApply);
			this.m_PanelHeader.Controls.Add(this.m_LableInstrumentName);
			this.m_PanelHeader.Controls.Add(this.m_TPInstrumentNameComboBox);
			this.m_PanelHeader.Controls.Add(this.m_LabelOptionType);
			this.m_PanelHeader.Controls.Add(this.m_TPOptionComboBox);
			this.m_PanelHeader.Controls.Add(this.m_PanelMCXSE);
			this.m_PanelHeader.Controls.Add(this.m_btnZoomOut);
			this.m_PanelHeader.Controls.Add(this.m_btnZoomIn);
			this.m_PanelHeader.Controls.Add(this.m_TPComboBoxExchange);
			this.m_PanelHeader.Controls.Add(this.m_LabelSymbol);
			this.m_PanelHeader.Controls.Add(this.m_LabelExchange);
			this.m_PanelHeader.Dock = System.Windows.Forms.DockStyle.Top;
			this.m_PanelHeader.Location = new System.Drawing.Point(0, 0);
			this.m_PanelHeader.Name = "m_PanelHeader";
			this.m_PanelHeader.Size = new System.Drawing.Size(872, 32);
			this.m_PanelHeader.TabIndex = 1;
			this.m_PanelHeader.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_PanelHeader_MouseUp);
			// 
			// m_TPComboBoxCurrencyPair
			// 
			this.m_TPComboBoxCurrencyPair.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_TPComboBoxCurrencyPair.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.m_TPComboBoxCurrencyPair.ForeColor = System.Drawing.SystemColors.WindowText;
			this.m_TPComboBoxCurrencyPair.FormattingEnabled = true;
			this.m_TPComboBoxCurrencyPair.Location = new System.Drawing.Point(380, 4);
			this.m_TPComboBoxCurrencyPair.Name = "m_TPComboBoxCurrencyPair";
			this.m_TPComboBoxCurrencyPair.Size = new System.Drawing.Size(105, 21);
			this.m_TPComboBoxCurrencyPair.TabIndex = 27;
			// 
			// m_BtnMCXSEApply
			// 
			this.m_BtnMCXSEApply.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.m_BtnMCXSEApply.Location = new System.Drawing.Point(626, 3);
			this.m_BtnMCXSEApply.Name = "m_BtnMCXSEApply";
			this.m_BtnMCXSEApply.Size = new System.Drawing.Size(52, 22);
			this.m_BtnMCXSEApply.TabIndex = 28;
			this.m_BtnMCXSEApply.Text = "Apply";
			this.m_BtnMCXSEApply.UseVisualStyleBackColor = true;
			this.m_BtnMCXSEApply.Click += new System.EventHandler(this.m_BtnMCXSEApply_Click);
			// 
			// m_LableInstrumentName
			// 
			this.m_LableInstrumentName.AutoSize = true;
			this.m_LableInstrumentName.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.m_LableInstrumentName.Location = new System.Drawing.Point(205, 8);
			this.m_LableInstrumentName.Name = "m_LableInstrumentName";
			this.m_LableInstrumentName.Size = new System.Drawing.Size(60, 13);
			this.m_LableInstrumentName.TabIndex = 37;
			this.m_LableInstrumentName.Text = "Inst. Name";
			// 
			// m_TPInstrumentNameComboBox
			// 
			this.m_TPInstrumentNameComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_TPInstrumentNameComboBox.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.m_TPInstrumentNameComboBox.ForeColor = System.Drawing.SystemColors.WindowText;
			this.m_TPInstrumentNameComboBox.FormattingEnabled = true;
			this.m_TPInstrumentNameComboBox.Location = new System.Drawing.Point(266, 4);
			this.m_TPInstrumentNameComboBox.Name = "m_TPInstrumentNameComboBox";
			this.m_TPInstrumentNameComboBox.Size = new System.Drawing.Size(69, 21);
			this.m_TPInstrumentNameComboBox.TabIndex = 38;
			this.m_TPInstrumentNameComboBox.SelectedIndexChanged += new System.EventHandler(this.m_TPInstrumentNameComboBox_SelectedIndexChanged);
			// 
			// m_LabelOptionType
			// 
			this.m_LabelOptionType.AutoSize = true;
			this.m_LabelOptionType.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.m_LabelOptionType.Location = new System.Drawing.Point(488, 8);
			this.m_LabelOptionType.Name = "m_LabelOptionType";
			this.m_LabelOptionType.Size = new System.Drawing.Size(56, 13);
			this.m_LabelOptionType.TabIndex = 40;
			this.m_LabelOptionType.Text = "Opt. Type";
			// 
			// m_TPOptionComboBox
			// 
			this.m_TPOptionComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_TPOptionComboBox.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.m_TPOptionComboBox.ForeColor = System.Drawing.SystemColors.WindowText;
			this.m_TPOptionComboBox.FormattingEnabled = true;
			this.m_TPOptionComboBox.Location = new System.Drawing.Point(546, 4);
			this.m_TPOptionComboBox.Name = "m_TPOptionComboBox";
			this.m_TPOptionComboBox.Size = new System.Drawing.Size(75, 21);
			this.m_TPOptionComboBox.TabIndex = 39;
			this.m_TPOptionComboBox.SelectedIndexChanged += new System.EventHandler(this.m_TPOptionComboBox_SelectedIndexChanged);
			// 
			// m_PanelMCXSE
			// 
			this.m_PanelMCXSE.Location = new System.Drawing.Point(256, 27);
			this.m_PanelMCXSE.Name = "m_PanelMCXSE";
			this.m_PanelMCXSE.Size = new System.Drawing.Size(401, 29);
			this.m_PanelMCXSE.TabIndex = 27;
			// 
			// m_btnZoomOut
			// 
			this.m_btnZoomOut.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.m_btnZoomOut.Location = new System.Drawing.Point(32, 3);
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
			this.m_btnZoomIn.Location = new System.Drawing.Point(3, 3);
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
			this.m_TPComboBoxExchange.Location = new System.Drawing.Point(125, 4);
			this.m_TPComboBoxExchange.Name = "m_TPComboBoxExchange";
			this.m_TPComboBoxExchange.Size = new System.Drawing.Size(75, 21);
			this.m_TPComboBoxExchange.TabIndex = 1;
			this.m_TPComboBoxExchange.SelectedIndexChanged += new System.EventHandler(this.m_TPComboBoxExchange_SelectedIndexChanged);
			// 
			// m_LabelSymbol
			// 
			this.m_LabelSymbol.AutoSize = true;
			this.m_LabelSymbol.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.m_LabelSymbol.Location = new System.Drawing.Point(338, 8);
			this.m_LabelSymbol.Name = "m_LabelSymbol";
			this.m_LabelSymbol.Size = new System.Drawing.Size(41, 13);
			this.m_LabelSymbol.TabIndex = 32;
			this.m_LabelSymbol.Text = "Symbol";
			// 
			// m_LabelExchange
			// 
			this.m_LabelExchange.AutoSize = true;
			this.m_LabelExchange.Location = new System.Drawing.Point(69, 8);
			this.m_LabelExchange.Name = "m_LabelExchange";
			this.m_LabelExchange.Size = new System.Drawing.Size(54, 13);
			this.m_LabelExchange.TabIndex = 0;
			this.m_LabelExchange.Text = TERMINAL_COLUMN_TOOL_TIP_EXCHANGE;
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
            this.m_ToolStripMenuItemWindowOption});
			this.m_ContextMenuStrip.Name = "m_ContextMenuStrip";
			this.m_ContextMenuStrip.Size = new System.Drawing.Size(200, 312);
			this.m_ContextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.m_ContextMenuStrip_Opening);
			// 
			// m_ToolStripMenuItemPint
			// 
			this.m_ToolStripMenuItemPint.Name = "m_ToolStripMenuItemPint";
			this.m_ToolStripMenuItemPint.Size = new System.Drawing.Size(199, 22);
			this.m_ToolStripMenuItemPint.Text = "Print";
			this.m_ToolStripMenuItemPint.Click += new System.EventHandler(this.m_ToolStripMenuItemPint_Click);
			// 
			// m_ToolStripMenuItemPrintPreview
			// 
			this.m_ToolStripMenuItemPrintPreview.Name = "m_ToolStripMenuItemPrintPreview";
			this.m_ToolStripMenuItemPrintPreview.Size = new System.Drawing.Size(199, 22);
			this.m_ToolStripMenuItemPrintPreview.Text = "Print Preview";
			this.m_ToolStripMenuItemPrintPreview.Click += new System.EventHandler(this.m_ToolStripMenuItemPrintPreview_Click);
			// 
			// m_ToolStripMenuItemSelectField
			// 
			this.m_ToolStripMenuItemSelectField.Name = "m_ToolStripMenuItemSelectField";
			this.m_ToolStripMenuItemSelectField.Size = new System.Drawing.Size(199, 22);
			this.m_ToolStripMenuItemSelectField.Text = "Select Fields";
			this.m_ToolStripMenuItemSelectField.Click += new System.EventHandler(this.m_ToolStripMenuItemSelectField_Click);
			// 
			// m_ToolStripMenuItemSaveColumnProfile
			// 
			this.m_ToolStripMenuItemSaveColumnProfile.Name = "m_ToolStripMenuItemSaveColumnProfile";
			this.m_ToolStripMenuItemSaveColumnProfile.Size = new System.Drawing.Size(199, 22);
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
			this.m_ToolStripMenuItemScrollBars.Size = new System.Drawing.Size(199, 22);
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
			this.m_ToolStripMenuItemVisualSettings.Size = new System.Drawing.Size(199, 22);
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
			this.m_ToolStripMenuItemShowHide.Size = new System.Drawing.Size(199, 22);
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
			this.m_ToolStripMenuItemExportExcel.Size = new System.Drawing.Size(199, 22);
			this.m_ToolStripMenuItemExportExcel.Text = "Export Excel";
			this.m_ToolStripMenuItemExportExcel.Click += new System.EventHandler(this.m_ToolStripMenuItemExportExcel_Click);
			// 
			// m_ToolStripMenuItemChart
			// 
			this.m_ToolStripMenuItemChart.Name = "m_ToolStripMenuItemChart";
			this.m_ToolStripMenuItemChart.ShortcutKeys = System.Windows.Forms.Keys.F6;
			this.m_ToolStripMenuItemChart.Size = new System.Drawing.Size(199, 22);
			this.m_ToolStripMenuItemChart.Text = "Chart";
			this.m_ToolStripMenuItemChart.Click += new System.EventHandler(this.m_ToolStripMenuItemChart_Click);
			// 
			// m_ToolStripMenuItemExportToMarketWatch
			// 
			this.m_ToolStripMenuItemExportToMarketWatch.Name = "m_ToolStripMenuItemExportToMarketWatch";
			this.m_ToolStripMenuItemExportToMarketWatch.Size = new System.Drawing.Size(199, 22);
			this.m_ToolStripMenuItemExportToMarketWatch.Text = "Export To MarketWatch";
			this.m_ToolStripMenuItemExportToMarketWatch.Click += new System.EventHandler(this.m_ToolStripMenuItemExportToMarketWatch_Click);
			// 
			// m_ToolStripMenuItemGetQuote
			// 
			this.m_ToolStripMenuItemGetQuote.Name = "m_ToolStripMenuItemGetQuote";
			this.m_ToolStripMenuItemGetQuote.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.H | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.Alt)));
			this.m_ToolStripMenuItemGetQuote.Size = new System.Drawing.Size(199, 22);
			this.m_ToolStripMenuItemGetQuote.Text = "Get Quote";
			this.m_ToolStripMenuItemGetQuote.Click += new System.EventHandler(this.m_ToolStripMenuItemGetQuote_Click);
			// 
			// m_ToolStripMenuItemTimeAndSales
			// 
			this.m_ToolStripMenuItemTimeAndSales.Name = "m_ToolStripMenuItemTimeAndSales";
			this.m_ToolStripMenuItemTimeAndSales.ShortcutKeys = System.Windows.Forms.Keys.F2;
			this.m_ToolStripMenuItemTimeAndSales.Size = new System.Drawing.Size(199, 22);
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
			this.m_ToolStripMenuItemWindowOption.Size = new System.Drawing.Size(199, 22);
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
			// m_PanelRBIReferenceRate
			// 
			this.m_PanelRBIReferenceRate.BackColor = System.Drawing.Color.LightBlue;
			this.m_PanelRBIReferenceRate.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.m_PanelRBIReferenceRate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.m_PanelRBIReferenceRate.Controls.Add(this.m_LabelRBIReferenceRate);
			this.m_PanelRBIReferenceRate.Controls.Add(this.m_TableLayoutPanelRBIReferenceRate);
			this.m_PanelRBIReferenceRate.Dock = System.Windows.Forms.DockStyle.Left;
			this.m_PanelRBIReferenceRate.ForeColor = System.Drawing.SystemColors.ControlText;
			this.m_PanelRBIReferenceRate.Location = new System.Drawing.Point(0, 0);
			this.m_PanelRBIReferenceRate.Name = "m_PanelRBIReferenceRate";
			this.m_PanelRBIReferenceRate.Size = new System.Drawing.Size(256, 21);
			this.m_PanelRBIReferenceRate.TabIndex = 8;
			this.m_ToolTipForexFuturesReport.SetToolTip(this.m_PanelRBIReferenceRate, "RBI REFERENCE RATE");
			this.m_PanelRBIReferenceRate.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_PanelRBIReferenceRate_MouseUp);
			// 
			// m_LabelRBIReferenceRate
			// 
			this.m_LabelRBIReferenceRate.AutoSize = true;
			this.m_LabelRBIReferenceRate.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.m_LabelRBIReferenceRate.ForeColor = System.Drawing.Color.Maroon;
			this.m_LabelRBIReferenceRate.Location = new System.Drawing.Point(3, 3);
			this.m_LabelRBIReferenceRate.Name = "m_LabelRBIReferenceRate";
			this.m_LabelRBIReferenceRate.Size = new System.Drawing.Size(85, 13);
			this.m_LabelRBIReferenceRate.TabIndex = 30;
			this.m_LabelRBIReferenceRate.Text = "RBI Ref Rate :";
			this.m_ToolTipForexFuturesReport.SetToolTip(this.m_LabelRBIReferenceRate, "RBI REFERENCE RATE");
			// 
			// m_TableLayoutPanelRBIReferenceRate
			// 
			this.m_TableLayoutPanelRBIReferenceRate.BackColor = System.Drawing.Color.LightBlue;
			this.m_TableLayoutPanelRBIReferenceRate.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
			this.m_TableLayoutPanelRBIReferenceRate.ColumnCount = 2;
			this.m_TableLayoutPanelRBIReferenceRate.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 42.13836F));
			this.m_TableLayoutPanelRBIReferenceRate.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 57.86164F));
			this.m_TableLayoutPanelRBIReferenceRate.Controls.Add(this.m_LabelUnderlying, 1, 0);
			this.m_TableLayoutPanelRBIReferenceRate.Controls.Add(this.m_LabelPrice, 0, 0);
			this.m_TableLayoutPanelRBIReferenceRate.Dock = System.Windows.Forms.DockStyle.Right;
			this.m_TableLayoutPanelRBIReferenceRate.ForeColor = System.Drawing.Color.Maroon;
			this.m_TableLayoutPanelRBIReferenceRate.Location = new System.Drawing.Point(94, 0);
			this.m_TableLayoutPanelRBIReferenceRate.Name = "m_TableLayoutPanelRBIReferenceRate";
			this.m_TableLayoutPanelRBIReferenceRate.RowCount = 1;
			this.m_TableLayoutPanelRBIReferenceRate.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.m_TableLayoutPanelRBIReferenceRate.Size = new System.Drawing.Size(160, 19);
			this.m_TableLayoutPanelRBIReferenceRate.TabIndex = 8;
			this.m_ToolTipForexFuturesReport.SetToolTip(this.m_TableLayoutPanelRBIReferenceRate, "RBI REFERENCE RATE");
			// 
			// m_LabelUnderlying
			// 
			this.m_LabelUnderlying.AutoSize = true;
			this.m_LabelUnderlying.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_LabelUnderlying.Location = new System.Drawing.Point(71, 1);
			this.m_LabelUnderlying.Name = "m_LabelUnderlying";
			this.m_LabelUnderlying.Size = new System.Drawing.Size(85, 17);
			this.m_LabelUnderlying.TabIndex = 32;
			this.m_ToolTipForexFuturesReport.SetToolTip(this.m_LabelUnderlying, "Underlying");
			// 
			// m_LabelPrice
			// 
			this.m_LabelPrice.AutoSize = true;
			this.m_LabelPrice.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_LabelPrice.Location = new System.Drawing.Point(4, 1);
			this.m_LabelPrice.Name = "m_LabelPrice";
			this.m_LabelPrice.Size = new System.Drawing.Size(60, 17);
			this.m_LabelPrice.TabIndex = 31;
			this.m_ToolTipForexFuturesReport.SetToolTip(this.m_LabelPrice, "Price");
			// 
			// m_PanelSpotRate
			// 
			this.m_PanelSpotRate.BackColor = System.Drawing.Color.LightBlue;
			this.m_PanelSpotRate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.m_PanelSpotRate.Controls.Add(this.m_LabelSpotRate);
			this.m_PanelSpotRate.Controls.Add(this.m_TableLayoutPanelSpotRate);
			this.m_PanelSpotRate.Dock = System.Windows.Forms.DockStyle.Left;
			this.m_PanelSpotRate.Location = new System.Drawing.Point(256, 0);
			this.m_PanelSpotRate.Name = "m_PanelSpotRate";
			this.m_PanelSpotRate.Size = new System.Drawing.Size(361, 21);
			this.m_PanelSpotRate.TabIndex = 29;
			this.m_ToolTipForexFuturesReport.SetToolTip(this.m_PanelSpotRate, "SPOT RATE");
			this.m_PanelSpotRate.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_PanelSpotRate_MouseUp);
			// 
			// m_LabelSpotRate
			// 
			this.m_LabelSpotRate.AutoSize = true;
			this.m_LabelSpotRate.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.m_LabelSpotRate.Location = new System.Drawing.Point(9, 3);
			this.m_LabelSpotRate.Name = "m_LabelSpotRate";
			this.m_LabelSpotRate.Size = new System.Drawing.Size(69, 13);
			this.m_LabelSpotRate.TabIndex = 29;
			this.m_LabelSpotRate.Text = "Spot Rate :";
			this.m_ToolTipForexFuturesReport.SetToolTip(this.m_LabelSpotRate, "SPOT RATE");
			// 
			// m_TableLayoutPanelSpotRate
			// 
			this.m_TableLayoutPanelSpotRate.BackColor = System.Drawing.Color.LightBlue;
			this.m_TableLayoutPanelSpotRate.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
			this.m_TableLayoutPanelSpotRate.ColumnCount = 4;
			this.m_TableLayoutPanelSpotRate.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50.35461F));
			this.m_TableLayoutPanelSpotRate.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 49.64539F));
			this.m_TableLayoutPanelSpotRate.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 68F));
			this.m_TableLayoutPanelSpotRate.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
			this.m_TableLayoutPanelSpotRate.Controls.Add(this.m_LabelBidPrice, 0, 0);
			this.m_TableLayoutPanelSpotRate.Controls.Add(this.m_LabelLTP, 2, 0);
			this.m_TableLayoutPanelSpotRate.Controls.Add(this.m_LabelAskPrice, 1, 0);
			this.m_TableLayoutPanelSpotRate.Controls.Add(this.m_LabelNetChange, 3, 0);
			this.m_TableLayoutPanelSpotRate.Dock = System.Windows.Forms.DockStyle.Right;
			this.m_TableLayoutPanelSpotRate.ForeColor = System.Drawing.Color.Maroon;
			this.m_TableLayoutPanelSpotRate.Location = new System.Drawing.Point(80, 0);
			this.m_TableLayoutPanelSpotRate.Name = "m_TableLayoutPanelSpotRate";
			this.m_TableLayoutPanelSpotRate.RowCount = 1;
			this.m_TableLayoutPanelSpotRate.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.m_TableLayoutPanelSpotRate.Size = new System.Drawing.Size(279, 19);
			this.m_TableLayoutPanelSpotRate.TabIndex = 8;
			this.m_ToolTipForexFuturesReport.SetToolTip(this.m_TableLayoutPanelSpotRate, "SPOT RATE");
			// 
			// m_LabelBidPrice
			// 
			this.m_LabelBidPrice.AutoSize = true;
			this.m_LabelBidPrice.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_LabelBidPrice.Location = new System.Drawing.Point(4, 1);
			this.m_LabelBidPrice.Name = "m_LabelBidPrice";
			this.m_LabelBidPrice.Size = new System.Drawing.Size(52, 17);
			this.m_LabelBidPrice.TabIndex = 32;
			this.m_ToolTipForexFuturesReport.SetToolTip(this.m_LabelBidPrice, "Bid Price");
			// 
			// m_LabelLTP
			// 
			this.m_LabelLTP.AutoSize = true;
			this.m_LabelLTP.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_LabelLTP.Location = new System.Drawing.Point(121, 1);
			this.m_LabelLTP.Name = "m_LabelLTP";
			this.m_LabelLTP.Size = new System.Drawing.Size(62, 17);
			this.m_LabelLTP.TabIndex = 34;
			this.m_ToolTipForexFuturesReport.SetToolTip(this.m_LabelLTP, "LTP");
			// 
			// m_LabelAskPrice
			// 
			this.m_LabelAskPrice.AutoSize = true;
			this.m_LabelAskPrice.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_LabelAskPrice.Location = new System.Drawing.Point(63, 1);
			this.m_LabelAskPrice.Name = "m_LabelAskPrice";
			this.m_LabelAskPrice.Size = new System.Drawing.Size(51, 17);
			this.m_LabelAskPrice.TabIndex = 33;
			this.m_ToolTipForexFuturesReport.SetToolTip(this.m_LabelAskPrice, "Ask Price");
			// 
			// m_LabelNetChange
			// 
			this.m_LabelNetChange.AutoSize = true;
			this.m_LabelNetChange.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_LabelNetChange.Location = new System.Drawing.Point(190, 1);
			this.m_LabelNetChange.Name = "m_LabelNetChange";
			this.m_LabelNetChange.Size = new System.Drawing.Size(85, 17);
			this.m_LabelNetChange.TabIndex = 35;
			this.m_ToolTipForexFuturesReport.SetToolTip(this.m_LabelNetChange, "Net Change");
			// 
			// m_PanelRates
			// 
			this.m_PanelRates.Controls.Add(this.m_PanelSpotRate);
			this.m_PanelRates.Controls.Add(this.m_PanelRBIReferenceRate);
			this.m_PanelRates.Dock = System.Windows.Forms.DockStyle.Top;
			this.m_PanelRates.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.m_PanelRates.ForeColor = System.Drawing.Color.Maroon;
			this.m_PanelRates.Location = new System.Drawing.Point(0, 0);
			this.m_PanelRates.Name = "m_PanelRates";
			this.m_PanelRates.Size = new System.Drawing.Size(872, 21);
			this.m_PanelRates.TabIndex = 19;
			this.m_PanelRates.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_PanelRates_MouseUp);
			// 
			// m_PanelDataGrid
			// 
			this.m_PanelDataGrid.Controls.Add(this.m_PanelGrid);
			this.m_PanelDataGrid.Controls.Add(this.m_PanelRates);
			this.m_PanelDataGrid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_PanelDataGrid.Location = new System.Drawing.Point(0, 32);
			this.m_PanelDataGrid.Name = "m_PanelDataGrid";
			this.m_PanelDataGrid.Size = new System.Drawing.Size(872, 197);
			this.m_PanelDataGrid.TabIndex = 20;
			this.m_PanelDataGrid.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_PanelDataGrid_MouseUp);
			// 
			// m_PanelGrid
			// 
			this.m_PanelGrid.Controls.Add(this.m_dgvGridView);
			this.m_PanelGrid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_PanelGrid.Location = new System.Drawing.Point(0, 21);
			this.m_PanelGrid.Name = "m_PanelGrid";
			this.m_PanelGrid.Size = new System.Drawing.Size(872, 176);
			this.m_PanelGrid.TabIndex = 21;
			// 
			// m_dgvGridView
			// 
			this.m_dgvGridView.AllowDrop = true;
			this.m_dgvGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.m_dgvGridView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_dgvGridView.EnableHeadersVisualStyles = false;
			this.m_dgvGridView.Location = new System.Drawing.Point(0, 0);
			this.m_dgvGridView.Name = "m_dgvGridView";
			this.m_dgvGridView.Size = new System.Drawing.Size(872, 176);
			this.m_dgvGridView.TabIndex = 7;
			this.m_dgvGridView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_dgvGridView_MouseDown);
			this.m_dgvGridView.MouseMove += new System.Windows.Forms.MouseEventHandler(this.m_dgvGridView_MouseMove);
			this.m_dgvGridView.ColumnDisplayIndexChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.m_dgvGridView_ColumnDisplayIndexChanged);
			this.m_dgvGridView.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_dgvGridView_MouseUp);
			this.m_dgvGridView.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.m_dgvGridView_CellPainting);
			this.m_dgvGridView.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.m_dgvGridView_ColumnWidthChanged);
			// 
			// m_PanelLabel
			// 
			this.m_PanelLabel.Controls.Add(this.m_TxtBoxLabel);
			this.m_PanelLabel.Dock = System.Windows.Forms.DockStyle.Top;
			this.m_PanelLabel.Location = new System.Drawing.Point(0, 0);
			this.m_PanelLabel.Name = "m_PanelLabel";
			this.m_PanelLabel.Size = new System.Drawing.Size(872, 27);
			this.m_PanelLabel.TabIndex = 21;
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
			this.m_TxtBoxLabel.Size = new System.Drawing.Size(872, 27);
			this.m_TxtBoxLabel.TabIndex = 0;
			this.m_TxtBoxLabel.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.m_TxtBoxLabel.TextChanged += new System.EventHandler(this.m_TxtBoxLabel_TextChanged);
			this.m_TxtBoxLabel.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_TxtBoxLabel_KeyDown);
			this.m_TxtBoxLabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_TxtBoxLabel_MouseDown);
			this.m_TxtBoxLabel.LostFocus += new System.EventHandler(this.m_TxtBoxLabel_LostFocus);
			// 
			// m_PanelBody
			// 
			this.m_PanelBody.Controls.Add(this.m_PanelDataGrid);
			this.m_PanelBody.Controls.Add(this.m_PanelHeader);
			this.m_PanelBody.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_PanelBody.Location = new System.Drawing.Point(0, 27);
			this.m_PanelBody.Name = "m_PanelBody";
			this.m_PanelBody.Size = new System.Drawing.Size(872, 229);
			this.m_PanelBody.TabIndex = 22;
			// 
			// CFrmFOREXFutureReport
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(872, 256);
			this.Controls.Add(this.m_PanelBody);
			this.Controls.Add(this.m_PanelLabel);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.Name = "CFrmFOREXFutureReport";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "FOREX - Market Report";
			this.Load += new System.EventHandler(this.CFrmFOREXFutureReport_Load);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.CFrmFOREXFutureReport_FormClosed);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CFrmFOREXFutureReport_KeyDown);
			this.m_PanelHeader.ResumeLayout(false);
			this.m_PanelHeader.PerformLayout();
			this.m_ContextMenuStrip.ResumeLayout(false);
			this.m_PanelRBIReferenceRate.ResumeLayout(false);
			this.m_PanelRBIReferenceRate.PerformLayout();
			this.m_TableLayoutPanelRBIReferenceRate.ResumeLayout(false);
			this.m_TableLayoutPanelRBIReferenceRate.PerformLayout();
			this.m_PanelSpotRate.ResumeLayout(false);
			this.m_PanelSpotRate.PerformLayout();
			this.m_TableLayoutPanelSpotRate.ResumeLayout(false);
			this.m_TableLayoutPanelSpotRate.PerformLayout();
			this.m_PanelRates.ResumeLayout(false);
			this.m_PanelDataGrid.ResumeLayout(false);
			this.m_PanelGrid.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.m_dgvGridView)).EndInit();
			this.m_PanelLabel.ResumeLayout(false);
			this.m_PanelLabel.PerformLayout();
			this.m_PanelBody.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion


		#region Public Methods


		/// <summary>
		/// Builds the controls and applies the base class's default width and height, grid
		/// properties and chart and market-watch menu properties. It then records the grid's top Y
		/// position and the starting size in base fields. Any failure is logged and construction
		/// still completes, so a partly built form can be returned.
		/// </summary>
		public CFrmFOREXFutureReport()
		{
			try
			{
                InitializeComponent();
                this.Size = new System.Drawing.Size(m_nWidth, m_nHeight);
                SetGridProperties(m_dgvGridView, false);
                SetUIChartAndMarketWatchProperties(true, true, true , true);
                m_nGridViewStartYLocation = m_dgvGridView.Location.Y;
                m_objFormSize =  this.Size;
            }
			catch(System.Exception f_objException) 
			{   
                CErrorLog.WriteLog(m_strFormName , "CFrmFOREXFutureReport()" , f_objException.Message , (short)(ENUM_LOG_LEVEL.ERROR) ); 
			}
        }

		#endregion
        
		#region Form Events


        /// <summary>
        /// A fresh form configures itself here through SetAttributes. A form opened from a saved
        /// workspace skips that call; if it was saved maximised, its restore size and location are
        /// replaced with the defaults, so a later Restore returns to the default bounds.
        /// </summary>
        private void CFrmFOREXFutureReport_Load(object sender, EventArgs e)
		{
			try
			{
                // Recorded first so the title toggle and the context-menu opening can return the
                // form to this size.
                m_objFormSize = this.Size;
                if (this.CheckWorkSpaceLoad == false)
                {
                    
                    SetAttributes();
                }
                else if (m_bMaximize == true)
                {
                    m_objRestoreSize = m_objDefaultSize;
                    m_objLocation = m_objDefaultLocation;
                }
            }
			catch(System.Exception f_objException) 
			{   
                CErrorLog.WriteLog(m_strFormName , "CFrmFOREXFutureReport_Load()" , f_objException.Message , (short)(ENUM_LOG_LEVEL.ERROR) ); 
			}
		}

		#endregion

		#region IUIWindow Implementation
		/// <summary>
		/// Returns the same literal as the initial value of m_strFormName, identifying this window
		/// type.
		/// </summary>
		public string GetWindowName()
		{
            return "CFrmFOREXFutureReport";
		}

	    #endregion

		#region Private Functions

		/// <summary>
		/// Opens the visual-settings dialog modally, seeded with the current grid and label styling
		/// from FillSettingStructure. Changes come back through
		/// m_objVisualSettings_SetNewVisualSettings, which closes the dialog itself. ShowDialog
		/// returns after that, or after the user cancels, and the dialog is disposed.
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
                    m_objVisualSettings.IntializeNewVisualSettings += new CFrmUIVisualSettings.ApplyNewVisualSettings(m_objVisualSettings_SetNewVisualSettings);
                    m_objVisualSettings.TopMost = true;
                    m_objVisualSettings.ShowDialog();
                    m_objVisualSettings.Dispose();
                }
            }
            catch (System.Exception f_objException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemVisualSettings_Click()", f_objException.Message, (short)(ENUM_LOG_LEVEL.ERROR));
            }
		}

		/// <summary>
		/// Applies a stored settings structure during SetAttributes. Unlike the dialog callback it
		/// accepts partial data: empty label colours fall back to the market-watch defaults, a null
		/// label font name or zero label size gives a 12-point bold label, and empty header colours
		/// leave the grid's current header colours in place.
		/// </summary>
		private void SetVisualSetting( CVisualSettingStructure f_objVisualSettings)
		{
			try
			{
                // Convert.ToInt32 rounds to a whole number, so a stored size of 8.25 becomes 8,
                // the value the zoom buttons step from.
                m_nCurrentFont = System.Convert.ToInt32(f_objVisualSettings.m_nFontSize);
                
                m_dgvGridView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
                m_dgvGridView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridView.GridColor = f_objVisualSettings.m_stGridColor;
                // The grid background uses the even-row colour, so the empty area below the last
                // row matches the rows.
                m_dgvGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;

                System.Drawing.Font l_objFont = new System.Drawing.Font(f_objVisualSettings.m_strFontName, (float)f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                m_dgvGridView.Font = l_objFont;

				if(!f_objVisualSettings.m_stLblBackColor.IsEmpty)
				{
                    m_TxtBoxLabel.BackColor = f_objVisualSettings.m_stLblBackColor;
				}
				else
				{
                    m_TxtBoxLabel.BackColor = CUIConstants.Terminal_MarketWatch_Default_LblBackColor;
				}

				if(!f_objVisualSettings.m_stLblForeColor.IsEmpty)
				{
					m_TxtBoxLabel.ForeColor = f_objVisualSettings.m_stLblForeColor;
				}
				else
				{
                    m_TxtBoxLabel.ForeColor = CUIConstants.Terminal_MarketWatch_Default_LblForeColor;
				}

				if((f_objVisualSettings.m_strLblFontName == null) || (f_objVisualSettings.m_nLblFontSize == 0))
				{
                    // In System.Drawing, FontStyle value 1 is Bold, so this fallback gives a bold
                    // label at 12 points.
                    System.Drawing.Font l_objInnerFont = new System.Drawing.Font("Tahoma", System.Convert.ToSingle("12"), (System.Drawing.FontStyle)System.Convert.ToInt32("1"));
                    m_TxtBoxLabel.Font = l_objInnerFont;
				}
				else
				{
                    System.Drawing.Font l_objInnerFont = new System.Drawing.Font(f_objVisualSettings.m_strLblFontName, (float)f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);
                    m_TxtBoxLabel.Font = l_objInnerFont;
				}

				if(!f_objVisualSettings.m_objColumnBackColor.IsEmpty)
				{
					m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
				}

				if(!f_objVisualSettings.m_objColumnForeColor.IsEmpty)
				{
					m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;
				}

				// Keeps the label strip exactly as tall as the text box, whose height follows its
				// font.
				m_PanelLabel.Height = m_TxtBoxLabel.Height;
			}
			catch(System.Exception f_objException) 
			{   
                CErrorLog.WriteLog(m_strFormName , "SetVisualSetting()" , f_objException.Message , (short)(ENUM_LOG_LEVEL.ERROR) ); 
			}
		}

		/// <summary>
		/// Takes a snapshot of the grid and label styling currently on screen so the dialog opens
		/// with it. The font size comes from the default cell style, while the font name and style
		/// come from the grid font.
		/// </summary>
		private CVisualSettingStructure FillSettingStructure()
		{
			CVisualSettingStructure f_objVisualSettings = new CVisualSettingStructure();

			f_objVisualSettings.m_stColorEvenColor = m_dgvGridView.RowsDefaultCellStyle.BackColor;
			f_objVisualSettings.m_stColorOddColor = m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor;
            f_objVisualSettings.m_stColorForeColor = m_dgvGridView.RowsDefaultCellStyle.ForeColor;
            f_objVisualSettings.m_strFontName = m_dgvGridView.Font.Name;
            f_objVisualSettings.m_nFontSize = m_dgvGridView.DefaultCellStyle.Font.Size;
            f_objVisualSettings.m_nFontStyle = m_dgvGridView.Font.Style;
            f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines = m_dgvGridView.CellBorderStyle;
            f_objVisualSettings.m_stGridColor = m_dgvGridView.GridColor;
            f_objVisualSettings.m_objColumnForeColor = m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor;
            f_objVisualSettings.m_objColumnBackColor = m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor;
			f_objVisualSettings.m_stLblBackColor = m_TxtBoxLabel.BackColor;
			f_objVisualSettings.m_stLblForeColor = m_TxtBoxLabel.ForeColor;
			f_objVisualSettings.m_strLblFontName = m_TxtBoxLabel.Font.Name;
			f_objVisualSettings.m_nLblFontSize = m_TxtBoxLabel.Font.Size;
			f_objVisualSettings.m_nLblFontStyle = m_TxtBoxLabel.Font.Style;

			return f_objVisualSettings;
		}

		/// <summary>
		/// Applies the settings chosen in the dialog exactly as given, with no fallbacks for empty
		/// colours. The same font goes on the grid, its default cell style and its headers, so zoom
		/// starts from the chosen size. The structure becomes m_objVisualSettingWorkSpace, which
		/// the label text box restores its colours from. It is written to XML under the form name
		/// only when f_bSave is true.
		/// </summary>
		public void m_objVisualSettings_SetNewVisualSettings( CVisualSettingStructure f_objVisualSettings , bool f_bSave)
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
                System.Drawing.Font l_objFont = new System.Drawing.Font(f_objVisualSettings.m_strFontName, (float)f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                m_dgvGridView.Font = l_objFont;
                m_dgvGridView.DefaultCellStyle.Font = new System.Drawing.Font(f_objVisualSettings.m_strFontName, (float)f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font(f_objVisualSettings.m_strFontName, (float)f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
				m_TxtBoxLabel.BackColor = f_objVisualSettings.m_stLblBackColor;
				m_TxtBoxLabel.ForeColor = f_objVisualSettings.m_stLblForeColor;
				m_TxtBoxLabel.Font = new System.Drawing.Font(f_objVisualSettings.m_strLblFontName, (float)f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);
				m_PanelLabel.Height = m_TxtBoxLabel.Height;
                m_objVisualSettingWorkSpace = f_objVisualSettings;
				// Closing the dialog here ends the ShowDialog call in
				// m_ToolStripMenuItemVisualSettings_Click, which then disposes it.
				m_objVisualSettings.Close();
				if ( f_bSave == true )
				{
					WriteXMLVisualSettings( this.Name , f_objVisualSettings);
				}

				// Keeps the zoom base in step with the newly applied font size.
				m_nCurrentFont = System.Convert.ToInt32(f_objVisualSettings.m_nFontSize);
			}
			catch(System.Exception f_objException) 
			{   
                CErrorLog.WriteLog(m_strFormName , "m_objVisualSettings_SetNewVisualSettings()" , f_objException.Message , (short)(ENUM_LOG_LEVEL.ERROR) ); 
			}
		}

		//Create Request string And Call ProcessWebRequest();
		public void FormAndProcessRequest()
		{
			try
			{
                // Sets segment and instrument type from the exchange text. If the pair combo is
                // empty, it first loads currency pairs with a synchronous request on this thread.
                // It then chooses the pair to show, encodes a FOREX-rate filter into
                // m_stRequestStructure, replaces m_objDataSet with an empty DataSet and starts the
                // asynchronous cycle through ProcessWebRequest.
                short l_nResult = 0;
                int l_nSegmentId = 0;
                int l_nInstrumentType = 0;
                int l_nInstrumentId = 0;
                string  l_strInstrumentType = "";
                string l_strInstrumentName = "";
                // All three rate panels are shown here; CallBackOnMainThread hides any that the
                // reply leaves without data.
                m_PanelRBIReferenceRate.Visible = true;
                m_PanelSpotRate.Visible = true;
                m_strExchange = m_TPComboBoxExchange.Text;
                m_stFilterCriteria.m_strSegmentName = m_strExchange;
                m_PanelRates.Visible = true;
              

                // Each known exchange text maps to a segment id. Any other text leaves segment and
                // instrument type at 0, and also skips the currency-pair lookup below.
                if (m_strExchange == "MCX-SX")
                { 
                    l_nSegmentId = (int)ENUM_EXCHANGE.ENUM_MCXE_FAO;
                    CCommonFunctions.GetStringForInstrument(l_nSegmentId, (int)ENUM_INSTRUMENT_CATEGORY.ENUM_INSTRUMENT_USER_INTERFACE, ref l_strInstrumentType);
                    l_nInstrumentType = CUIFunctions.GetInstrumentTypeForString(l_nSegmentId, l_strInstrumentType);
                    
                }
                else if (m_strExchange == "NSE-CUR")
                {
                    l_nSegmentId = (int)ENUM_EXCHANGE.ENUM_NCDEX_FAO;
                    CCommonFunctions.GetStringForInstrument(l_nSegmentId, (int)ENUM_INSTRUMENT_CATEGORY.ENUM_INSTRUMENT_USER_INTERFACE, ref l_strInstrumentType);
                    l_nInstrumentType = CUIFunctions.GetInstrumentTypeForString(l_nSegmentId, l_strInstrumentType);
                 }
                else if (m_strExchange == "BSE-CUR")
                {
                    l_nSegmentId = (int)ENUM_EXCHANGE.ENUM_BSEC;
                    // BSE-CUR also needs an instrument id derived from the selected
                    // instrument-name text. With no instrument names loaded, both type and id stay
                    // 0.
                    if (m_TPInstrumentNameComboBox.Items.Count != 0)
                    {
                        l_strInstrumentName = m_TPInstrumentNameComboBox.Text;
                        CCommonFunctions.GetStringForInstrument(l_nSegmentId, (int)ENUM_INSTRUMENT_CATEGORY.ENUM_INSTRUMENT_USER_INTERFACE, ref l_strInstrumentType);
                        l_nInstrumentType = CUIFunctions.GetInstrumentTypeForString(l_nSegmentId, l_strInstrumentType);
                        l_nInstrumentId = CUIFunctions.GetInstrumentIdFromString(l_nSegmentId, l_strInstrumentName);
                    }
                }
                
				m_stRequestStructure				= new tagInfoFeedRequestStructure();
				// Only the message code, segment, instrument type and filter are set; user id and
				// key are sent as null.
				m_stRequestStructure.l_btUserId		=  null;
				m_stRequestStructure.l_btUserKey	=  null;
                m_stRequestStructure.l_nMsgCode = System.Convert.ToInt16(WebServiceConstant.MsgCode.TERMINAL_FOREX_FUTURES_REPORT);
				m_stRequestStructure.l_nSegmentId	= l_nSegmentId ;
				m_stRequestStructure.l_nInstrumentType = l_nInstrumentType;
                
                string l_strFilterCriteriaCurrency = "";
                System.Data.DataSet l_objDataSetForCurrency;
                // Filters are ASCII pipe-delimited field=value pairs, each wrapped in its own
                // bars: "|a=b|" for one pair, "|a=b||c=d|" for two. The lookup runs only while the
                // pair combo is still empty, so pairs are fetched once unless something clears the
                // combo's data source.
                if (m_strExchange == "MCX-SX" & (m_TPComboBoxCurrencyPair.Items.Count == 0))
                {
                    l_strFilterCriteriaCurrency = '|' + System.Convert.ToString((int)ENUM_FIELD_TYPES.FID_NREPORTTYPE) + "=" + ((int)ENUM_FOREX_REPORT.ENUM_REPORT_CURRENCYPAIR).ToString()+ '|';
                    m_stRequestStructure.l_btFilterCriteria = System.Text.Encoding.ASCII.GetBytes(l_strFilterCriteriaCurrency);
                    l_objDataSetForCurrency = new System.Data.DataSet();
                    // RaiseBaseEvent fills the local DataSet before returning, on the UI thread;
                    // FillCurrencyPairCombo binds table 0 of that reply.
                    this.RaiseBaseEvent(this, m_stRequestStructure, ref l_objDataSetForCurrency);
                    FillCurrencyPairCombo(l_objDataSetForCurrency);

                }
                else if (m_strExchange == "NSE-CUR" & (m_TPComboBoxCurrencyPair.Items.Count == 0))
                {
                    l_strFilterCriteriaCurrency = '|' + System.Convert.ToString((int)ENUM_FIELD_TYPES.FID_NREPORTTYPE) + "=" + ((int)ENUM_FOREX_REPORT.ENUM_REPORT_CURRENCYPAIR).ToString()+ '|';

                    m_stRequestStructure.l_btFilterCriteria = System.Text.Encoding.ASCII.GetBytes(l_strFilterCriteriaCurrency);
                    l_objDataSetForCurrency = new System.Data.DataSet();
                    this.RaiseBaseEvent(this, m_stRequestStructure, ref l_objDataSetForCurrency);
                    FillCurrencyPairCombo(l_objDataSetForCurrency);
                }
                else if (m_strExchange == "BSE-CUR" & (m_TPComboBoxCurrencyPair.Items.Count == 0))
                {
                    // The BSE-CUR pair lookup sends three pairs: the instrument id set to the
                    // current FTCode, the currency-pair report type, and the underlying segment id
                    // set to the instrument id derived above.
                    l_strFilterCriteriaCurrency = '|' + System.Convert.ToString((int)ENUM_FIELD_TYPES.FID_NINSTRUMENTID) + "=" + this.FTCode.ToString() + '|' + '|' + System.Convert.ToString((int)ENUM_FIELD_TYPES.FID_NREPORTTYPE) + "=" + ((int)ENUM_FOREX_REPORT.ENUM_REPORT_CURRENCYPAIR).ToString()  + '|' + '|' + System.Convert.ToString((int)ENUM_FIELD_TYPES.FID_NIN_UNDERLYING_SEGMENTID) + "=" + (l_nInstrumentId).ToString() + '|';
                    m_stRequestStructure.l_btFilterCriteria = System.Text.Encoding.ASCII.GetBytes(l_strFilterCriteriaCurrency);
                    l_objDataSetForCurrency = new System.Data.DataSet();
                    this.RaiseBaseEvent(this, m_stRequestStructure, ref l_objDataSetForCurrency);
                    FillCurrencyPairCombo(l_objDataSetForCurrency);
                }
                // Pair choice order: a non-zero FTCode wins, then the value kept in the filter
                // criteria, then the fixed 6069, which is also stored back into the criteria.
                if (this.FTCode == 0)
                {
                    if (m_stFilterCriteria.m_nFTCode == 0)
                    {
                        m_stFilterCriteria.m_nFTCode = 6069;
                        m_TPComboBoxCurrencyPair.SelectedValue = 6069;
                    }
                    else
                    {
                        m_TPComboBoxCurrencyPair.SelectedValue = System.Convert.ToInt32(m_stFilterCriteria.m_nFTCode);
                    }
                }
                else
                {
                    m_stFilterCriteria.m_nFTCode = this.FTCode;
                    m_TPComboBoxCurrencyPair.SelectedValue = this.FTCode;
                }

                // The report filter asks for the FOREX-rate report for the selected pair; BSE-CUR
                // adds the underlying segment pair. With nothing selected, Convert.ToInt32 turns
                // the null SelectedValue into 0.
                if (m_strExchange == "BSE-CUR")
                {
                    m_stRequestStructure.l_btFilterCriteria = System.Text.Encoding.ASCII.GetBytes('|' + System.Convert.ToString((int)ENUM_FIELD_TYPES.FID_NREPORTTYPE) + "=" + ((int)ENUM_FOREX_REPORT.ENUM_REPORT_FOREXRATE).ToString() + '|' + '|' + System.Convert.ToString((int)ENUM_FIELD_TYPES.FID_NINSTRUMENTID) + "=" + (System.Convert.ToInt32((m_TPComboBoxCurrencyPair.SelectedValue))).ToString() + '|' + '|' + System.Convert.ToString((int)ENUM_FIELD_TYPES.FID_NIN_UNDERLYING_SEGMENTID) + "=" + (l_nInstrumentId).ToString() + '|'); 
                }
                else
                {
                    m_stRequestStructure.l_btFilterCriteria = System.Text.Encoding.ASCII.GetBytes('|' + System.Convert.ToString((int)ENUM_FIELD_TYPES.FID_NREPORTTYPE) + "=" + ((int)ENUM_FOREX_REPORT.ENUM_REPORT_FOREXRATE).ToString() + '|' + '|' + System.Convert.ToString((int)ENUM_FIELD_TYPES.FID_NINSTRUMENTID) + "=" + (System.Convert.ToInt32((m_TPComboBoxCurrencyPair.SelectedValue))).ToString() + '|');


                }
			
				// Each request gets a fresh DataSet, and ProcessFunctionAsync locks and fills this
				// instance.
				m_objDataSet	= new System.Data.DataSet();
				this.ProcessWebRequest(this ,m_stRequestStructure );
			}
			catch(System.Exception f_objException) 
			{   
                CErrorLog.WriteLog(m_strFormName , "FormAndProcessRequest()" , f_objException.Message , (short)(ENUM_LOG_LEVEL.ERROR) ); 
			}
		}
       
		//Raise Web Request Event to get the Data and Call CallBackOnMainThread
		private void ProcessWebRequest(Object f_objWindow , tagInfoFeedRequestStructure f_stInfoFeedRequestStructure)
		{
			try
			{
                // Clears the rate labels and the update-time suffix so stale values do not stay on
                // screen while the reply is pending. The title is rewritten only when visible, but
                // Tag always gets the full title, because printing and the title toggle read it.
                m_PanelRBIReferenceRate.Visible = true;
                m_PanelSpotRate.Visible = true; 
                m_PanelRates.Visible = true;
                m_LabelAskPrice.Text = "";
                m_LabelBidPrice.Text = "";
                m_LabelLTP.Text = "";
                m_LabelNetChange.Text = "";
                m_LabelPrice.Text = "";
                m_LabelUnderlying.Text = "";
				m_strLastUpdateTime = "";
				if(IsTitleVisible == true)
				{
					this.Text = "FOREX - Market Report" + m_strLastUpdateTime;
				}

                this.Tag = "FOREX - Market Report" + m_strLastUpdateTime;

                // Hands off to the base class's asynchronous cycle, whose overrides here are
                // ProcessFunctionAsync and CallBackOnMainThread; both work from
                // m_stRequestStructure and m_objDataSet, not from this method's arguments.
                this.StartAsyncProcess();
			}
			catch(System.Exception f_objException) 
			{   
                CErrorLog.WriteLog(m_strFormName , "ProcessWebRequest()" , f_objException.Message , (short)(ENUM_LOG_LEVEL.ERROR) ); 
			}
		}

		#region
		/// <summary>
		/// Fill Default Exchange Combo Box.
		/// </summary>
		/// <returns>0 If Successful, else -1</returns>
		private short FillExchangeComboBox()
		{
			try
			{
				// Lists only the segments the user has privileges for, named by
				// GetStringForSegment. It returns -1 when none are allowed, which makes
				// SetAttributes stop early.
				m_TPComboBoxExchange.Items.Clear();
				// Holds the enum value of the segment whose name matches m_strPreferredExchange,
				// or -1 if none matches; only the -1 state is tested below.
				short l_nMCXIndexPosition = -1;
                string l_strSegmentName = "";

                if (1 == CUIFunctions.IsUserPrivilegesAllowed((int)ENUM_EXCHANGE.ENUM_MCXE_FAO, (int)ENUM_INSTRUMENT_CATEGORY.ENUM_INSTRUMENT_USER_INTERFACE))
                {
                    l_strSegmentName = TickerPlant_Common.CCommonFunctions.GetStringForSegment((int)ENUM_EXCHANGE.ENUM_MCXE_FAO);
                    m_TPComboBoxExchange.Items.Add(l_strSegmentName);
                    if (l_strSegmentName.CompareTo(m_strPreferredExchange) == 0)
                    {
                        l_nMCXIndexPosition = (short)ENUM_EXCHANGE.ENUM_MCXE_FAO;
                    }
                }
                if (1 == CUIFunctions.IsUserPrivilegesAllowed((int)ENUM_EXCHANGE.ENUM_NCDEX_FAO, (int)ENUM_INSTRUMENT_CATEGORY.ENUM_INSTRUMENT_USER_INTERFACE))
                {
                    l_strSegmentName = TickerPlant_Common.CCommonFunctions.GetStringForSegment((int)ENUM_EXCHANGE.ENUM_NCDEX_FAO);
                    m_TPComboBoxExchange.Items.Add(l_strSegmentName);
                    if (l_strSegmentName.CompareTo(m_strPreferredExchange) == 0)
                    {
                        l_nMCXIndexPosition = (short)ENUM_EXCHANGE.ENUM_NCDEX_FAO;
                    }
                }
				if(m_TPComboBoxExchange.Items.Count<=0)
				{
					return -1;
				}

				// Selection order: a saved ExchangeName, then the first entry when no preferred
				// exchange matched, then the preferred exchange itself. Clear left the index at
				// -1, so any selection raises SelectedIndexChanged and starts the instrument and
				// option cascade.
				if(this.ExchangeName != "" && this.ExchangeName != null)
				{
					m_TPComboBoxExchange.Text = this.ExchangeName;
				}
				else if(l_nMCXIndexPosition == -1)
				{
					m_TPComboBoxExchange.SelectedIndex = 0;
				}
				else if(m_strPreferredExchange.CompareTo("") == 0)
				{
					m_TPComboBoxExchange.SelectedIndex = 0;
				}
				else
				{
					m_TPComboBoxExchange.Text = m_strPreferredExchange;
				}
				return 0;
			}
			catch(System.Exception f_objException) 
			{   
                CErrorLog.WriteLog(m_strFormName , "FillExchangeComboBox()" , f_objException.Message , (short)(ENUM_LOG_LEVEL.ERROR) ); 
				return -1;
			}
		}

		/// <summary>
		/// Set ScrollBars
		/// </summary>
		private void SetScrollBars(ScrollBars f_objScrollBar)
		{
			try
			{
				// Applies the choice to the grid and records it on the form's ScrollBars property,
				// which SetAttributes passes back in. All four submenu items are unchecked and
				// then the matching one is checked, so exactly one stays checked.
				m_dgvGridView.ScrollBars = f_objScrollBar;
				foreach(ToolStripMenuItem l_ObjItem in m_ToolStripMenuItemScrollBars.DropDownItems)
				{
					l_ObjItem.Checked = false;
				}
				this.ScrollBars = f_objScrollBar;
				switch(f_objScrollBar)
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
			catch(System.Exception f_objException) 
			{   
                CErrorLog.WriteLog(m_strFormName , "SetScrollBars()" , f_objException.Message , (short)(ENUM_LOG_LEVEL.ERROR) ); 
			}
		}

		private void StartRefreshTimer()
		{
			try
			{
				// Wires the tick handler and sets the interval, but does not start the timer;
				// CallBackOnMainThread starts it after each reply. Every call adds another Tick
				// subscription, so a second call would run the handler twice per interval.
				m_objRefreshTimer.Tick += new System.EventHandler(this.m_objRefreshTimer_Tick);
				m_objRefreshTimer.Interval = System.Convert.ToInt32(LORVADEX_REFRESH_TIMER_FREQUENCY);
			}
			catch(System.Exception f_objException) 
			{   
                CErrorLog.WriteLog(m_strFormName , "StartRefreshTimer()" , f_objException.Message , (short)(ENUM_LOG_LEVEL.ERROR) ); 
			}
		}

		/// <summary>
		/// we call function to set format and send request.
		/// </summary>
		private void m_objRefreshTimer_Tick(object sender, System.EventArgs e)
		{
			try
			{

				// Stopping first means no further tick fires while this request is pending. The
				// callback restarts the timer, so refreshes follow the reply time plus one
				// interval.
				m_objRefreshTimer.Stop();
				FormAndProcessRequest();
			}
			catch(System.Exception f_objException) 
			{   
                CErrorLog.WriteLog(m_strFormName , "m_objRefreshTimer_Tick()" , f_objException.Message , (short)(ENUM_LOG_LEVEL.ERROR) ); 
			}
		}


		private void UpdateColumnProfileInGridView(CUIColumnInfo f_objColumnInfo)
		{
            try
            {
                // Rebuilds the grid columns from the column profile. Automatic generation is
                // turned off so only profile columns appear, and each column's DataPropertyName
                // equals its name so the DataTable binds by column name.
                m_dgvGridView.Columns.Clear();
                m_dgvGridView.AutoGenerateColumns = false;
                for (int i = 0; i < f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; i++)
                {
                    m_dgvGridView.Columns.Add(Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName), Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btDisplayName));
                    m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].DataPropertyName = Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName);
                    m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].Width = f_objColumnInfo.m_objColumnAttr[i].m_nWidth;
                    m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].DefaultCellStyle.Alignment = f_objColumnInfo.m_objColumnAttr[i].m_Alignment;
                    m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].HeaderCell.Style.Alignment = f_objColumnInfo.m_objColumnAttr[i].m_Alignment;
                    if (m_bIsSortingAllowed == false)
                    {
                        // The columns were cleared above, so index i is the column just added in
                        // this iteration.
                        m_dgvGridView.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                    }
                }
                // On a workspace load with a non-empty profile, strike-price and option-type
                // columns are added when missing, both to the grid and to the profile arrays at
                // the next free slot, raising the selected count by one each. The profile arrays
                // therefore need room beyond the current count.
                if (m_bCheckWorkSpaceLoad == true && f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns != 0)
                {
                    if (!m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_NSTRIKE_PRICE))
                    {
                        f_objColumnInfo.m_objColumnAttr[f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns].m_btName = Encoding.ASCII.GetBytes(TERMINAL_COLUMN_NSTRIKE_PRICE);
                        f_objColumnInfo.m_objColumnAttr[f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns].m_nColoumnId = (int)ENUM_FIELD_TYPES.FID_NSTRIKE_PRICE;
                        f_objColumnInfo.m_objColumnAttr[f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns].m_btDisplayName = Encoding.ASCII.GetBytes(TERMINAL_COLUMN_DISPLAY_NAME_STRIKEPRICE);
                        f_objColumnInfo.m_objColumnAttr[f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns].m_Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
                        f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_NSTRIKE_PRICE = f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns;
                        f_objColumnInfo.m_objColumnAttr[f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns].m_nWidth = 80;
                        f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns += 1;
                        m_dgvGridView.Columns.Add(TERMINAL_COLUMN_NSTRIKE_PRICE, TERMINAL_COLUMN_DISPLAY_NAME_STRIKEPRICE);
                        m_dgvGridView.Columns[TERMINAL_COLUMN_NSTRIKE_PRICE].DataPropertyName = TERMINAL_COLUMN_NSTRIKE_PRICE;
                    }
                    if (!m_dgvGridView.Columns.Contains("sOptionType"))
                    {
                        m_dgvGridView.Columns.Add("sOptionType", TERMINAL_COLUMN_DISPLAY_NAME_OPTIONTYPE);
                        f_objColumnInfo.m_objColumnAttr[f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns].m_btName = Encoding.ASCII.GetBytes("sOptionType");
                        f_objColumnInfo.m_objColumnAttr[f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns].m_nColoumnId = (int)ENUM_FIELD_TYPES.FID_NOPTION_TYPE;
                        f_objColumnInfo.m_objColumnAttr[f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns].m_btDisplayName = Encoding.ASCII.GetBytes(TERMINAL_COLUMN_DISPLAY_NAME_OPTIONTYPE);
                        f_objColumnInfo.m_objColumnAttr[f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns].m_Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
                        f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_SOPTION_TYPE = f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns;
                        f_objColumnInfo.m_objColumnAttr[f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns].m_nWidth = 80;
                        f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns += 1;
                        m_dgvGridView.Columns["sOptionType"].DataPropertyName = "sOptionType";

                    }
                }

                // Key, SymbolForChart and SeriesForChart are internal columns used by the menu
                // handlers and are never shown.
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
            catch (System.Exception f_objException)
            {
                CErrorLog.WriteLog(m_strFormName, "UpdateColumnProfileInGridView()", f_objException.Message, (short)(ENUM_LOG_LEVEL.ERROR));
            }
		}

		/// <summary>
		/// we call function to print gridview contents.
		/// </summary>
		private void m_ToolStripMenuItemPrintPreview_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Refresh repaints before printing. The page header is the title prefix, " >>",
				// the exchange, " >> " and the update time, and Tag supplies the document title.
				this.Refresh();

				string l_strTemp    = m_strExcelTitle + " >>" + m_strExchange + " >> " + m_strLastUpdateTime ;
				SetPrinterParameters((DataGridView)m_dgvGridView , Convert.ToString(this.Tag), l_strTemp);
				PrintPreview();

			}
			catch(System.Exception f_objException) 
			{   
                CErrorLog.WriteLog(m_strFormName , "m_ToolStripMenuItemPrintPreview_Click()" , f_objException.Message , (short)(ENUM_LOG_LEVEL.ERROR) ); 
			}
		}

		/// <summary>
		/// Print
		/// </summary>
		private void m_ToolStripMenuItemPint_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Same header as the print preview, but the grid goes straight to the printer
				// through the base Print.
				this.Refresh();

                string l_strTemp = m_strExcelTitle + " >>" + m_strExchange + " >> " + m_strLastUpdateTime;
				SetPrinterParameters((DataGridView)m_dgvGridView , Convert.ToString(this.Tag), l_strTemp );
				Print();

			}
			catch(System.Exception f_objException) 
			{   
                CErrorLog.WriteLog(m_strFormName , "m_ToolStripMenuItemPint_Click()" , f_objException.Message , (short)(ENUM_LOG_LEVEL.ERROR) ); 
			}
		}

		private void m_ToolStripMenuItemExportExcel_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Exports the grid through the base OpenExcelForCsvvString with the same header
				// text used for printing.
				string l_strTemp    = m_strExcelTitle + " >>" + m_strExchange + " >> " + m_strLastUpdateTime;
				OpenExcelForCsvvString(m_dgvGridView, this, " FOREX - Market Report", l_strTemp, "");

			}
			catch(System.Exception f_objException) 
			{   
                CErrorLog.WriteLog(m_strFormName , "m_ToolStripMenuItemExportExcel_Click()" , f_objException.Message , (short)(ENUM_LOG_LEVEL.ERROR) ); 
			}
		}

		private void m_ContextMenuStrip_Opening(object sender, System.ComponentModel.CancelEventArgs e)
		{
            // Enables quote, time-and-sales and chart only when the row of the first selected cell
            // has a non-empty Key. m_dgvGridView_MouseDown also calls this with null arguments, so
            // it reads neither sender nor e.
            string l_strKey = "";
            if (m_dgvGridView.RowCount != 0)
            {
                if (m_dgvGridView.Columns.Contains("Key"))
                {
                    // When the grid has rows and a Key column, at least one cell must be selected
                    // here.
                    int l_nRowIndex = m_dgvGridView.SelectedCells[0].RowIndex;
                    l_strKey = System.Convert.ToString(m_dgvGridView.Rows[l_nRowIndex].Cells["Key"].Value);
                }
            }
            if (l_strKey == "" || l_strKey == null)
            {
                m_ToolStripMenuItemGetQuote.Enabled = false;
                m_ToolStripMenuItemTimeAndSales.Enabled = false;
                m_ToolStripMenuItemChart.Enabled = false;
            }
            else
            {
                m_ToolStripMenuItemGetQuote.Enabled = true;
                m_ToolStripMenuItemTimeAndSales.Enabled = true;
                m_ToolStripMenuItemChart.Enabled = true;
            }

			// Export is disabled without the export privilege, with no rows, or with three columns
			// or fewer. Otherwise it follows the static ExportToExcel flag.
			if(CUIFunctions.IsUserPrivilegesAllowed((int)ENUM_USER_FEATURE_PRIVILAGE.ENUM_FEATURE_RESPONSIBILITY,(int)ENUM_USER_RESPONSIBILITY.ENUM_EXPORT_TO_EXCEL) == 0)
			{
				m_ToolStripMenuItemExportExcel.Enabled = false;
            }
            else if (m_dgvGridView.RowCount == 0 || m_dgvGridView.ColumnCount <= 3)
			{
				m_ToolStripMenuItemExportExcel.Enabled=false;
			}
			else if(CUIFunctions.ExportToExcel)
			{
                m_ToolStripMenuItemExportExcel.Enabled = true;
			}
			else
			{
				m_ToolStripMenuItemExportExcel.Enabled = false;
			}
            m_objFormSize = this.Size;
        }

		#endregion

        private void m_TPComboBoxExchange_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Clear sets the index to -1, and that change is ignored.
                if (m_TPComboBoxExchange.SelectedIndex != -1)
                {
                    EnableDisableControl();
                    // Outside a workspace load, a new exchange drops the chosen pair, so the next
                    // request falls back to the stored or default pair.
                    if (this.CheckWorkSpaceLoad == false)
                    {
                        m_stFilterCriteria.m_nFTCode = 0;
                        this.FTCode = 0;
                    }
                    // Refilling the instrument list selects an entry, which fills the option list
                    // in turn.
                    FillInstrumentNameComboBox();
                }
            }
            catch (System.Exception f_objException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_TPComboBoxExchange_SelectedIndexChanged()", f_objException.Message, (short)(ENUM_LOG_LEVEL.ERROR));
            }
        }

        private short EnableDisableControl()
        {
            // Shows the secondary header panel for the three currency exchange texts and never
            // hides it. The test reads m_strExchange, which is set on each request and on Apply.
            // It always returns 0.
            if (m_strExchange == "MCX-SX" || m_strExchange == "NSE-CUR" || m_strExchange == "BSE-CUR")
            {
                m_PanelMCXSE.Visible = true; 
            }

            return 0;
        }

        private void m_btnZoomIn_Click(object sender, EventArgs e)
        {
            try
            {
                this.BringToFront();
                // Reads the cell font size rounded to whole points. The size steps up by 2 only
                // while it is 20 or less, so an even start such as 8 reaches 22 and stops there.
                m_nCurrentFont = System.Convert.ToInt32(m_dgvGridView.DefaultCellStyle.Font.Size);
                if (m_nCurrentFont <= 20)
                {
                    m_nCurrentFont = m_nCurrentFont + 2;
                    m_dgvGridView.DefaultCellStyle.Font = new Font(m_dgvGridView.Font.Name, (float)m_nCurrentFont, m_dgvGridView.Font.Style);
                    m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new Font(m_dgvGridView.Font.Name, (float)m_nCurrentFont, m_dgvGridView.Font.Style);
                    // Copies the new size into the workspace settings so it is kept with them.
                    if (m_objVisualSettingWorkSpace != null)
                    {
                        m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                    }
                }
            }
            catch (System.Exception f_objException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_btnZoomIn_Click()", f_objException.Message, (short)(ENUM_LOG_LEVEL.ERROR));
            }
        }

        private void m_btnZoomOut_Click(object sender, EventArgs e)
        {
            try
            {
                this.BringToFront();
                // The size steps down by 2 only while it is 10 or more, so 10 goes to 8 while 9
                // stays at 9.
                m_nCurrentFont = System.Convert.ToInt32(m_dgvGridView.DefaultCellStyle.Font.Size);
                if (m_nCurrentFont >= 10)
                {
                    m_nCurrentFont = m_nCurrentFont - 2;
                    m_dgvGridView.DefaultCellStyle.Font = new Font(m_dgvGridView.Font.Name, (float)m_nCurrentFont, m_dgvGridView.Font.Style);
                    m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new Font(m_dgvGridView.Font.Name, (float)m_nCurrentFont, m_dgvGridView.Font.Style);
                    if (m_objVisualSettingWorkSpace != null)
                    {
                        m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                    }
                }
            }
            catch (System.Exception f_objException)
            {
                CErrorLog.WriteLog(m_strFormName, "ConvertDateTimeToMsgTimeStamp()", f_objException.Message, (short)(ENUM_LOG_LEVEL.ERROR));
            }
        }

        private void CFrmFOREXFutureReport_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // KeyPreview is on, so these keys reach the form even when the grid has focus.
                // Escape closes the form; Ctrl with the keypad or main-keyboard plus or minus
                // zooms. && binds tighter than ||, so each side of || is a full Ctrl-and-key test.
                if (e.KeyCode == Keys.Escape)
                {
                    this.Close();
                }
                if (e.Control == true && e.KeyCode == Keys.Add || e.Control == true && e.KeyCode == Keys.Oemplus)
                {
                    m_btnZoomIn_Click(sender, e);
                }
                else if (e.Control == true && e.KeyCode == Keys.Subtract || e.Control == true && e.KeyCode == Keys.OemMinus)
                {
                    m_btnZoomOut_Click(sender, e);
                }
            }
            catch (System.Exception f_objException)
            {
                CErrorLog.WriteLog(m_strFormName, "CFrmFOREXFutureReport_KeyDown()", f_objException.Message, (short)(ENUM_LOG_LEVEL.ERROR));
            }
        }

        public void CFrmFOREXFutureReport_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Stops the refresh cycle so no tick sends a request for a closed form.
            m_objRefreshTimer.Stop();
        }
       
        private void m_dgvGridView_ColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
        {
            try
            {
                // Rebuilds the profile from the grid's current column order, so m_objColumnInfo
                // matches what is displayed.
                CUIColumnInfo l_objColumnInfoColumnDisplay = new CUIColumnInfo();
                FillColumnProfile(m_dgvGridView, ref l_objColumnInfoColumnDisplay);
                m_objColumnInfo = l_objColumnInfoColumnDisplay;
            }
            catch (System.Exception f_objException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_ColumnDisplayIndexChanged()", f_objException.Message, (short)(ENUM_LOG_LEVEL.ERROR));
            }

        }

        private void m_dgvGridView_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            try
            {
                // Stores the width at the column's display position, which assumes the profile
                // arrays are in display order, as the reorder handler rebuilds them. An index
                // outside the arrays is logged.
                m_objColumnInfo.m_objColumnAttr[e.Column.DisplayIndex].m_nWidth = e.Column.Width;

            }
            catch (System.Exception f_objException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_ColumnWidthChanged()", f_objException.Message, (short)(ENUM_LOG_LEVEL.ERROR));
            } 
        }

        private void m_dgvGridView_MouseUp(object sender, MouseEventArgs e)
        {
            // A click inside this child window brings it in front of its sibling windows; the
            // header, grid-panel, rates and rate-panel handlers do the same.
            this.BringToFront();

        }

        private void m_PanelHeader_MouseUp(object sender, MouseEventArgs e)
        {
            this.BringToFront();
        }

		#region

		private void m_ToolStripMenuItemSelectField_Click(object sender, System.EventArgs e)
		{
			try
			{
                // The select-fields dialog receives the saved default profile and a fresh snapshot
                // of the grid's current columns. Applying in the dialog calls
                // m_objFrmUISelectFields_m_eventApplySelectFields while the dialog is still modal.
                CUIColumnInfo l_objColumnInfoSelectFields = new CUIColumnInfo();
                FillColumnProfile(m_dgvGridView, ref l_objColumnInfoSelectFields);
                m_objColumnInfo = l_objColumnInfoSelectFields;

				CUIColumnInfo l_objDefaultColumnInfo = new CUIColumnInfo();
                ReturnDefaultProfile(ref l_objDefaultColumnInfo, this.Name);
				m_objFrmUISelectFields = new CFrmUISelectFields(l_objDefaultColumnInfo, m_objColumnInfo);
				m_objFrmUISelectFields.m_eventApplySelectFields +=new CFrmUISelectFields.m_objApplySelectFields(m_objFrmUISelectFields_m_eventApplySelectFields);
				m_objFrmUISelectFields.TopMost = true;
				m_objFrmUISelectFields.ShowDialog();
				m_objFrmUISelectFields.Dispose();
			}
			catch(System.Exception f_objException) 
			{   
                CErrorLog.WriteLog(m_strFormName , "m_ToolStripMenuItemSelectField_Click()" , f_objException.Message , (short)(ENUM_LOG_LEVEL.ERROR) ); 
			}
		}

		private void m_objFrmUISelectFields_m_eventApplySelectFields(CUIColumnInfo f_objColumnInfo)
		{
			try
			{   m_dgvGridView.DataSource = null;
                // The grid was unbound before the columns are rebuilt from the new profile. Table
                // 3 is bound again only when the last reply has more than three tables; otherwise
                // the grid stays empty until the next reply.
                m_objColumnInfo = f_objColumnInfo;

                UpdateColumnProfileInGridView(m_objColumnInfo);
				
				if(m_objDataSet.Tables.Count > 3)
				{
					m_dgvGridView.DataSource = m_objDataSet.Tables[3];
					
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
			catch(System.Exception f_objException) 
			{   
                CErrorLog.WriteLog(m_strFormName , "m_objFrmUISelectFields_m_eventApplySelectFields()" , f_objException.Message , (short)(ENUM_LOG_LEVEL.ERROR) ); 
			}
		}
       
		private void m_ToolStripMenuItemSaveColumnProfile_Click(object sender, System.EventArgs e)
		{
            try
            {
                // The menu item starts hidden. When used, it rebuilds the profile from the grid,
                // writes it to XML under the form name and confirms with a top-most message box.
                CUIColumnInfo l_objColumnInfoSaveColumn = new CUIColumnInfo();
                FillColumnProfile(m_dgvGridView, ref l_objColumnInfoSaveColumn);
                m_objColumnInfo = l_objColumnInfoSaveColumn;
                WriteXmlUISettings(this.Name, m_objColumnInfo);
                CTopMostMessageBox.Show(SOLVELIA_COLUMN_PROFILE_SAVE, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (System.Exception f_objException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemSaveColumnProfile_Click()", f_objException.Message, (short)(ENUM_LOG_LEVEL.ERROR));
            }
		}

		private void m_ToolStripMenuItemScrollBarNone_Click(object sender, System.EventArgs e)
		{
			// Each of the four scroll-bar menu items passes its ScrollBars value to SetScrollBars.
			SetScrollBars(ScrollBars.None);
		}

		private void m_ToolStripMenuItemScrollBarHorizontal_Click(object sender, System.EventArgs e)
		{
			SetScrollBars(ScrollBars.Horizontal);
		}

		private void m_ToolStripMenuItemScrollBarVertical_Click(object sender, System.EventArgs e)
		{
			SetScrollBars(ScrollBars.Vertical);
		}

		private void m_ToolStripMenuItemScrollBarBoth_Click(object sender, System.EventArgs e)
		{
			SetScrollBars(ScrollBars.Both);
		}


		#endregion

		private void m_ToolStripMenuItemHeader_CheckedChanged(object sender, System.EventArgs e)
		{
            try
            {
                // The flag is read back by SetAttributes to restore this menu check, and restoring
                // the check runs this handler again when the value differs.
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
            catch (System.Exception f_objException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemHeader_CheckedChanged()", f_objException.Message, (short)(ENUM_LOG_LEVEL.ERROR));
            }
        }

		private void m_ToolStripMenuItemTitle_CheckedChanged(object sender, System.EventArgs e)
		{
			try
			{
				// Showing the title restores the ControlBox and copies Tag, which holds the full
				// title with the update time; hiding it clears both. Changing the caption and
				// control box can change the window size, so the size recorded in m_objFormSize is
				// applied again.
				if(m_ToolStripMenuItemTitle.Checked == true)
				{
					this.ControlBox = true;
					this.Text = Convert.ToString(this.Tag);
					m_bIsTitileVisible = true;
				}
				else
				{
					this.Text = "";
					this.ControlBox = false;
					m_bIsTitileVisible = false;
				}
				this.Size = m_objFormSize;
			}
			catch(System.Exception f_objException) 
			{   
                CErrorLog.WriteLog(m_strFormName , "m_ToolStripMenuItemTitle_CheckedChanged()" , f_objException.Message , (short)(ENUM_LOG_LEVEL.ERROR) ); 
			}
		}

        private void m_ToolStripMenuItemFloat_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Floating reads the location while it is still relative to the MDI parent, then
                // detaches the form and lets FloatChildWindow do the rest. Docking again restores
                // that location.
                if (m_ToolStripMenuItemFloat.Checked == true)
                {
                    m_objFloatLocation =  this.Location;
                    this.MdiParent = null;
                    m_bIsFloatWindow = true;
                    FloatChildWindow(true);
                }
                else
                {
                    this.Location = m_objFloatLocation;
                    m_bIsFloatWindow = false;
                    FloatChildWindow(false);
                }
            }
            catch (System.Exception f_objException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemFloat_CheckedChanged()", f_objException.Message, (short)(ENUM_LOG_LEVEL.ERROR));
            }
        }
        
        private void m_PanelDataGrid_MouseUp(object sender, MouseEventArgs e)
        {
            this.BringToFront(); 
        }

        private void m_PanelRates_MouseUp(object sender, MouseEventArgs e)
        {
            this.BringToFront(); 
        }

        private void m_dgvGridView_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            string l_strSegmentMCXSX = "";
            try
            {
                // For every painted cell in a data row, whole rows are restyled in bold light
                // blue. The last row is the grand total appended by the callback. The SPREAD TOTAL
                // row at m_nSPTotalRowPos is also styled when the exchange is the ENUM_MCXE_FAO
                // segment name, the instrument is not OPTCUR and spread rows exist. The font size
                // comes from m_nCurrentFont.
                if (e.RowIndex > -1 && m_dgvGridView.Rows.Count > 0)
                {
                    for (int i = 0; i < m_dgvGridView.Columns.Count; i++)
                    {
                        l_strSegmentMCXSX = TickerPlant_Common.CCommonFunctions.GetStringForSegment((int)ENUM_EXCHANGE.ENUM_MCXE_FAO);

                        if (m_TPComboBoxExchange.Items.Count != 0 && m_strExchange == l_strSegmentMCXSX  && m_strInstName != "OPTCUR" && m_nSPContractsCount != 0)
                        {
                            m_dgvGridView.Rows[m_nSPTotalRowPos].Cells[i].Style.ForeColor = System.Drawing.Color.LightBlue;
                            m_dgvGridView.Rows[m_nSPTotalRowPos].Cells[i].Style.Font = new System.Drawing.Font( m_dgvGridView.Font.FontFamily, (float)m_nCurrentFont, m_dgvGridView.Font.Style | System.Drawing.FontStyle.Bold);
                        }
                        m_dgvGridView.Rows[m_dgvGridView.Rows.Count - 1].Cells[i].Style.ForeColor = System.Drawing.Color.LightBlue;
                        m_dgvGridView.Rows[m_dgvGridView.Rows.Count - 1].Cells[i].Style.Font = new System.Drawing.Font(m_dgvGridView.Font.FontFamily, (float)m_nCurrentFont, m_dgvGridView.Font.Style | System.Drawing.FontStyle.Bold);
                    }
                }
            }
            catch (System.Exception f_objException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_CellPainting()", f_objException.Message, (short)(ENUM_LOG_LEVEL.ERROR));
            }

        }

        private void m_PanelRBIReferenceRate_MouseUp(object sender, MouseEventArgs e)
        {
            this.BringToFront(); 
        }

        private void m_PanelSpotRate_MouseUp(object sender, MouseEventArgs e)
        {
            this.BringToFront(); 
        }

        #endregion

        #region "Workspace"

        //Read XML For Visual Settings Of CFrmForexFutureReport.
        public void SetAttributes()
        {
            try
            {
                // Set before the combos are filled, so the selection cascade started by
                // FillExchangeComboBox sends the first request.
                m_bIsFirstTime = true;
                // Tag holds the full window title; ProcessWebRequest and the callback append the
                // update time to it.
                this.Tag = "FOREX - Market Report";

                // A profile that is already set is kept; otherwise it is read from settings under
                // the form name.
                if (m_objColumnInfo == null)
                {
                    m_objColumnInfo = new CUIColumnInfo();
                    ReadWebUISettings(this.Name, ref m_objColumnInfo);
                }
                UpdateColumnProfileInGridView(m_objColumnInfo);
                this.ContextMenuStrip = m_ContextMenuStrip;
                // Only wires the timer; the first reply starts it.
                StartRefreshTimer();
            
                // Setting these checks runs the CheckedChanged handlers when the value differs,
                // and those apply the saved visibility and floating state.
                m_ToolStripMenuItemHeader.Checked = m_bIsHeaderVisible;
                m_ToolStripMenuItemTitle.Checked = m_bIsTitileVisible;
                m_ToolStripMenuItemFloat.Checked = m_bIsFloatWindow; 

                // Visual settings come from m_objVisualSettingWorkSpace when the VisualSettings
                // property is set. Otherwise they are read from settings under the form name, and
                // the result also becomes the workspace copy that the label text box restores its
                // colours from.
                if(this.VisualSettings != null)
                {
                    CVisualSettingStructure l_objVisualSettingWorkSpace = m_objVisualSettingWorkSpace;
                    SetVisualSetting(l_objVisualSettingWorkSpace);   
                }
                else
                {
                    m_objVisualSetting = new CVisualSettingStructure();
                    ReadWebVisualSettings(this.Name,  ref m_objVisualSetting);
                    m_objVisualSettingWorkSpace = m_objVisualSetting;
                    SetVisualSetting(m_objVisualSetting);   
                }
                m_bCheckFormLoad = true;

                // Filling the exchange list selects an entry and starts the cascade. With no
                // permitted exchange the method returns here, leaving scroll bars and label text
                // as designed.
                if (this.FillExchangeComboBox() == -1)
                {
                    return;
                }
                    
                SetScrollBars(this.ScrollBars);

                m_TxtBoxLabel.Text = m_strLabel;
                m_ToolStripMenuItemLabel.Checked = m_bIsLabelVisible;
             
            }
            catch (System.Exception f_objException)
            {
                CErrorLog.WriteLog(m_strFormName, "SetAttributes()", f_objException.Message, (short)(ENUM_LOG_LEVEL.ERROR));
            }
		}

		private void CreateChartKey()
		{
			// Under the same lock the callback uses, adds Key, SymbolForChart and SeriesForChart
			// columns to table 3 and fills Key and SeriesForChart for each contract row. Rows with
			// an empty, null or SPREAD TOTAL symbol, and TOTAL or FUTCUR TOTAL rows, get no key.
			System.Threading.Monitor.Enter(m_objDataSet=m_objDataSet);
			try
			{
				int l_nSegmentId = 0;
				int l_nInstrumentType = 0;
				string l_strScripname = "";
				int l_nFTCode = 0;
				int l_nUnderlyingUniqueID = 0;

				string l_sKeyValue = "";
				string l_sOptionName;

				string l_strSymbol="";
				string l_strSeries="";
				string l_strTPILName ="";
				string l_strTempSymbol = "";
		
				int l_StrikePrice = 0;
				int l_ExpiryDate=0;
				
				string sCurrencyName;

				sCurrencyName = "";
                string l_strSegmentMCXSX = "";
				try
				{  
					// A reply without table 3 throws here, and the inner catch logs it.
					if (m_objDataSet.Tables[3].Rows.Count > 0)
					{
						if (!m_objDataSet.Tables[3].Columns.Contains("Key"))
						{
							m_objDataSet.Tables[3].Columns.Add("Key");
						}
						if (!m_objDataSet.Tables[3].Columns.Contains("SymbolForChart"))
						{
							m_objDataSet.Tables[3].Columns.Add("SymbolForChart");
						}
						if (!m_objDataSet.Tables[3].Columns.Contains("SeriesForChart"))
						{
							m_objDataSet.Tables[3].Columns.Add("SeriesForChart");
						}
						for (int l_nRowPosition = 0; l_nRowPosition < m_objDataSet.Tables[3].Rows.Count; l_nRowPosition++)
						{


							if (m_objDataSet.Tables[3].Rows[l_nRowPosition]["Symbol"] != System.DBNull.Value && Convert.ToString(m_objDataSet.Tables[3].Rows[l_nRowPosition]["Symbol"]) != "SPREAD TOTAL" && Convert.ToString(m_objDataSet.Tables[3].Rows[l_nRowPosition]["Symbol"]) != "")
							{
								if (m_objDataSet.Tables[3].Columns.Contains("Symbol"))
								{
									l_strSymbol = Convert.ToString(m_objDataSet.Tables[3].Rows[l_nRowPosition]["Symbol"]);
								}
								if (m_objDataSet.Tables[3].Columns.Contains(TERMINAL_COLUMN_CURRENCYNAME))
								{
									sCurrencyName = Convert.ToString(m_objDataSet.Tables[3].Rows[l_nRowPosition][ TERMINAL_COLUMN_CURRENCYNAME]);
								}
								string sSymbol = l_strSymbol;
						
								if (l_strSymbol != "TOTAL" &&  l_strSymbol != "FUTCUR TOTAL" && l_strSymbol != null && l_strSymbol != " ")
								{
									if (l_strSymbol.Equals(sSymbol) || l_strTempSymbol.Equals(sSymbol))
									{
										if (m_objDataSet.Tables[3].Columns.Contains(TERMINAL_COLUMN_NSEGMENTID))
										{
											m_nSegmentID = System.Convert.ToInt32(m_objDataSet.Tables[3].Rows[l_nRowPosition][TERMINAL_COLUMN_NSEGMENTID]);
											l_nSegmentId = m_nSegmentID;
										}
										if (m_objDataSet.Tables[3].Columns.Contains(TERMINAL_COLUMN_NFTCODE))
										{
											// The FT code comes from the nFTCode column, or from
											// TPILCode when that column is absent.
											l_nFTCode = System.Convert.ToInt32(m_objDataSet.Tables[3].Rows[l_nRowPosition][TERMINAL_COLUMN_NFTCODE]);
										}
										else if (m_objDataSet.Tables[3].Columns.Contains("TPILCode"))
										{
											l_nFTCode = System.Convert.ToInt32(m_objDataSet.Tables[3].Rows[l_nRowPosition]["TPILCode"]);
										}
										if (m_objDataSet.Tables[3].Columns.Contains(TERMINAL_COLUMN_SINSTRUMENT_NAME))
										{
											l_strScripname = Convert.ToString(m_objDataSet.Tables[3].Rows[l_nRowPosition][TERMINAL_COLUMN_SINSTRUMENT_NAME]);
										}
										if (m_objDataSet.Tables[3].Columns.Contains("nInstrumentType"))
										{
											l_nInstrumentType = System.Convert.ToInt32(m_objDataSet.Tables[3].Rows[l_nRowPosition]["nInstrumentType"]);
										}
										if (m_objDataSet.Tables[3].Columns.Contains(TERMINAL_COLUMN_NSTRIKE_PRICE))
										{
                                            
											// The strike is converted to an integer and then
											// multiplied by 100, so 82 becomes 8200, and 82.25
											// also becomes 8200; a null strike gives 0.
											if (System.Convert.IsDBNull(m_objDataSet.Tables[3].Rows[l_nRowPosition][TERMINAL_COLUMN_NSTRIKE_PRICE] ))
											{
												l_StrikePrice = 0;
											}else
											{
												l_StrikePrice =System.Convert.ToInt32(m_objDataSet.Tables[3].Rows[l_nRowPosition][TERMINAL_COLUMN_NSTRIKE_PRICE]);
											l_StrikePrice=l_StrikePrice*100;
											}
										}
										else
										{
											l_StrikePrice = 0;
										}
										if (m_objDataSet.Tables[3].Columns.Contains(TERMINAL_COLUMN_SEXPIRY_DATE_))
										{
											l_ExpiryDate = Convert.ToInt32(m_objDataSet.Tables[3].Rows[l_nRowPosition][TERMINAL_COLUMN_SEXPIRY_DATE_]);
										}
										else
										{
											l_ExpiryDate = 0;
										}
										if (m_objDataSet.Tables[3].Columns.Contains("sOptionType"))
										{
											l_sOptionName = Convert.ToString(m_objDataSet.Tables[3].Rows[l_nRowPosition]["sOptionType"]);
										}
										else
										{
											// "XX" stands in when there is no option column; it is
											// the same option name BindGridView keeps for FUTCUR
											// rows.
											l_sOptionName = "XX";
										}
										if (m_objDataSet.Tables[3].Columns.Contains(TERMINAL_COLUMN_SEXPIRY_DATE_VALUE))
										{
											l_strTPILName = Convert.ToString(m_objDataSet.Tables[3].Rows[l_nRowPosition][TERMINAL_COLUMN_SEXPIRY_DATE_VALUE]);
										}
										if (m_objDataSet.Tables[3].Columns.Contains(TERMINAL_COLUIMN_UNDERLYING_UNIQUE_IDENTIFIER))
										{
											l_nUnderlyingUniqueID = System.Convert.ToInt32(m_objDataSet.Tables[3].Rows[l_nRowPosition][TERMINAL_COLUIMN_UNDERLYING_UNIQUE_IDENTIFIER]);
										}
										// The key format depends on the segment, and only the two
										// FAO segments get keys. A CreateKey result of -1 ends the
										// whole method, leaving earlier rows keyed and later ones
										// not; the finally block still releases the lock.
										if (l_nSegmentId == (int)ENUM_EXCHANGE.ENUM_MCXE_FAO)
										{

											if (-1 == CMCXSEFAOTouchlineDetail.CreateKey(l_nSegmentId, l_nInstrumentType, l_nFTCode, l_nUnderlyingUniqueID, System.Text.Encoding.ASCII.GetBytes(l_sOptionName), l_ExpiryDate, l_StrikePrice, ref l_sKeyValue))
											{
												return;
											}
											m_objDataSet.Tables[3].Rows[l_nRowPosition]["Key"] = l_sKeyValue;

                                            l_strSegmentMCXSX = TickerPlant_Common.CCommonFunctions.GetStringForSegment((int)ENUM_EXCHANGE.ENUM_MCXE_FAO);
											// The chart series name is the segment name, a space
											// and the row symbol.
											l_strSeries = l_strSegmentMCXSX + " " + l_strSymbol;
											m_objDataSet.Tables[3].Rows[l_nRowPosition]["SeriesForChart"] = l_strSeries;

										}
										else if (l_nSegmentId == (int)ENUM_EXCHANGE.ENUM_NCDEX_FAO)
										{
											if (-1 == CNCXFAOTouchlineDetail.CreateKey(l_nSegmentId, l_nInstrumentType, l_nFTCode,  System.Text.Encoding.ASCII.GetBytes( l_strScripname), l_ExpiryDate, l_StrikePrice, System.Text.Encoding.ASCII.GetBytes(l_sOptionName) ,ref  l_sKeyValue)) 
											{
												return ;
											}
											m_objDataSet.Tables[3].Rows[l_nRowPosition]["Key"] = l_sKeyValue;

                                            l_strSegmentMCXSX = TickerPlant_Common.CCommonFunctions.GetStringForSegment((int)ENUM_EXCHANGE.ENUM_NCDEX_FAO);
											l_strSeries = l_strSegmentMCXSX + " " + l_strSymbol;
											m_objDataSet.Tables[3].Rows[l_nRowPosition]["SeriesForChart"] = l_strSeries;

										}
									}

								}
							}
							// Every value in the row that converts to decimal 0 becomes DBNull, so
							// zeros show as blank cells. Values that do not convert, such as text,
							// throw and are left as they are. This runs for every row, keyed or
							// not.
							for (int i = 0; i < m_objDataSet.Tables[3].Columns.Count; i++)
							{
								try
								{
									if (Convert.ToDecimal(m_objDataSet.Tables[3].Rows[l_nRowPosition][i]) == 0)
									{
										m_objDataSet.Tables[3].Rows[l_nRowPosition][i] = System.DBNull.Value;
									}
								}
								catch (System.Exception)
								{
								}
							}
						}
					}

				}
				catch (System.Exception f_objException)
				{
                    CErrorLog.WriteLog(m_strFormName, "CreateChartKey()", f_objException.Message, (short)(ENUM_LOG_LEVEL.ERROR));
				}
			}
			finally
			{
				System.Threading.Monitor.Exit(m_objDataSet);
			}
		}
        private void m_ToolStripMenuItemLabel_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // The flag is saved for SetAttributes, which restores both this check and the
                // label text.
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
            catch (System.Exception f_objException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemLabel_CheckedChanged()", f_objException.Message, (short)(ENUM_LOG_LEVEL.ERROR));
            }
		}
		private void m_TxtBoxLabel_MouseDown(object sender, MouseEventArgs e)
		{
			try
			{
				// The text box upper-cases input, so the placeholder is compared in upper case.
				// Clicking selects the placeholder so typing replaces it, and the box switches to
				// menu colours while it is edited.
				if(m_TxtBoxLabel.Text.Trim() == "ENTER HEADING HERE".ToUpper())
				{
					m_TxtBoxLabel.SelectAll();
				}
				m_TxtBoxLabel.BackColor = System.Drawing.SystemColors.Menu;
				m_TxtBoxLabel.ForeColor = System.Drawing.SystemColors.MenuText;
			}
			catch(System.Exception f_objException) 
			{  
                CErrorLog.WriteLog(m_strFormName , "m_TxtBoxLabel_MouseDown()" , f_objException.Message , (short)(ENUM_LOG_LEVEL.ERROR) ); 
			}
		}

		private void m_TxtBoxLabel_KeyDown(object sender, KeyEventArgs e)
		{   
			try
			{
				// Enter moves focus to the body panel, which ends the edit and raises LostFocus.
				// Any other key first clears the placeholder.
				if(e.KeyData == Keys.Return)
				{
					m_PanelBody.Focus();

				}
				else
				{
					if(m_TxtBoxLabel.Text == "ENTER HEADING HERE".ToUpper() )
					{
						m_TxtBoxLabel.Text = "";
					}
				}
			}
			catch(System.Exception f_objException) 
			{  
                CErrorLog.WriteLog(m_strFormName , "m_TxtBoxLabel_KeyDown()" , f_objException.Message , (short)(ENUM_LOG_LEVEL.ERROR) ); 
			}
		}

		private void m_TxtBoxLabel_TextChanged(object sender, EventArgs e )
		{       
			// Every edit is stored in m_strLabel, which SetAttributes writes back into the box.
			m_strLabel = m_TxtBoxLabel.Text;
		}
        

        private void m_TxtBoxLabel_LostFocus(object sender, EventArgs e)
        {
            // Restores the saved label colours after editing; m_objVisualSettingWorkSpace is set
            // by SetAttributes and by the visual-settings callback.
            m_TxtBoxLabel.BackColor = m_objVisualSettingWorkSpace.m_stLblBackColor;
            m_TxtBoxLabel.ForeColor = m_objVisualSettingWorkSpace.m_stLblForeColor;
        }

        #endregion

		#region "Touch Line and Chart Related Code"

		private void m_ToolStripMenuItemChart_Click(object sender, EventArgs e)
		{
			try
			{
                // No rows, or three columns or fewer, counts as no report data, so no chart is
                // requested.
                if (m_dgvGridView.RowCount <= 0 || m_dgvGridView.ColumnCount <= 3)
				{ 
					return;
				}

				string l_strSeriesForChart = "";
				string l_strkey = "";
				string l_sSymbolForChart = "";
				string l_Symbol = "";
                if (m_dgvGridView.SelectedCells.Count > 0)
                {
                    // Reads the Key and SymbolForChart cells of the first selected cell's row.
                    // Errors while reading are swallowed, and a missing key stops the request.
                    int l_nRowIndex = m_dgvGridView.SelectedCells[0].RowIndex;

                    try
                    {
                        if (m_dgvGridView.Rows[l_nRowIndex].Cells["Key"].Value != null && m_dgvGridView.Rows[l_nRowIndex].Cells["Key"].Value != "" )
                        {
                            l_strkey = System.Convert.ToString(m_dgvGridView.Rows[l_nRowIndex].Cells["Key"].Value);
                        }

                        if (m_dgvGridView.Rows[l_nRowIndex].Cells["SymbolForChart"].Value != null && m_dgvGridView.Rows[l_nRowIndex].Cells["SymbolForChart"].Value != "")
                        {
                            l_Symbol = System.Convert.ToString(m_dgvGridView.Rows[l_nRowIndex].Cells["SymbolForChart"].Value);
                        }
                        if (l_strkey == "" || l_strkey == null)
                        {
                            return;
                        }

                    }
                    catch (System.Exception)
                    {
                    }
                    // l_sSymbolForChart stays empty, so the series is a space followed by the
                    // trimmed symbol.
                    l_strSeriesForChart = l_sSymbolForChart + " " + l_Symbol.Trim();
                }
                // Raises the chart event with the form's message type and view type, the row key
                // and the series name.
                fireApplychartevent(this.m_nMsgType, this.m_strViewType, l_strkey, l_strSeriesForChart);
			}
			catch( System.Exception f_objException ) 		
			{	
                CErrorLog.WriteLog(m_strFormName , "m_ToolStripMenuItemChart_Click()" , f_objException.Message , (short)(ENUM_LOG_LEVEL.ERROR) );
			}
		}

		private void m_ToolStripMenuItemExportToMarketWatch_Click(object sender, EventArgs e)
		{
			try
			{
				string	l_stKey = "";

                if (m_dgvGridView.RowCount <= 0)
				{ 
					return;
				}

				m_objKeyArrayList.Clear();

                // Collects each distinct non-empty, non-null key in row order; Contains compares
                // the raw cell values, so a key that appears twice is added once.
                for (int l_nRowPosition = 0; l_nRowPosition < m_dgvGridView.Rows.Count; l_nRowPosition++)
				{
					l_stKey = "";
                    if (m_dgvGridView.Rows[l_nRowPosition].Cells["Key"].Value != null && m_dgvGridView.Rows[l_nRowPosition].Cells["Key"].Value != ""  && m_dgvGridView.Rows[l_nRowPosition].Cells["Key"].Value != System.DBNull.Value)
					{
                        l_stKey = System.Convert.ToString(m_dgvGridView.Rows[l_nRowPosition].Cells["Key"].Value);
					}

                    if (l_stKey != "" && l_stKey != null && !m_objKeyArrayList.Contains(m_dgvGridView.Rows[l_nRowPosition].Cells["Key"].Value))
					{
                        m_objKeyArrayList.Add(m_dgvGridView.Rows[l_nRowPosition].Cells["Key"].Value);
					}
				}
				if(m_objKeyArrayList.Count == 0)
				{
					return;
				}

                // InsertMsgCode rewrites the list in place before it is handed to the export
                // event; the list is cleared after the event returns.
                CUIFunctions.InsertMsgCode(ref m_objKeyArrayList);
				fireEventExportToMarketWatch(m_objKeyArrayList);
				m_objKeyArrayList.Clear();
			}
			catch( System.Exception f_objException )  		
			{	
                CErrorLog.WriteLog(m_strFormName , "m_ToolStripMenuItemExportToMarketWatch_Click()" , f_objException.Message , (short)(ENUM_LOG_LEVEL.ERROR) );
			}	
		}

		private void m_dgvGridView_MouseDown(object sender, MouseEventArgs e)
		{
			try
			{
				// A right-click first refreshes the menu item states, then selects the cell under
				// the pointer, so the menu actions read the clicked row through SelectedCells.
				if (e.Button == MouseButtons.Right)
				{
					m_ContextMenuStrip_Opening(null,null);
					DataGridView.HitTestInfo l_stHitTestInfo = m_dgvGridView.HitTest(e.X, e.Y);
					if (l_stHitTestInfo.RowIndex >= 0 && l_stHitTestInfo.ColumnIndex >= 0)
					{
						m_dgvGridView[l_stHitTestInfo.ColumnIndex, l_stHitTestInfo.RowIndex].Selected = true;
					}
				}
			}
			catch(System.Exception f_objException) 
			{  
                CErrorLog.WriteLog(m_strFormName , "m_dgvGridView_MouseDown()" , f_objException.Message , (short)(ENUM_LOG_LEVEL.ERROR) ); 
			}
		}
		private void m_dgvGridView_MouseMove(object sender, MouseEventArgs e)
		{
			try
			{
				// A left-button drag goes to the base grid handler, and the grid allows drops.
				if ((e.Button & MouseButtons.Left) == MouseButtons.Left) 
				{
					this.m_DgvControl_MouseMove(sender, e);
				}
			}
			catch(System.Exception f_objException) 
			{  
                CErrorLog.WriteLog(m_strFormName , "m_dgvGridView_MouseMove()" , f_objException.Message , (short)(ENUM_LOG_LEVEL.ERROR) ); 
			}
		}


		private void m_ToolStripMenuItemGetQuote_Click(object sender, EventArgs e)
		{
			//This function is used to supplement the Complete GetQuote Functionality
			//the part of Get Quote which relates to Market Report is written in this function

			//The Common Part of Get Quote is Written in the frmUIBaseAsync


            if (m_dgvGridView.RowCount <= 0 || m_dgvGridView.ColumnCount <= 3)
			{
				return;
			}

			// Quote and time-and-sales requests always use the ENUM_NCDEX_SPOT segment, whatever
			// exchange is shown; the row's Key identifies the contract.
			int l_nSegmentID = (int)ENUM_EXCHANGE.ENUM_NCDEX_SPOT;
			string l_strKey = "";
            if (m_dgvGridView.SelectedCells.Count > 0)
            {
                int l_nRowIndex = m_dgvGridView.SelectedCells[0].RowIndex;
                if (m_dgvGridView.Columns.Contains("Key"))
                {
                    l_strKey = System.Convert.ToString(m_dgvGridView.Rows[l_nRowIndex].Cells["Key"].Value);
                }
            }
			if(l_strKey == "" || l_strKey == null)
			{
				return ;
			}
			AttachGetQuoteEvent(this,l_strKey,l_nSegmentID); 
		}

		private void m_ToolStripMenuItemTimeAndSales_Click(object sender, System.EventArgs e)
		{
            if (m_dgvGridView.RowCount <= 0 || m_dgvGridView.ColumnCount <= 3)
			{
				return;
			}
			// Same rules as Get Quote: report data must be present, a selected row with a
			// non-empty Key is needed, and the segment passed is always ENUM_NCDEX_SPOT.
			int l_nSearchSegmentId = (int)ENUM_EXCHANGE.ENUM_NCDEX_SPOT;
			string l_strKey = "";
            if (m_dgvGridView.SelectedCells.Count > 0)
            {
                int l_nRowIndex = m_dgvGridView.SelectedCells[0].RowIndex;
                if (m_dgvGridView.Columns.Contains("Key"))
                {
                    l_strKey = System.Convert.ToString(m_dgvGridView.Rows[l_nRowIndex].Cells["Key"].Value);
                }
            }
			if(l_strKey == "" || l_strKey == null)
			{
				return ;
			}
			this.AttachTimeAndSalesEvent(l_strKey,l_nSearchSegmentId);				
		}

		private void m_ToolStripMenuItemCopyObject_Click(object sender, EventArgs e)
		{
			try
			{
				// Raises the base copy event with this form; failures are logged at INFO level.
				this.fireEventCopyObject(this);
			}
			catch(System.Exception f_objException) 
			{  
                CErrorLog.WriteLog("CFrmFOREXFutureReport" , "m_ToolStripMenuItemCopyObject_Click()" , f_objException.Message , (short)(ENUM_LOG_LEVEL.INFO)); 
			}
		}

		private void m_ToolStripMenuItemCutObject_Click(object sender, EventArgs e)
		{
			try
			{
				// Raises the base cut event with this form; failures are logged at INFO level.
				this.fireEventCutObject(this);
			}
			catch(System.Exception f_objException) 
			{   
                CErrorLog.WriteLog("CFrmFOREXFutureReport" , "m_ToolStripMenuItemCutObject_Click()" , f_objException.Message , (short)(ENUM_LOG_LEVEL.INFO) ); 
			}
		}
		private void m_ToolStripMenuItemClose_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void m_ToolStripMenuItemMinimize_Click(object sender, System.EventArgs e)
		{
			// Minimising sets the minimised flag and clears the maximised flag, which Restore
			// reads.
			this.WindowState = FormWindowState.Minimized;
			if(m_bMinimize == false)
			{
				m_bMinimize = true;
			}
			m_bMaximize = false;
		}

		private void m_ToolStripMenuItemMaximize_Click(object sender, System.EventArgs e)
		{
			m_bMaximize = false;
			if(m_bMaximize == false)
			{
				// Clears the minimised flag, marks the window maximised and calls the base
				// Maximise for this form.
				if(m_bMinimize == true)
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

		private void m_ToolStripMenuItemRestore_Click(object sender, System.EventArgs e)
		{
			// After a workspace load, the first Restore returns to the default bounds and clears
			// the workspace flag. Otherwise a minimised window that is not maximised gets
			// maximised, and a maximised one goes back to its saved restore size and location.
			if(m_bCheckWorkSpaceLoad == true)
			{
				this.Size = m_objDefaultSize;
				this.Location = m_objDefaultLocation;
				m_bCheckWorkSpaceLoad = false;
			}
			else
			{
				if(m_bMaximize == false)
				{
					if(m_bMinimize == true)
					{
						m_bMinimize = false;
						m_bMaximize = true;
						Maximise(this);
					}
				}
				else
				{
					if(m_bMinimize == true)
					{
						m_bMinimize = false;
					}
					this.Size = m_objRestoreSize;
					this.Location = m_objLocation;
					m_bMaximize = false;
				}
			}
		}	

		private void m_BtnMCXSEApply_Click(object sender, EventArgs e)
		{
            // Copies every header selection into the fields and the filter criteria, so
            // BindGridView and later timed refreshes use it, then sends a request at once instead
            // of waiting for the timer.
            m_strExchange = m_TPComboBoxExchange.Text;
            m_strInstName = m_TPInstrumentNameComboBox.Text;
            m_strOptionType = m_TPOptionComboBox.Text;
            m_strCurrencyPair = m_TPComboBoxCurrencyPair.Text;
            // Convert.ToInt32 on a null SelectedValue gives 0 when no pair is selected.
            m_nFTCode = System.Convert.ToInt32(m_TPComboBoxCurrencyPair.SelectedValue);
            if (m_strExchangeTemp != "" && m_strExchange != m_strExchangeTemp)
            {
                m_TPComboBoxCurrencyPair.DataSource = null;
                m_strExchangeTemp = m_strExchange;
            }
            m_stFilterCriteria.m_strSegmentName = m_strExchange;
            m_stFilterCriteria.m_strInstrumentName = m_strInstName ;
            m_stFilterCriteria.m_strTradingType = m_strOptionType;
            m_stFilterCriteria.m_nFTCode = System.Convert.ToInt32(m_TPComboBoxCurrencyPair.SelectedValue);
            this.FTCode = System.Convert.ToInt32(m_TPComboBoxCurrencyPair.SelectedValue);

            FormAndProcessRequest();
        }

        private short FillCurrencyPairCombo(System.Data.DataSet f_objDataSetCurrency)
        {
            // Drops the old binding, then binds table 0 of the pair reply: sCurrencyPair is
            // displayed and the nFTCode column supplies the values, so SelectedValue is a pair's
            // FT code. A reply with no tables leaves the combo empty, and the return value is
            // always 0.
            m_TPComboBoxCurrencyPair.DataSource = null;
            if (f_objDataSetCurrency.Tables.Count > 0)
            {
                m_TPComboBoxCurrencyPair.DataSource = f_objDataSetCurrency.Tables[0];
                m_TPComboBoxCurrencyPair.DisplayMember = "sCurrencyPair";
                m_TPComboBoxCurrencyPair.ValueMember = TERMINAL_COLUMN_NFTCODE;
            }
            return 0;
        }
        #endregion

        #region "Base Event Implemetation"
        /// <summary>
        /// Runs on the worker thread. It fills m_objDataSet under the same lock
        /// CallBackOnMainThread takes. The reply may be a new DataSet in place of the one locked,
        /// so the lock is released on the object it was taken on.
        /// </summary>
        public override void ProcessFunctionAsync()
        {
            lock (m_objDataSet)
            {
                RaiseBaseEvent(this, m_stRequestStructure, ref m_objDataSet);
            }
        }

        public override void CallBackOnMainThread()
        {
            // Runs on the UI thread after each reply. Under the dataset lock it filters through
            // BindGridView, builds a Symbol column when one is missing, adds the spread and grand
            // totals, binds table 3 and fills the title and rate labels. It then clears the
            // first-load flags, hides m_PanelFront and restarts the refresh timer. An exception
            // lands in the empty outer catch, after the finally has released the lock, and that
            // skips the timer restart.
            m_nSPContractsCount = 0;
            int l_nSPTotalContracts = 0;
            double l_nSPTotalValue = 0;
            int l_nSPTotalOpenInterest = 0;
            int l_nSPRowcount = 0;
           
            string l_strSegmentMCXSX = "";
            DataRow l_objDataRow;
            int l_nSpreadRowPos = 0;
            bool l_bSpotRateAllowed = true;
            try
            {
                string    l_strUnderlying = "";
                
                    System.Threading.Monitor.Enter(m_objDataSet = m_objDataSet);
                    try
                    {
                        // The grid is unbound while rows are inserted and totals written, so it
                        // does not react to each change.
                        m_dgvGridView.DataSource = null;
                        if (m_objDataSet.Tables.Count > 0)
                        {
                            // Only the first reply takes the pair from the combo; later replies
                            // keep the value set on Apply.
                            if (m_bIsFirstTime == true)
                            {
                                m_nFTCode = System.Convert.ToInt32(m_TPComboBoxCurrencyPair.SelectedValue); 
                            }
                            BindGridView();
                          
                            if(m_objDataSet.Tables.Count > 3 && m_objDataSet.Tables[3].Rows.Count > 0)
							{
							    // Without a Symbol column, one is built from the scrip name and
							    // the sExpiryDatevalue text, so "ABC" and "JAN" give "ABC JAN".
							    // Rows whose values fail to convert keep an empty Symbol.
							    if (!m_objDataSet.Tables[3].Columns.Contains("Symbol"))
							    {
								    m_objDataSet.Tables[3].Columns.Add(new DataColumn("Symbol"));
								    if (m_objDataSet.Tables[3].Columns.Count > 0 && m_objDataSet.Tables[3].Columns.Contains(TERMINAL_COLUMN_SSCRIP_NAME) && m_objDataSet.Tables[3].Columns.Contains("sExpiryDatevalue"))
								    {
									    for (int l_nrowcount = 0; l_nrowcount < m_objDataSet.Tables[3].Rows.Count; l_nrowcount++)
									    {
										    try
										    {
											    m_objDataSet.Tables[3].Rows[l_nrowcount]["Symbol"] = Convert.ToString(m_objDataSet.Tables[3].Rows[l_nrowcount][TERMINAL_COLUMN_SSCRIP_NAME]) + " " + Convert.ToString(m_objDataSet.Tables[3].Rows[l_nrowcount]["sExpiryDatevalue"]);
										    }
										    catch (Exception)
										    {
										    }
									    }
								    }
							    }

                                l_strSegmentMCXSX = TickerPlant_Common.CCommonFunctions.GetStringForSegment((int)ENUM_EXCHANGE.ENUM_MCXE_FAO);
                                // For the ENUM_MCXE_FAO segment name, rows with nIsSpread "1" are
                                // counted and their contracts, value and open interest summed.
                                // Blank cells are skipped. The rows are expected to come first,
                                // because the SPREAD TOTAL row is inserted at the index equal to
                                // their count.
                                if (m_TPComboBoxExchange.Text == l_strSegmentMCXSX)
                                {
								    if (m_objDataSet.Tables[3].Columns.Contains("nContractsTraded"))
								    {
									    for (int l_nRowPosition = 0; l_nRowPosition < m_objDataSet.Tables[3].Rows.Count; l_nRowPosition++)
									    {
                                            if (m_objDataSet.Tables[3].Columns.Contains("Symbol") && Convert.ToString(m_objDataSet.Tables[3].Rows[l_nRowPosition]["nIsSpread"]) == "1")
										    {
                                                l_nSPRowcount = l_nSPRowcount + 1;
                                                if (Convert.ToString(m_objDataSet.Tables[3].Rows[l_nRowPosition]["nContractsTraded"]) != "")
											    {
												    l_nSPTotalContracts += System.Convert.ToInt32(m_objDataSet.Tables[3].Rows[l_nRowPosition]["nContractsTraded"]);
											    }
											    if (Convert.ToString(m_objDataSet.Tables[3].Rows[l_nRowPosition]["nValue"]) != "")
											    {
												    l_nSPTotalValue += Convert.ToDouble(m_objDataSet.Tables[3].Rows[l_nRowPosition]["nValue"]);
											    }
											    if (Convert.ToString(m_objDataSet.Tables[3].Rows[l_nRowPosition]["nOpenInterest"]) != "")
											    {
												    l_nSPTotalOpenInterest += System.Convert.ToInt32(m_objDataSet.Tables[3].Rows[l_nRowPosition]["nOpenInterest"]);
											    }
										    }
									    }
                                        m_nSPContractsCount = l_nSPRowcount;                                        
									    if (l_nSPRowcount != 0)
									    {
                                            // Example: spread rows 0 to 2 and five other rows at 3
                                            // to 7. Two blank rows are inserted at 3 and 4, row 3
                                            // becomes SPREAD TOTAL, the other rows move to 5 to 9,
                                            // m_nSPTotalRowPos is 3 and the grand-total loop
                                            // starts at row 4.
                                            m_nSPTotalRowPos = l_nSPRowcount;
                                            l_nSpreadRowPos = l_nSPRowcount + 1;
										    l_objDataRow = m_objDataSet.Tables[3].NewRow();
										    m_objDataSet.Tables[3].Rows.InsertAt(l_objDataRow, l_nSPRowcount);

                                            l_objDataRow = m_objDataSet.Tables[3].NewRow();
											m_objDataSet.Tables[3].Rows.InsertAt(l_objDataRow, l_nSPRowcount + 1);									    
										    if (m_objDataSet.Tables[3].Columns.Contains("Symbol"))
										    {
											    m_objDataSet.Tables[3].Rows[l_nSPRowcount]["Symbol"] = "SPREAD TOTAL";
										    }
										    if (m_objDataSet.Tables[3].Columns.Contains("nContractsTraded"))
										    {
											    if (l_nSPTotalContracts != 0)
											    {
												    m_objDataSet.Tables[3].Rows[l_nSPRowcount]["nContractsTraded"] = l_nSPTotalContracts;
											    }
											    else
											    {
                                                    m_objDataSet.Tables[3].Rows[l_nSPRowcount]["nContractsTraded"] = System.DBNull.Value;
											    }
										    }
										    if (m_objDataSet.Tables[3].Columns.Contains("nOpenInterest"))
										    {
                                                if (l_nSPTotalOpenInterest != 0)
											    {
                                                    m_objDataSet.Tables[3].Rows[l_nSPRowcount]["nOpenInterest"] = l_nSPTotalOpenInterest;
											    }
											    else
											    {
                                                    m_objDataSet.Tables[3].Rows[l_nSPRowcount]["nOpenInterest"] = System.DBNull.Value;
											    }									
										    }
										    if (m_objDataSet.Tables[3].Columns.Contains("nValue"))
										    {
											    if (l_nSPTotalValue != 0 )
											    {
                                                    m_objDataSet.Tables[3].Rows[l_nSPRowcount]["nValue"] = l_nSPTotalValue;
											    }
											    else
											    {
                                                    m_objDataSet.Tables[3].Rows[l_nSPRowcount]["nValue"] = System.DBNull.Value;
											    }
										    }
										    // The totals are reset so the grand total that follows
										    // covers only the rows after the spread block.
										    l_nSPTotalContracts = 0;
										    l_nSPTotalOpenInterest = 0;
										    l_nSPTotalValue = 0;
									    }
								    }
                                }

                                // BSE-CUR sums every row from l_nSpreadRowPos with no nIsSpread
                                // test. The other exchanges sum only rows whose nIsSpread is "0",
                                // which leaves out the blank separator row because its empty cell
                                // does not equal "0".
                                if(m_strExchange == "BSE-CUR")
                                {
									    for (int l_nRowPosition = l_nSpreadRowPos; l_nRowPosition < m_objDataSet.Tables[3].Rows.Count; l_nRowPosition++)
									    {
                                            if (m_objDataSet.Tables[3].Columns.Contains("Symbol"))
										    {
											    if (Convert.ToString(m_objDataSet.Tables[3].Rows[l_nRowPosition]["nContractsTraded"]) != "")
											    {
												    l_nSPTotalContracts += System.Convert.ToInt32(m_objDataSet.Tables[3].Rows[l_nRowPosition]["nContractsTraded"]);
											    }
											    if (Convert.ToString(m_objDataSet.Tables[3].Rows[l_nRowPosition]["nOpenInterest"]) != "")
											    {
												    l_nSPTotalOpenInterest += System.Convert.ToInt32(m_objDataSet.Tables[3].Rows[l_nRowPosition]["nOpenInterest"]);
											    }
											    if (Convert.ToString(m_objDataSet.Tables[3].Rows[l_nRowPosition]["nValue"]) != "")
											    {
												    l_nSPTotalValue += Convert.ToDouble(m_objDataSet.Tables[3].Rows[l_nRowPosition]["nValue"]);
											    }
										    }
									    }
                                }
                                else
                                {
									    for (int l_nRowPosition = l_nSpreadRowPos; l_nRowPosition < m_objDataSet.Tables[3].Rows.Count; l_nRowPosition++)
									    {
                                            if (m_objDataSet.Tables[3].Columns.Contains("Symbol") && m_objDataSet.Tables[3].Columns.Contains("nIsSpread") && Convert.ToString(m_objDataSet.Tables[3].Rows[l_nRowPosition]["nIsSpread"]) == "0")
										    {
											    if (Convert.ToString(m_objDataSet.Tables[3].Rows[l_nRowPosition]["nContractsTraded"]) != "")
											    {
												    l_nSPTotalContracts += System.Convert.ToInt32(m_objDataSet.Tables[3].Rows[l_nRowPosition]["nContractsTraded"]);
											    }
											    if (Convert.ToString(m_objDataSet.Tables[3].Rows[l_nRowPosition]["nOpenInterest"]) != "")
											    {
												    l_nSPTotalOpenInterest += System.Convert.ToInt32(m_objDataSet.Tables[3].Rows[l_nRowPosition]["nOpenInterest"]);
											    }
											    if (Convert.ToString(m_objDataSet.Tables[3].Rows[l_nRowPosition]["nValue"]) != "")
											    {
												    l_nSPTotalValue += Convert.ToDouble(m_objDataSet.Tables[3].Rows[l_nRowPosition]["nValue"]);
											    }
										    }
									    }
                                }
								// The grand-total row is appended last and named OPTCUR TOTAL or
								// FUTCUR TOTAL for the ENUM_MCXE_FAO segment name, and TOTAL
								// otherwise; CellPainting styles it as the last row.
								l_objDataRow = m_objDataSet.Tables[3].NewRow();
								m_objDataSet.Tables[3].Rows.Add(l_objDataRow);
						
								if (m_objDataSet.Tables[3].Columns.Contains("Symbol"))
								{
                                    if (m_TPComboBoxExchange.Text == l_strSegmentMCXSX)
									{
                                        if (m_TPInstrumentNameComboBox.Text == "OPTCUR")
										{
											m_objDataSet.Tables[3].Rows[m_objDataSet.Tables[3].Rows.Count - 1]["Symbol"] = "OPTCUR TOTAL";
										}
										else
										{
											m_objDataSet.Tables[3].Rows[m_objDataSet.Tables[3].Rows.Count - 1]["Symbol"] = "FUTCUR TOTAL";
										}
									}
									else
									{
										m_objDataSet.Tables[3].Rows[m_objDataSet.Tables[3].Rows.Count - 1]["Symbol"] = "TOTAL";
									}
								}
                                // A total of zero becomes DBNull so the cell shows blank. The
                                // value total is stored as text with four decimals, so 1234.5
                                // becomes "1234.5000".
                                if (m_objDataSet.Tables[3].Columns.Contains("nContractsTraded"))
								{
									if (l_nSPTotalContracts != 0)
									{
										m_objDataSet.Tables[3].Rows[m_objDataSet.Tables[3].Rows.Count - 1]["nContractsTraded"] = l_nSPTotalContracts;
									}
									else
									{
										m_objDataSet.Tables[3].Rows[m_objDataSet.Tables[3].Rows.Count - 1]["nContractsTraded"] = System.DBNull.Value;
									}
								}
                                if (m_objDataSet.Tables[3].Columns.Contains("nOpenInterest"))
								{
                                    if (l_nSPTotalOpenInterest != 0)
									{
										m_objDataSet.Tables[3].Rows[m_objDataSet.Tables[3].Rows.Count - 1]["nOpenInterest"] = l_nSPTotalOpenInterest;
									}
									else
									{
										m_objDataSet.Tables[3].Rows[m_objDataSet.Tables[3].Rows.Count - 1]["nOpenInterest"] = System.DBNull.Value;
									}									
								}
								if (m_objDataSet.Tables[3].Columns.Contains("nValue"))
								{
									if (l_nSPTotalValue != 0)
									{
										m_objDataSet.Tables[3].Rows[m_objDataSet.Tables[3].Rows.Count - 1]["nValue"] = l_nSPTotalValue.ToString("0.0000");
									}
									else
									{
										m_objDataSet.Tables[3].Rows[m_objDataSet.Tables[3].Rows.Count - 1]["nValue"] = System.DBNull.Value;
									}
								}
							}

						    // The grid is bound again only after all rows are in place, and the
						    // helper columns are hidden again after binding.
						    m_dgvGridView.DataSource = null;
                            m_dgvGridView.DataSource = m_objDataSet.Tables[3];
						
						    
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
                            // After BindGridView has moved the tables, table 0 carries the message
                            // timestamp. If it has no rows, the spot panel is hidden.
                            if (m_objDataSet.Tables[0].Rows.Count > 0)
						    { 
							    if (m_objDataSet.Tables[0].Rows.Count > 0 && m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_NMSG_TIME_STAMP ) && m_objDataSet.Tables[0].Rows[0][TERMINAL_COLUMN_NMSG_TIME_STAMP] != null && Convert.ToString(m_objDataSet.Tables[0].Rows[0][TERMINAL_COLUMN_NMSG_TIME_STAMP] ) != "")
							    {
									// The server timestamp is shifted by LORVADEX_TIME_ZONE_OFFSET
									// seconds before formatting. The IST suffix is added only when
									// no offset applies.
									m_strLastUpdateTime = Convert.ToDateTime(m_objDataSet.Tables[0].Rows[0][TERMINAL_COLUMN_NMSG_TIME_STAMP].ToString()).AddSeconds((double)CCommonConstants.LORVADEX_TIME_ZONE_OFFSET).ToString("dd-MMMM-yyyy HH:mm");
									m_strLastUpdateTime = "   LUT : " + m_strLastUpdateTime ;
                                    if(CCommonConstants.LORVADEX_TIME_ZONE_OFFSET == 0)
									{
                                        m_strLastUpdateTime = m_strLastUpdateTime + " IST";
									}
									// The caption is updated only while the title is shown, but
									// Tag always gets the new text, so turning the title back on
									// shows the latest time.
									if(IsTitleVisible == true)
									{
										this.Text = "FOREX - Market Report" + m_strLastUpdateTime;
									}
									this.Tag = "FOREX - Market Report" + m_strLastUpdateTime;
								}
								
						    }
						    else
						    {
							    m_PanelSpotRate.Visible = false;
						    }
							// Table 1 holds the reference rate. A zero CurrentRate shows blank. A
							// currency name without "INR" has it appended, so "USD" shows
							// "USDINR", and an empty name leaves the label unchanged.
							if(m_objDataSet.Tables.Count > 1)
							{
							    if (m_objDataSet.Tables[1].Rows.Count > 0)
							    {
								    if(m_objDataSet.Tables[1].Columns.Contains("CurrentRate"))
								    { 
									    if(System.Convert.ToDouble(m_objDataSet.Tables[1].Rows[0]["CurrentRate"]) != 0)
									    {
										    m_LabelPrice.Text = System.Convert.ToDouble(m_objDataSet.Tables[1].Rows[0]["CurrentRate"]).ToString("0.0000");
									    }
									    else
									    {
										    m_LabelPrice.Text = "";
									    }
								    }

								    if(m_objDataSet.Tables[1].Columns.Contains(TERMINAL_COLUMN_CURRENCYNAME))
								    {
									    l_strUnderlying = Convert.ToString(m_objDataSet.Tables[1].Rows[0][TERMINAL_COLUMN_CURRENCYNAME]);
									    if(!l_strUnderlying.Contains("INR"))
									    {
										    if(l_strUnderlying != "")
										    {
											    m_LabelUnderlying.Text = l_strUnderlying + "INR";
										    }
									    }
									    else
									    {
										    if(l_strUnderlying != "")
										    {
											    m_LabelUnderlying.Text = l_strUnderlying;
										    }
									    }

								    }
							    }
							    else
							    {
								    // A reference table with no rows hides the reference-rate
								    // panel; with fewer than two tables, both rate panels are
								    // hidden.
								    m_PanelRBIReferenceRate.Visible = false;
							    }
							}
							else
							{
							    m_PanelRBIReferenceRate.Visible = false;
							    m_PanelSpotRate.Visible = false;
							} 

							// When the shown pair is 6069, the user-interface privilege is
							// checked. For any other pair, the cross-currency privilege is
							// checked. Without the privilege the spot panel stays hidden and its
							// rates are not filled in.
							if (this.FTCode == 6069)
							{
							    if (CUIFunctions.IsUserPrivilegesAllowed((int)ENUM_EXCHANGE.ENUM_FOREX, (int)ENUM_INSTRUMENT_CATEGORY.ENUM_INSTRUMENT_USER_INTERFACE) == 0)
							    {
								    m_PanelSpotRate.Visible = false;
								    l_bSpotRateAllowed = false;
							    }
							}
							else if (CUIFunctions.IsUserPrivilegesAllowed((int)ENUM_EXCHANGE.ENUM_FOREX, (int)ENUM_INSTRUMENT_CATEGORY.ENUM_INSTRUMENT_CROSS_CURRENCY) == 0)
							{
							    m_PanelSpotRate.Visible = false;
							    l_bSpotRateAllowed = false;
							}

							// The spot labels come from row 0 of table 2: bid, ask, LTP and net
							// change, each with four decimals and blank when zero. An empty cell
							// leaves its label as ProcessWebRequest cleared it.
							if(l_bSpotRateAllowed && m_objDataSet.Tables.Count > 2)
							{
							    if (m_objDataSet.Tables[2].Rows.Count > 0)
							    {
								    if(m_objDataSet.Tables[2].Columns.Contains(TERMINAL_COLUMN_NBID_RATE))
								    {
									    if(Convert.ToString(m_objDataSet.Tables[2].Rows[0][TERMINAL_COLUMN_NBID_RATE]) != "")
									    {
										    if(System.Convert.ToDouble(m_objDataSet.Tables[2].Rows[0][TERMINAL_COLUMN_NBID_RATE]) != 0)
										    {
											    m_LabelBidPrice.Text = System.Convert.ToDouble(m_objDataSet.Tables[2].Rows[0][TERMINAL_COLUMN_NBID_RATE]).ToString("0.0000");
										    }
										    else
										    {
											    m_LabelBidPrice.Text = "";
										    }
									    }
								    }
								    if(m_objDataSet.Tables[2].Columns.Contains(TERMINAL_COLUMN_NASK_RATE))
								    {
									    if(Convert.ToString(m_objDataSet.Tables[2].Rows[0][TERMINAL_COLUMN_NASK_RATE]) != "")
									    {
										    if(System.Convert.ToDouble(m_objDataSet.Tables[2].Rows[0][TERMINAL_COLUMN_NASK_RATE]) != 0)
										    {
											    m_LabelAskPrice.Text = System.Convert.ToDouble(m_objDataSet.Tables[2].Rows[0][TERMINAL_COLUMN_NASK_RATE]).ToString("0.0000");
										    }
										    else
										    {
											    m_LabelAskPrice.Text = "";
										    }
									    }
								    }
								    if(m_objDataSet.Tables[2].Columns.Contains("nLTP"))
								    {
									    if(Convert.ToString(m_objDataSet.Tables[2].Rows[0]["nLTP"]) != "")
									    {
										    if(System.Convert.ToDouble(m_objDataSet.Tables[2].Rows[0]["nLTP"]) != 0)
										    {
											    m_LabelLTP.Text = System.Convert.ToDouble(m_objDataSet.Tables[2].Rows[0]["nLTP"]).ToString("0.0000");
										    }
										    else
										    {
											    m_LabelLTP.Text = "";
										    }
									    }
								    }
								    if(m_objDataSet.Tables[2].Columns.Contains("nNetChange"))
								    {
									    if(Convert.ToString(m_objDataSet.Tables[2].Rows[0]["nNetChange"]) != "")
									    {
										    if(System.Convert.ToDouble(m_objDataSet.Tables[2].Rows[0]["nNetChange"]) != 0)
										    {
											    m_LabelNetChange.Text = System.Convert.ToDouble(m_objDataSet.Tables[2].Rows[0]["nNetChange"]).ToString("0.0000");
										    }
										    else
										    {
											    m_LabelNetChange.Text = "";
										    }
									    }
								    }
							    }
							    else
							    {
								    m_PanelSpotRate.Visible = false;
							    }
							}
							else
							{
							    m_PanelSpotRate.Visible = false;
                                
							}
					    }
                        else
						{
							// With no rows in table 3, the whole rates strip is hidden.
							m_PanelRates.Visible = false;
						}
                        // This block runs whether or not table 3 had rows, so the reference labels
                        // are filled even when the rates strip is hidden.
                        if (m_objDataSet.Tables.Count > 1)
						{
						    if (m_objDataSet.Tables[1].Rows.Count > 0)
						    {
							    if(m_objDataSet.Tables[1].Columns.Contains("CurrentRate"))
							    { 
								    if(System.Convert.ToDouble(m_objDataSet.Tables[1].Rows[0]["CurrentRate"]) != 0)
								    {
									    m_LabelPrice.Text = System.Convert.ToDouble(m_objDataSet.Tables[1].Rows[0]["CurrentRate"]).ToString("0.0000");
								    }
								    else
								    {
									    m_LabelPrice.Text = "";
								    }
							    }

								if(m_objDataSet.Tables[1].Columns.Contains(TERMINAL_COLUMN_CURRENCYNAME))
								{
									l_strUnderlying = Convert.ToString(m_objDataSet.Tables[1].Rows[0][TERMINAL_COLUMN_CURRENCYNAME]);
									if(!l_strUnderlying.Contains("INR"))
									{
										if(l_strUnderlying != "")
										{
											m_LabelUnderlying.Text = l_strUnderlying + "INR";
										}
									}
									else
									{
										if(l_strUnderlying != "")
										{
											m_LabelUnderlying.Text = l_strUnderlying;
										}
									}

								}
						    }
						}
				    }
				    finally
				    {
					    // Releases the lock taken above.
					    System.Threading.Monitor.Exit(m_objDataSet);
				    }
				
			    // From here on, combo changes no longer send requests by themselves, and
			    // CheckWorkSpaceLoad is cleared, so later selections are treated as fresh choices
			    // rather than restored ones.
			    m_bCheckFormLoad = false;
				m_bIsFirstTime = false;
                m_PanelFront.Visible = false ;
				CheckWorkSpaceLoad = false;
			    // Restarts the timer that the tick handler stopped; the next tick sends the next
			    // request.
			    m_objRefreshTimer.Start();  				
            }
            catch (System.Exception)
            {
            }
        }
        #endregion

        #region "MCX Update"
        public short FillInstrumentNameComboBox()
       {
			try
            {
                // Each of the three exchange texts gets the same two instrument names, FUTCUR and
                // OPTCUR. Any other text leaves the list empty and returns -1. On a workspace load
                // the saved InstrumentName is restored unless it is empty or "~"; otherwise the
                // first entry is chosen, which raises SelectedIndexChanged and fills the option
                // list.
                m_TPInstrumentNameComboBox.Refresh();
				m_TPInstrumentNameComboBox.Items.Clear();
				
                if (m_TPComboBoxExchange.Text == "MCX-SX")
                {
                    m_TPInstrumentNameComboBox.Items.Add("FUTCUR");
                    m_TPInstrumentNameComboBox.Items.Add("OPTCUR");
                }
                else if (m_TPComboBoxExchange.Text == "NSE-CUR")
                {
                    m_TPInstrumentNameComboBox.Items.Add("FUTCUR");
                    m_TPInstrumentNameComboBox.Items.Add("OPTCUR");
                }
                else if (m_TPComboBoxExchange.Text == "BSE-CUR")
                {
                    m_TPInstrumentNameComboBox.Items.Add("FUTCUR");
                    m_TPInstrumentNameComboBox.Items.Add("OPTCUR");
                }
                
                    if (m_TPInstrumentNameComboBox.Items.Count <= 0)
                    {
                        return -1;
                    }

                    if (this.CheckWorkSpaceLoad == true)
                    {
                        if (this.InstrumentName != null && this.InstrumentName != "" && this.InstrumentName != "~")
                        {
                            m_TPInstrumentNameComboBox.Text = InstrumentName;
                        }
                        else
                        {
                            m_TPInstrumentNameComboBox.SelectedIndex = 0;
                        }
                    }
                    else
                    {
                        m_TPInstrumentNameComboBox.SelectedIndex = 0;
                    }
			
				

			}
			catch(System.Exception f_objException) 
			{   
                CErrorLog.WriteLog("CFrmFOREXFutureReport" , "FillInstrumentNameComboBox()" , f_objException.Message , (short)(ENUM_LOG_LEVEL.INFO) ); 
				return -1;
			}
            // Reached only when the try block did not return. While the form is loading outside a
            // workspace, the first instrument entry is selected again.
            if (m_bCheckFormLoad == true && m_bCheckWorkSpaceLoad == false)
            {
                m_TPInstrumentNameComboBox.SelectedIndex = 0;
            }

			return 0;
		}
        public short FillOptionTypeComboBox(string f_strInstrumentName)
        {
            // FUTCUR gets a disabled list holding only "ALL". OPTCUR gets CE, PE, CA and PA, or
            // only CE and PE for BSE-CUR. On a workspace load the saved TradingType is restored
            // unless it is empty or "~"; otherwise the first entry is chosen, which raises the
            // option handler.
            string l_strExchange = m_TPComboBoxExchange.Text;
            string l_strInstType = m_stFilterCriteria.m_strTradingType;
            if (l_strExchange == "MCX-SX")
            {
                if (f_strInstrumentName == "FUTCUR")
                {
                    m_TPOptionComboBox.Enabled = false;
                    m_TPOptionComboBox.Items.Clear();
                    m_TPOptionComboBox.Items.Add("ALL");
                    m_TPOptionComboBox.Text = "ALL";
                }
                else if (f_strInstrumentName == "OPTCUR")
                {
                    m_TPOptionComboBox.Enabled = true;
                    m_TPOptionComboBox.Items.Clear();
                    m_TPOptionComboBox.Items.Add("CE");
                    m_TPOptionComboBox.Items.Add("PE");
                    m_TPOptionComboBox.Items.Add("CA");
                    m_TPOptionComboBox.Items.Add("PA");
                }
                // For this exchange, an instrument name other than FUTCUR or OPTCUR leaves the
                // list empty and returns -1.
                if (m_TPOptionComboBox.Items.Count <= 0)
                {
                    return -1;
                }
            }
            else if (l_strExchange == "NSE-CUR")
            {
                if (f_strInstrumentName == "FUTCUR")
                {
                    m_TPOptionComboBox.Enabled = false;
                    m_TPOptionComboBox.Items.Clear();
                    m_TPOptionComboBox.Items.Add("ALL");
                    m_TPOptionComboBox.Text = "ALL";
                }
                else if (f_strInstrumentName == "OPTCUR")
                {
                    m_TPOptionComboBox.Enabled = true;
                    m_TPOptionComboBox.Items.Clear();
                    m_TPOptionComboBox.Items.Add("CE");
                    m_TPOptionComboBox.Items.Add("PE");
                    m_TPOptionComboBox.Items.Add("CA");
                    m_TPOptionComboBox.Items.Add("PA");
                }
                if (m_TPOptionComboBox.Items.Count <= 0)
                {
                    return -1;
                }
            } 
            else if (l_strExchange == "BSE-CUR")
            {
                if (f_strInstrumentName == "FUTCUR")
                {
                    m_TPOptionComboBox.Enabled = false;
                    m_TPOptionComboBox.Items.Clear();
                    m_TPOptionComboBox.Items.Add("ALL");
                    m_TPOptionComboBox.Text = "ALL";
                }
                else if (f_strInstrumentName == "OPTCUR")
                {
                    m_TPOptionComboBox.Enabled = true;
                    m_TPOptionComboBox.Items.Clear();
                    m_TPOptionComboBox.Items.Add("CE");
                    m_TPOptionComboBox.Items.Add("PE");
                }
                // After the first reply, BSE-CUR reloads the currency pairs for the newly chosen
                // instrument with a synchronous request that reuses m_stRequestStructure, then
                // applies the same pair-choice rule as FormAndProcessRequest.
                if (!m_bIsFirstTime)
                {
                    m_TPComboBoxCurrencyPair.DataSource = null;
                    if (m_TPComboBoxCurrencyPair.Items.Count == 0)
                    {
                        int l_nSegmentId = 0;
                        int l_nInstrumentType = 0;
                        int l_nInstrumentId = 0;
                        string l_strFilterCriteriaCurrency = "";
                        string l_strInstrumentType = "";
                        string l_strInstrumentName = "";

                        if (m_TPInstrumentNameComboBox.Items.Count != 0)
                        {
                            l_strInstrumentName = m_TPInstrumentNameComboBox.Text;
                            l_nSegmentId = (int)ENUM_EXCHANGE.ENUM_BSEC;
                            CCommonFunctions.GetStringForInstrument(l_nSegmentId, (int)ENUM_INSTRUMENT_CATEGORY.ENUM_INSTRUMENT_USER_INTERFACE, ref l_strInstrumentType);
                            l_nInstrumentType = CUIFunctions.GetInstrumentTypeForString(l_nSegmentId, l_strInstrumentType);
                            l_nInstrumentId = CUIFunctions.GetInstrumentIdFromString(l_nSegmentId, l_strInstrumentName);
                        }

                        m_stRequestStructure = new tagInfoFeedRequestStructure();
                        m_stRequestStructure.l_btUserId = null;
                        m_stRequestStructure.l_btUserKey = null;
                        m_stRequestStructure.l_nMsgCode = System.Convert.ToInt16(WebServiceConstant.MsgCode.TERMINAL_FOREX_FUTURES_REPORT);
                        m_stRequestStructure.l_nSegmentId = l_nSegmentId;
                        m_stRequestStructure.l_nInstrumentType = l_nInstrumentType;

                        l_strFilterCriteriaCurrency = '|' + System.Convert.ToString((int)ENUM_FIELD_TYPES.FID_NINSTRUMENTID) + "=" + this.FTCode.ToString() + '|' + '|' + System.Convert.ToString((int)ENUM_FIELD_TYPES.FID_NREPORTTYPE) + "=" + ((int)ENUM_FOREX_REPORT.ENUM_REPORT_CURRENCYPAIR).ToString() + '|' + '|' + System.Convert.ToString((int)ENUM_FIELD_TYPES.FID_NIN_UNDERLYING_SEGMENTID) + "=" + (l_nInstrumentId).ToString() + '|';
                        m_stRequestStructure.l_btFilterCriteria = System.Text.Encoding.ASCII.GetBytes(l_strFilterCriteriaCurrency);
                        System.Data.DataSet l_objDataSetForCurrency = new System.Data.DataSet();
                        this.RaiseBaseEvent(this, m_stRequestStructure, ref l_objDataSetForCurrency);
                        FillCurrencyPairCombo(l_objDataSetForCurrency);
                        if (this.FTCode == 0)
                        {
                            if (m_stFilterCriteria.m_nFTCode == 0)
                            {
                                m_stFilterCriteria.m_nFTCode = 6069;
                                m_TPComboBoxCurrencyPair.SelectedValue = 6069;
                            }
                            else
                            {
                                m_TPComboBoxCurrencyPair.SelectedValue = System.Convert.ToInt32(m_stFilterCriteria.m_nFTCode);
                            }
                        }
                        else
                        {
                            m_stFilterCriteria.m_nFTCode = this.FTCode;
                            m_TPComboBoxCurrencyPair.SelectedValue = this.FTCode;
                        }
                    }

                }
                
                // Records the current option and instrument text for BindGridView.
                m_strOptionType = m_TPOptionComboBox.Text;
                m_strInstName = m_TPInstrumentNameComboBox.Text; 
            }
            if (this.CheckWorkSpaceLoad == true)
            {
                if (this.TradingType != "" && this.TradingType != "~")
                {
                    m_TPOptionComboBox.Text = TradingType;
                }
                else
                {
                    m_TPOptionComboBox.SelectedIndex = 0;
                }
            }
            else
            {
                m_TPOptionComboBox.SelectedIndex = 0;
            }
			
			return 0;
		}
        private void m_TPInstrumentNameComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                string l_strInstrumentNameWork = m_TPInstrumentNameComboBox.Text;
                m_strInstName = m_TPInstrumentNameComboBox.Text;

                if (m_TPInstrumentNameComboBox.Items.Count <= 0)
                {
                    return;
                }
                // BSE-CUR with OPTCUR clears the chosen pair, so the pair reload in
                // FillOptionTypeComboBox falls back to the stored or default pair.
                if (m_TPComboBoxExchange.Items.Count != 0 && m_TPComboBoxExchange.Text == "BSE-CUR" && m_TPInstrumentNameComboBox.Text == "OPTCUR")
                {
                    FTCode = 0;
                    m_stFilterCriteria.m_nFTCode = 0;
                }
                FillOptionTypeComboBox(l_strInstrumentNameWork);
            }
            catch (System.Exception f_objException)
            {
                CErrorLog.WriteLog("CFrmFOREXFutureReport", "m_TPIndexComboBox_SelectedIndexChanged()", f_objException.Message, (short)(ENUM_LOG_LEVEL.INFO));
            }
        }
        private void m_TPOptionComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                
                if (m_TPOptionComboBox.Items.Count <= 0)
                {
                    return;
                }
                // Only during the first load does an option change send a request; after that the
                // Apply button does.
                if (m_bIsFirstTime == true)
                {
                    m_strExchange = m_TPComboBoxExchange.Text;
                    m_strInstName = m_TPInstrumentNameComboBox.Text;
                    m_strOptionType = m_TPOptionComboBox.Text;
                    FormAndProcessRequest();
                }
                m_strOptionType = m_TPOptionComboBox.Text;
            }
            catch (System.Exception f_objException)
            {
                CErrorLog.WriteLog("CFrmFOREXFutureReport", "m_TPGroupComboBox_SelectedIndexChanged()", f_objException.Message, (short)(ENUM_LOG_LEVEL.INFO));
            }
        }
        private void BindGridView()
        {
            try
            {
                // Works on a copy so that the row filter applies to a DataView of copied table 0.
                // FUTCUR keeps rows whose sOptionName is 'XX'. OPTCUR keeps the chosen option
                // type, with single quotes doubled for the filter syntax. A pair text other than
                // empty or "ALL" adds an nFTCode clause.
                if (m_objDataSet != null && m_objDataSet.Tables.Count != 0)
                {
                    DataSet l_objSet = new DataSet();
                    l_objSet = m_objDataSet.Copy();
                    DataView l_objView = l_objSet.Tables[0].DefaultView;
                    string l_strSQLQuery = "";

                        if (m_strInstName == "FUTCUR" || m_strInstName == "FUTCUR" || m_strInstName == "FUTCUR")
                        {
                            l_strSQLQuery += "sOptionName = 'XX' AND ";
                               
                        }
                        else if(m_strInstName == "OPTCUR" || m_strInstName == "OPTCUR" || m_strInstName == "OPTCUR")
                          {								
                              l_strSQLQuery = l_strSQLQuery + "sOptionName='" + m_strOptionType.Replace("'", "''") + "' AND ";
                          }

                    if (m_strCurrencyPair != "" && m_strCurrencyPair != "ALL")
                    {
                        l_strSQLQuery = l_strSQLQuery + "nFTCode=" + m_nFTCode + " AND ";
                    }
                    if (l_strSQLQuery != "")
                    {
                        // Removes the trailing " AND " (five characters). For example, OPTCUR, CE
                        // and FT code 5 build "sOptionName='CE' AND nFTCode=5 AND ", which becomes
                        // "sOptionName='CE' AND nFTCode=5".
                        l_strSQLQuery = l_strSQLQuery.Substring(0, l_strSQLQuery.Length - 5);
                    }

                    // The filter is applied only when copied table 0 has an sOptionName column;
                    // otherwise every row is kept.
                    if (l_objSet.Tables[0].Columns.Contains("sOptionName"))
                    {
                        l_objView.RowFilter = l_strSQLQuery;
                    }
                    // Removing table 0 and appending the filtered rows moves every table down one
                    // place. With four tables, the old tables 1, 2 and 3 become 0, 1 and 2, and
                    // the filtered report becomes table 3, which the callback binds to the grid.
                    m_objDataSet.Tables.RemoveAt(0);
                    m_objDataSet.Tables.Add(l_objView.ToTable());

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
            catch (System.Exception f_objeException)
            {
                CErrorLog.WriteLog("CFrmFOREXFutureReport", "BindGridView()", f_objeException.Message, (short)(ENUM_LOG_LEVEL.INFO));
            }
        }
        #endregion
    }
	
}
