/*
 * Shows a paged grid of the latest NAV rows for insurance plans, filtered by company, plan and
 * fund option chosen in three cascading combo boxes. On load, SetAttributes reads the column and
 * visual profiles and loads master data through CUIFunctions. It then fills the company combo,
 * which cascades into the plan and fund option lists, and calls FormAndProcessRequest if all three
 * show text. That method stores a request with a pipe-delimited filter in m_stRequestStructure and
 * starts the base form's async process. ProcessFunctionAsync fills m_objDataSet under a lock, and
 * CallBackOnMainThread binds it and updates the page counter and total page count.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Text;
using System.Xml.XPath;
using System.Xml.Serialization;
using System.Windows.Forms;
using System.Drawing.Printing;

using TickerPlant_UI;
using TickerPlant_Common;
using FennoRel;

#endregion

namespace TordaVia
{
    public partial class CFrmInsuranceLatestNAVReport : frmUIBaseAsync
     {
        #region Private Member Variables

        /// <summary>
        /// Company FTCode that FillCompanyComboBox selects right after binding the company list.
        /// </summary>
        private const int DEFAULT_INSURANCE_COMPANY_FTCODE = 6598;

        private const string TERMINAL_COMBOBOX_SELECT_ALL = "All";
        private const string TERMINAL_SELECT_STRING = "--Select--";
        private const string TERMINAL_COMPANY_SELECTION_MESSAGE = "Please select Insurance Company";
        private const string TERMINAL_PLAN_SELECTION_MESSAGE = "Please select Plan";
        /// <summary>
        /// Shown by CallBackOnMainThread when the first table of the response has no rows.
        /// </summary>
        private const string TERMINAL_DATASET_NULL_STRING = "Data not available for selected criteria";

        private System.Windows.Forms.Panel m_PanelLabel;
        private System.Windows.Forms.TextBox m_TxtBoxLabel;
        private System.Windows.Forms.Panel m_PanelBody;
        private System.Windows.Forms.Panel m_PanelGridView;
        private System.Windows.Forms.DataGridView m_dgvGridView;
        private System.Windows.Forms.Panel m_panelFooter;
        private System.Windows.Forms.GroupBox groupBox2;
        private CTickerPlantButton m_BtnLastPosition;
        private System.Windows.Forms.TextBox m_TxtBoxCounter;
        private CTickerPlantButton m_BtnFirstPosition;
        private CTickerPlantButton m_BtnPrevious;
        private CTickerPlantButton m_BtnNext;
        private System.Windows.Forms.Panel m_PanelHeader;
        private System.Windows.Forms.Button m_btnApply;
        private System.Windows.Forms.Label m_labelPlan;
        private System.Windows.Forms.Label m_labelCompanyName;
        private System.Windows.Forms.Button m_btnZoomOut;
        private System.Windows.Forms.Button m_btnZoomIn;
        private System.Windows.Forms.ContextMenuStrip m_ContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemPrint;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemPrintPreview;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemSelectField;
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
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemExportExcel;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemWindowOption;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemMaximize;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemRestore;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemMinimize;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemClose;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemManageObject;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemCopyObject;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemCutObject;
        private CTickerPlantComboBox m_TPComboBoxCompany;
        private CTickerPlantComboBox m_TPComboBoxPlan;
        private CTickerPlantComboBox m_TPComboBoxFundOption;
        private System.Windows.Forms.Label m_labelFund;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemChart;
        /// <summary>
        /// Built by FormAndProcessRequest and read back by ProcessFunctionAsync; this field, not a
        /// method parameter, carries the request to the async step.
        /// </summary>
        private tagInfoFeedRequestStructure m_stRequestStructure;
        private CFrmUISelectFields m_objFrmUISelectFields;

        private IContainer components = null;

        /// <summary>
        /// Source name passed to CErrorLog.WriteLog by the handlers in this form.
        /// </summary>
        public string m_strFormName = "CFrmInsuranceLatestNAVReport";
     
        /// <summary>
        /// Last font size used by the zoom buttons, rounded to a whole number.
        /// </summary>
        private int m_nCurrentFont = 0;

        /// <summary>
        /// Last update time text built by CallBackOnMainThread; reset to empty at the start of each
        /// callback.
        /// </summary>
        private string m_strLastUpdateTime = "";
        /// <summary>
        /// Cleared by the chart-opening double-click and by the Chart menu item so the next grid
        /// mouse-up skips BringToFront; m_dgvGridView_MouseUp sets it back to true each time.
        /// </summary>
        private bool m_bGridViewBringToFront = true;

        private string m_strSelectedCompanyText = "";
        private int m_nSelectedCompanyFTCode = 0;

        /// <summary>
        /// 1-based page number sent in each request; Apply and the Enter keys reset it to 1, and
        /// the pager buttons move it within 1 to m_nTotalPageCount.
        /// </summary>
        private int m_nPageNumber = 1;
        /// <summary>
        /// Page count reported by the last response; it stays 0 until a response arrives, which
        /// keeps the Next and Last buttons inert.
        /// </summary>
        private int m_nTotalPageCount = 0;

        /// <summary>
        /// Response data: table 0 holds the report rows bound to the grid, and tables at
        /// TCPConstants indexes carry the last update time and paging counters. The same object is
        /// the lock shared by ProcessFunctionAsync and CallBackOnMainThread.
        /// </summary>
        private DataSet m_objDataSet = new DataSet();
        /// <summary>
        /// Scrip master whose first table links company FTCode to PlanCode and FundOptionCode; the
        /// plan and fund option fillers filter it.
        /// </summary>
        private DataSet m_objDataSetInsuranceScripMaster = new DataSet();
        /// <summary>
        /// Insurer master whose first table supplies CompanyName and FTCode for the company combo.
        /// </summary>
        private DataSet m_objDataSetInsurerMaster=new DataSet();
        /// <summary>
        /// Plan code, as a string, to plan name; a code found in the scrip master but missing here
        /// is left out of the plan list.
        /// </summary>
        private Hashtable m_objHashTableInsurancePlanMaster = new Hashtable();
        /// <summary>
        /// Fund option code to name, used in the same way for the fund option list.
        /// </summary>
        private Hashtable m_objHashTableInsuranceFundOptionMaster = new Hashtable();

        /// <summary>
        /// Message type and view name, passed unchanged to fireApplychartevent whenever a chart is
        /// opened from this grid.
        /// </summary>
        private int m_nMsgType = 1;
        private string m_strViewType = "CompactChart";

        /// <summary>
        /// Combo texts captured when a request is formed, so that print, preview and export
        /// headings describe the data on screen rather than any later, unapplied combo selection.
        /// </summary>
        private string m_strCompanyName = "";
        private string m_strPlanName = "";
        private string m_strFundOptionName = "";

        /// <summary>
        /// Font size for the NAV column in CellPainting; 0 means take it from the grid font on the
        /// next paint. Zoom and new visual settings overwrite it.
        /// </summary>
        private float m_nFontSizePainting = 0;
        private string m_strFontNamePainting = "Tahoma";

        /// <summary>
        /// Set on each right mouse down in the grid: false when the click missed a data cell, which
        /// disables the Chart item when the menu opens.
        /// </summary>
        private bool m_bIsChartToolStripEnable = true;

        #endregion

        #region Constructor

        /// <summary>
        /// After designer setup, applies the base form's size and grid defaults and records the
        /// grid's starting Y position and the window size in base-class fields.
        /// </summary>
        public CFrmInsuranceLatestNAVReport()
        {
            InitializeComponent();

            this.Size = new Size(m_nWidth, m_nHeight);

            SetGridProperties(m_dgvGridView, false);
            SetUIChartAndMarketWatchProperties(true, false, false, false);
            m_nGridViewStartYLocation = this.m_dgvGridView.Location.Y;
            m_objWindowTitleSize = Size;
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Releases the designer container, which owns the context menu, before base disposal.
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
        /// Designer layout: the label strip docks on top, and the body fills the rest with the
        /// filter header on top, the pager footer at the bottom and the grid between them.
        /// KeyPreview lets the form's KeyDown see Escape and the zoom shortcuts before child
        /// controls do. The Window Option and Manage Object menu items start hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CFrmInsuranceLatestNAVReport));
            this.m_PanelLabel = new System.Windows.Forms.Panel();
            this.m_TxtBoxLabel = new System.Windows.Forms.TextBox();
            this.m_PanelBody = new System.Windows.Forms.Panel();
            this.m_PanelGridView = new System.Windows.Forms.Panel();
            this.m_dgvGridView = new System.Windows.Forms.DataGridView();
            this.m_panelFooter = new System.Windows.Forms.Panel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.m_BtnLastPosition = new CTickerPlantButton();
            this.m_TxtBoxCounter = new System.Windows.Forms.TextBox();
            this.m_BtnFirstPosition = new CTickerPlantButton();
            this.m_BtnPrevious = new CTickerPlantButton();
            this.m_BtnNext = new CTickerPlantButton();
            this.m_PanelHeader = new System.Windows.Forms.Panel();
            this.m_TPComboBoxFundOption = new CTickerPlantComboBox();
            this.m_labelFund = new System.Windows.Forms.Label();
            this.m_TPComboBoxPlan = new CTickerPlantComboBox();
            this.m_TPComboBoxCompany = new CTickerPlantComboBox();
            this.m_btnApply = new System.Windows.Forms.Button();
            this.m_labelPlan = new System.Windows.Forms.Label();
            this.m_labelCompanyName = new System.Windows.Forms.Label();
            this.m_btnZoomOut = new System.Windows.Forms.Button();
            this.m_btnZoomIn = new System.Windows.Forms.Button();
            this.m_ContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.m_ToolStripMenuItemPrint = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemPrintPreview = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemSelectField = new System.Windows.Forms.ToolStripMenuItem();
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
            this.m_ToolStripMenuItemWindowOption = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemMaximize = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemRestore = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemMinimize = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemClose = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemManageObject = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemCopyObject = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemCutObject = new System.Windows.Forms.ToolStripMenuItem();
            this.m_PanelLabel.SuspendLayout();
            this.m_PanelBody.SuspendLayout();
            this.m_PanelGridView.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridView)).BeginInit();
            this.m_panelFooter.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.m_PanelHeader.SuspendLayout();
            this.m_ContextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_PanelLabel
            // 
            this.m_PanelLabel.Controls.Add(this.m_TxtBoxLabel);
            this.m_PanelLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_PanelLabel.Location = new System.Drawing.Point(0, 0);
            this.m_PanelLabel.Name = "m_PanelLabel";
            this.m_PanelLabel.Size = new System.Drawing.Size(988, 23);
            this.m_PanelLabel.TabIndex = 13;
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
            this.m_TxtBoxLabel.Size = new System.Drawing.Size(988, 27);
            this.m_TxtBoxLabel.TabIndex = 0;
            this.m_TxtBoxLabel.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.m_TxtBoxLabel.LostFocus += new System.EventHandler(this.m_TxtBoxLabel_LostFocus);
            this.m_TxtBoxLabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_TxtBoxLabel_MouseDown);
            this.m_TxtBoxLabel.TextChanged += new System.EventHandler(this.m_TxtBoxLabel_TextChanged);
            this.m_TxtBoxLabel.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_TxtBoxLabel_KeyDown);
            // 
            // m_PanelBody
            // 
            this.m_PanelBody.Controls.Add(this.m_PanelGridView);
            this.m_PanelBody.Controls.Add(this.m_panelFooter);
            this.m_PanelBody.Controls.Add(this.m_PanelHeader);
            this.m_PanelBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_PanelBody.Location = new System.Drawing.Point(0, 23);
            this.m_PanelBody.Name = "m_PanelBody";
            this.m_PanelBody.Size = new System.Drawing.Size(988, 243);
            this.m_PanelBody.TabIndex = 14;
            // 
            // m_PanelGridView
            // 
            this.m_PanelGridView.Controls.Add(this.m_dgvGridView);
            this.m_PanelGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_PanelGridView.Location = new System.Drawing.Point(0, 36);
            this.m_PanelGridView.Name = "m_PanelGridView";
            this.m_PanelGridView.Size = new System.Drawing.Size(988, 167);
            this.m_PanelGridView.TabIndex = 14;
            // 
            // m_dgvGridView
            // 
            this.m_dgvGridView.AllowDrop = true;
            this.m_dgvGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dgvGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dgvGridView.EnableHeadersVisualStyles = false;
            this.m_dgvGridView.Location = new System.Drawing.Point(0, 0);
            this.m_dgvGridView.Name = "m_dgvGridView";
            this.m_dgvGridView.Size = new System.Drawing.Size(988, 167);
            this.m_dgvGridView.TabIndex = 0;
            this.m_dgvGridView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_dgvGridView_MouseDown);
            this.m_dgvGridView.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_dgvGridView_CellDoubleClick);
            this.m_dgvGridView.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.m_dgvGridView_CellPainting);
            this.m_dgvGridView.ColumnDisplayIndexChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.m_dgvGridView_ColumnDisplayIndexChanged);
            this.m_dgvGridView.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_dgvGridView_MouseUp);
            this.m_dgvGridView.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.m_dgvGridView_ColumnWidthChanged);
            // 
            // m_panelFooter
            // 
            this.m_panelFooter.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.m_panelFooter.Controls.Add(this.groupBox2);
            this.m_panelFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.m_panelFooter.Location = new System.Drawing.Point(0, 203);
            this.m_panelFooter.Name = "m_panelFooter";
            this.m_panelFooter.Size = new System.Drawing.Size(988, 40);
            this.m_panelFooter.TabIndex = 13;
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.m_BtnLastPosition);
            this.groupBox2.Controls.Add(this.m_TxtBoxCounter);
            this.groupBox2.Controls.Add(this.m_BtnFirstPosition);
            this.groupBox2.Controls.Add(this.m_BtnPrevious);
            this.groupBox2.Controls.Add(this.m_BtnNext);
            this.groupBox2.Location = new System.Drawing.Point(763, -3);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(220, 39);
            this.groupBox2.TabIndex = 81;
            this.groupBox2.TabStop = false;
            // 
            // m_BtnLastPosition
            // 
            this.m_BtnLastPosition.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_BtnLastPosition.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_BtnLastPosition.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.m_BtnLastPosition.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_BtnLastPosition.Image = global::TordaVia.Properties.Resources.buttonlast;
            this.m_BtnLastPosition.Location = new System.Drawing.Point(195, 13);
            this.m_BtnLastPosition.Name = "m_BtnLastPosition";
            this.m_BtnLastPosition.Size = new System.Drawing.Size(20, 21);
            this.m_BtnLastPosition.TabIndex = 10;
            this.m_BtnLastPosition.UseVisualStyleBackColor = true;
            this.m_BtnLastPosition.Click += new System.EventHandler(this.m_BtnLastPosition_Click);
            // 
            // m_TxtBoxCounter
            // 
            this.m_TxtBoxCounter.BackColor = System.Drawing.Color.White;
            this.m_TxtBoxCounter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TxtBoxCounter.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.m_TxtBoxCounter.Location = new System.Drawing.Point(46, 13);
            this.m_TxtBoxCounter.Name = "m_TxtBoxCounter";
            this.m_TxtBoxCounter.ReadOnly = true;
            this.m_TxtBoxCounter.Size = new System.Drawing.Size(129, 20);
            this.m_TxtBoxCounter.TabIndex = 6;
            this.m_TxtBoxCounter.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // m_BtnFirstPosition
            // 
            this.m_BtnFirstPosition.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_BtnFirstPosition.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_BtnFirstPosition.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.m_BtnFirstPosition.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_BtnFirstPosition.Image = global::TordaVia.Properties.Resources.buttonfirst;
            this.m_BtnFirstPosition.Location = new System.Drawing.Point(6, 13);
            this.m_BtnFirstPosition.Name = "m_BtnFirstPosition";
            this.m_BtnFirstPosition.Size = new System.Drawing.Size(20, 21);
            this.m_BtnFirstPosition.TabIndex = 7;
            this.m_BtnFirstPosition.UseVisualStyleBackColor = true;
            this.m_BtnFirstPosition.Click += new System.EventHandler(this.m_BtnFirstPosition_Click);
            // 
            // m_BtnPrevious
            // 
            this.m_BtnPrevious.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_BtnPrevious.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_BtnPrevious.FlatAppearance.BorderColor = System.Drawing.Color.Maroon;
            this.m_BtnPrevious.FlatAppearance.BorderSize = 2;
            this.m_BtnPrevious.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.m_BtnPrevious.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_BtnPrevious.Image = global::TordaVia.Properties.Resources.buttonprevious;
            this.m_BtnPrevious.Location = new System.Drawing.Point(26, 13);
            this.m_BtnPrevious.Name = "m_BtnPrevious";
            this.m_BtnPrevious.Size = new System.Drawing.Size(20, 21);
            this.m_BtnPrevious.TabIndex = 8;
            this.m_BtnPrevious.UseVisualStyleBackColor = true;
            this.m_BtnPrevious.Click += new System.EventHandler(this.m_BtnPrevious_Click);
            // 
            // m_BtnNext
            // 
            this.m_BtnNext.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_BtnNext.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_BtnNext.FlatAppearance.BorderColor = System.Drawing.Color.Maroon;
            this.m_BtnNext.FlatAppearance.BorderSize = 2;
            this.m_BtnNext.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.m_BtnNext.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_BtnNext.Image = global::TordaVia.Properties.Resources.buttonnext;
            this.m_BtnNext.Location = new System.Drawing.Point(175, 13);
            this.m_BtnNext.Name = "m_BtnNext";
            this.m_BtnNext.Size = new System.Drawing.Size(20, 21);
            this.m_BtnNext.TabIndex = 9;
            this.m_BtnNext.UseVisualStyleBackColor = true;
            this.m_BtnNext.Click += new System.EventHandler(this.m_BtnNext_Click);
            // 
            // m_PanelHeader
            // 
            this.m_PanelHeader.BackColor = System.Drawing.SystemColors.Control;
            this.m_PanelHeader.Controls.Add(this.m_TPComboBoxFundOption);
            this.m_PanelHeader.Controls.Add(this.m_labelFund);
            this.m_PanelHeader.Controls.Add(this.m_TPComboBoxPlan);
            this.m_PanelHeader.Controls.Add(this.m_TPComboBoxCompany);
            this.m_PanelHeader.Controls.Add(this.m_btnApply);
            this.m_PanelHeader.Controls.Add(this.m_labelPlan);
            this.m_PanelHeader.Controls.Add(this.m_labelCompanyName);
            this.m_PanelHeader.Controls.Add(this.m_btnZoomOut);
            this.m_PanelHeader.Controls.Add(this.m_btnZoomIn);
            this.m_PanelHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_PanelHeader.Location = new System.Drawing.Point(0, 0);
            this.m_PanelHeader.Name = "m_PanelHeader";
            this.m_PanelHeader.Size = new System.Drawing.Size(988, 36);
            this.m_PanelHeader.TabIndex = 9;
            this.m_PanelHeader.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_PanelHeader_MouseUp);
            // 
            // m_TPComboBoxFundOption
            // 
            this.m_TPComboBoxFundOption.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_TPComboBoxFundOption.DropDownWidth = 300;
            this.m_TPComboBoxFundOption.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPComboBoxFundOption.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_TPComboBoxFundOption.FormattingEnabled = true;
            this.m_TPComboBoxFundOption.Location = new System.Drawing.Point(669, 7);
            this.m_TPComboBoxFundOption.Name = "m_TPComboBoxFundOption";
            this.m_TPComboBoxFundOption.Size = new System.Drawing.Size(115, 21);
            this.m_TPComboBoxFundOption.TabIndex = 98;
            this.m_TPComboBoxFundOption.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_TPComboBoxFundOption_KeyDown);
            // 
            // m_labelFund
            // 
            this.m_labelFund.AutoSize = true;
            this.m_labelFund.Location = new System.Drawing.Point(598, 11);
            this.m_labelFund.Name = "m_labelFund";
            this.m_labelFund.Size = new System.Drawing.Size(71, 13);
            this.m_labelFund.TabIndex = 97;
            this.m_labelFund.Text = "Fund Option :";
            // 
            // m_TPComboBoxPlan
            // 
            this.m_TPComboBoxPlan.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_TPComboBoxPlan.DropDownWidth = 300;
            this.m_TPComboBoxPlan.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPComboBoxPlan.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_TPComboBoxPlan.FormattingEnabled = true;
            this.m_TPComboBoxPlan.Location = new System.Drawing.Point(479, 8);
            this.m_TPComboBoxPlan.Name = "m_TPComboBoxPlan";
            this.m_TPComboBoxPlan.Size = new System.Drawing.Size(115, 21);
            this.m_TPComboBoxPlan.TabIndex = 83;
            this.m_TPComboBoxPlan.SelectedIndexChanged += new System.EventHandler(this.m_TPComboBoxPlan_SelectedIndexChanged);
            this.m_TPComboBoxPlan.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_TPComboBoxPlan_KeyDown);
            // 
            // m_TPComboBoxCompany
            // 
            this.m_TPComboBoxCompany.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_TPComboBoxCompany.DropDownWidth = 360;
            this.m_TPComboBoxCompany.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPComboBoxCompany.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_TPComboBoxCompany.FormattingEnabled = true;
            this.m_TPComboBoxCompany.Location = new System.Drawing.Point(123, 7);
            this.m_TPComboBoxCompany.Name = "m_TPComboBoxCompany";
            this.m_TPComboBoxCompany.Size = new System.Drawing.Size(316, 21);
            this.m_TPComboBoxCompany.TabIndex = 82;
            this.m_TPComboBoxCompany.SelectedIndexChanged += new System.EventHandler(this.m_TPComboBoxCompany_SelectedIndexChanged);
            this.m_TPComboBoxCompany.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_TPComboBoxCompany_KeyDown);
            // 
            // m_btnApply
            // 
            this.m_btnApply.Location = new System.Drawing.Point(789, 6);
            this.m_btnApply.Name = "m_btnApply";
            this.m_btnApply.Size = new System.Drawing.Size(56, 23);
            this.m_btnApply.TabIndex = 32;
            this.m_btnApply.Text = "Apply";
            this.m_btnApply.UseVisualStyleBackColor = true;
            this.m_btnApply.Click += new System.EventHandler(this.m_btnApply_Click);
            // 
            // m_labelPlan
            // 
            this.m_labelPlan.AutoSize = true;
            this.m_labelPlan.Location = new System.Drawing.Point(445, 11);
            this.m_labelPlan.Name = "m_labelPlan";
            this.m_labelPlan.Size = new System.Drawing.Size(34, 13);
            this.m_labelPlan.TabIndex = 34;
            this.m_labelPlan.Text = "Plan :";
            // 
            // m_labelCompanyName
            // 
            this.m_labelCompanyName.AutoSize = true;
            this.m_labelCompanyName.Location = new System.Drawing.Point(66, 11);
            this.m_labelCompanyName.Name = "m_labelCompanyName";
            this.m_labelCompanyName.Size = new System.Drawing.Size(57, 13);
            this.m_labelCompanyName.TabIndex = 33;
            this.m_labelCompanyName.Text = "Company :";
            // 
            // m_btnZoomOut
            // 
            this.m_btnZoomOut.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_btnZoomOut.Location = new System.Drawing.Point(33, 6);
            this.m_btnZoomOut.Name = "m_btnZoomOut";
            this.m_btnZoomOut.Size = new System.Drawing.Size(30, 23);
            this.m_btnZoomOut.TabIndex = 17;
            this.m_btnZoomOut.Text = "A-";
            this.m_btnZoomOut.UseVisualStyleBackColor = true;
            this.m_btnZoomOut.Click += new System.EventHandler(this.m_btnZoomOut_Click);
            // 
            // m_btnZoomIn
            // 
            this.m_btnZoomIn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_btnZoomIn.Location = new System.Drawing.Point(4, 6);
            this.m_btnZoomIn.Name = "m_btnZoomIn";
            this.m_btnZoomIn.Size = new System.Drawing.Size(30, 23);
            this.m_btnZoomIn.TabIndex = 16;
            this.m_btnZoomIn.Text = "A+";
            this.m_btnZoomIn.UseVisualStyleBackColor = true;
            this.m_btnZoomIn.Click += new System.EventHandler(this.m_btnZoomIn_Click);
            // 
            // m_ContextMenuStrip
            // 
            this.m_ContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemPrint,
            this.m_ToolStripMenuItemPrintPreview,
            this.m_ToolStripMenuItemSelectField,
            this.m_ToolStripMenuItemScrollBars,
            this.m_ToolStripMenuItemVisualSettings,
            this.m_ToolStripMenuItemShowHide,
            this.m_ToolStripMenuItemExportExcel,
            this.m_ToolStripMenuItemChart,
            this.m_ToolStripMenuItemWindowOption,
            this.m_ToolStripMenuItemManageObject});
            this.m_ContextMenuStrip.Name = "m_ContextMenuStrip";
            this.m_ContextMenuStrip.Size = new System.Drawing.Size(159, 224);
            this.m_ContextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.m_ContextMenuStrip_Opening);
            // 
            // m_ToolStripMenuItemPrint
            // 
            this.m_ToolStripMenuItemPrint.Name = "m_ToolStripMenuItemPrint";
            this.m_ToolStripMenuItemPrint.Size = new System.Drawing.Size(158, 22);
            this.m_ToolStripMenuItemPrint.Text = "Print";
            this.m_ToolStripMenuItemPrint.Click += new System.EventHandler(this.m_ToolStripMenuItemPrint_Click);
            // 
            // m_ToolStripMenuItemPrintPreview
            // 
            this.m_ToolStripMenuItemPrintPreview.Name = "m_ToolStripMenuItemPrintPreview";
            this.m_ToolStripMenuItemPrintPreview.Size = new System.Drawing.Size(158, 22);
            this.m_ToolStripMenuItemPrintPreview.Text = "Print Preview";
            this.m_ToolStripMenuItemPrintPreview.Click += new System.EventHandler(this.m_ToolStripMenuItemPrintPreview_Click);
            // 
            // m_ToolStripMenuItemSelectField
            // 
            this.m_ToolStripMenuItemSelectField.Name = "m_ToolStripMenuItemSelectField";
            this.m_ToolStripMenuItemSelectField.Size = new System.Drawing.Size(158, 22);
            this.m_ToolStripMenuItemSelectField.Text = "Select Fields";
            this.m_ToolStripMenuItemSelectField.Click += new System.EventHandler(this.m_MenuItemSelectFields_Click);
            // 
            // m_ToolStripMenuItemScrollBars
            // 
            this.m_ToolStripMenuItemScrollBars.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemScrollBarNone,
            this.m_ToolStripMenuItemScrollBarHorizontal,
            this.m_ToolStripMenuItemScrollBarVertical,
            this.m_ToolStripMenuItemScrollBarBoth});
            this.m_ToolStripMenuItemScrollBars.Name = "m_ToolStripMenuItemScrollBars";
            this.m_ToolStripMenuItemScrollBars.Size = new System.Drawing.Size(158, 22);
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
            this.m_ToolStripMenuItemVisualSettings.Size = new System.Drawing.Size(158, 22);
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
            this.m_ToolStripMenuItemShowHide.Size = new System.Drawing.Size(158, 22);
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
            this.m_ToolStripMenuItemExportExcel.Size = new System.Drawing.Size(158, 22);
            this.m_ToolStripMenuItemExportExcel.Text = "Export Excel";
            this.m_ToolStripMenuItemExportExcel.Click += new System.EventHandler(this.exportToExcelToolStripMenuItem_Click);
            // 
            // m_ToolStripMenuItemChart
            // 
            this.m_ToolStripMenuItemChart.Name = "m_ToolStripMenuItemChart";
            this.m_ToolStripMenuItemChart.ShortcutKeys = System.Windows.Forms.Keys.F6;
            this.m_ToolStripMenuItemChart.Size = new System.Drawing.Size(158, 22);
            this.m_ToolStripMenuItemChart.Text = "Chart";
            this.m_ToolStripMenuItemChart.Click += new System.EventHandler(this.m_ToolStripMenuItemChart_Click);
            // 
            // m_ToolStripMenuItemWindowOption
            // 
            this.m_ToolStripMenuItemWindowOption.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemMaximize,
            this.m_ToolStripMenuItemRestore,
            this.m_ToolStripMenuItemMinimize,
            this.m_ToolStripMenuItemClose});
            this.m_ToolStripMenuItemWindowOption.Name = "m_ToolStripMenuItemWindowOption";
            this.m_ToolStripMenuItemWindowOption.Size = new System.Drawing.Size(158, 22);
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
            this.m_ToolStripMenuItemManageObject.Size = new System.Drawing.Size(158, 22);
            this.m_ToolStripMenuItemManageObject.Text = "Manage Object";
            this.m_ToolStripMenuItemManageObject.Visible = false;
            // 
            // m_ToolStripMenuItemCopyObject
            // 
            this.m_ToolStripMenuItemCopyObject.Name = "m_ToolStripMenuItemCopyObject";
            this.m_ToolStripMenuItemCopyObject.Size = new System.Drawing.Size(145, 22);
            this.m_ToolStripMenuItemCopyObject.Text = "Copy Object";
            // 
            // m_ToolStripMenuItemCutObject
            // 
            this.m_ToolStripMenuItemCutObject.Name = "m_ToolStripMenuItemCutObject";
            this.m_ToolStripMenuItemCutObject.Size = new System.Drawing.Size(145, 22);
            this.m_ToolStripMenuItemCutObject.Text = "Cut Object";
            // 
            // CFrmInsuranceLatestNAVReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(988, 266);
            this.Controls.Add(this.m_PanelBody);
            this.Controls.Add(this.m_PanelLabel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "CFrmInsuranceLatestNAVReport";
            this.Text = "Insurance-NAV Report";
            this.Load += new System.EventHandler(this.CFrmInsuranceLatestNAVReport_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CFrmInsuranceLatestNAVReport_KeyDown);
            this.m_PanelLabel.ResumeLayout(false);
            this.m_PanelLabel.PerformLayout();
            this.m_PanelBody.ResumeLayout(false);
            this.m_PanelGridView.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridView)).EndInit();
            this.m_panelFooter.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.m_PanelHeader.ResumeLayout(false);
            this.m_PanelHeader.PerformLayout();
            this.m_ContextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        #region Web Request methods

        /// <summary>
        /// Fixed window identifier, the same text as m_strFormName.
        /// </summary>
        public string GetWindowName()
        {
            return "CFrmInsuranceLatestNAVReport";
        }
        /// <summary>
        /// Sets the attributes For Window-
        /// Manages the Manual And Workspace Window Settings
        /// Sets Column Profile-
        /// The Columns That are Selected from the Give Profile Are Added
        /// The Visual Settings Are also set
        /// </summary>
        private void CFrmInsuranceLatestNAVReport_Load(object sender, EventArgs e)
        {
            try
            {
                m_objWindowTitleSize = Size;
                // A workspace load arrives with its settings already applied, so SetAttributes
                // runs only for a manual open; a maximized workspace window instead takes its
                // default size and location as the restore target.
                if (!CheckWorkSpaceLoad)
                {
                    SetAttributes();
                }
                else
                {
                    if (m_bMaximize == true)
                    {
                        m_objRestoreSize = m_objDefaultSize;
                        m_objLocation = m_objDefaultLocation;
                    }
                }
                // Cleared so that later loads take the manual path.
                CheckWorkSpaceLoad = false;
            }
            catch (Exception exception)
            {
                CErrorLog.WriteLog(m_strFormName, "CFrmInsuranceLatestNAVReport_Load()", exception.Message, 3);
            }
        }

        public void SetAttributes()
        {
            this.Tag = "Insurance-NAV Report";

            // The saved column profile is read only when none is set yet; a profile already
            // present marks a workspace window, which the Restore menu item checks later.
            if (null == m_objColumnInfo)
            {
                m_objColumnInfo = new CUIColumnInfo();
                ReadWebUISettings(this.Name, ref m_objColumnInfo);
            } 
            else
            {
                m_bCheckWorkSpaceLoad = true;
            }
            UpdateColumnProfileInGridView(m_objColumnInfo);

            //Set the Context Menu Strip.
            this.ContextMenuStrip = m_ContextMenuStrip;
            m_ToolStripMenuItemHeader.Checked = m_bIsHeaderVisible;
            m_ToolStripMenuItemTitle.Checked = m_bIsTitileVisible;
            m_ToolStripMenuItemFloat.Checked = m_bIsFloatWindow;

            // Workspace visual settings win; otherwise the saved settings for this form are read
            // and also become the workspace copy that label LostFocus and zoom refer to.
            if (null != VisualSettings)
            {
                CVisualSettingStructure l_objVisualSettings = m_objVisualSettingWorkSpace;
                SetVisualSetting(l_objVisualSettings);
            }
            else
            {
                m_objVisualSetting = new CVisualSettingStructure();
                ReadWebVisualSettings(this.Name, ref m_objVisualSetting);
                m_objVisualSettingWorkSpace = m_objVisualSetting;
                SetVisualSetting(m_objVisualSetting);
            }
            
            // Master data is loaded before the company combo is bound, because binding it cascades
            // into FillPlanComboBox and FillFundOptionComboBox, which read these sets.
            CUIFunctions.GetInsuranceScripMasterInfo(ref m_objDataSetInsuranceScripMaster);
            CUIFunctions.GetInsurerMasterInfo(ref m_objDataSetInsurerMaster);
            CUIFunctions.GetInsurancePlanMasterInfo(ref m_objHashTableInsurancePlanMaster);
            CUIFunctions.GetInsuranceFundOptionMasterInfo(ref m_objHashTableInsuranceFundOptionMaster);
            // The company combo is bound only when the scrip master has rows; with empty scrip
            // data all three combos stay empty and ValidationCheck stops the first request.
            if (m_objDataSetInsuranceScripMaster != null)
            {
                if (m_objDataSetInsuranceScripMaster.Tables.Count > 0)
                {
                    if (m_objDataSetInsuranceScripMaster.Tables[0].Rows.Count > 0)
                    {
                        FillCompanyComboBox(m_objDataSetInsurerMaster);
                    }
                }
            }
            // The first request goes out only when the cascade left text in all three combos.
            if (0 == ValidationCheck())
            {
                FormAndProcessRequest();
            }
            // Reapplies the scroll bar choice stored in the base class and checks the matching
            // menu item.
            SetScrollBars(base.ScrollBars);

            m_TxtBoxLabel.Text = m_strLabel;
            m_ToolStripMenuItemLabel.Checked = m_bIsLabelVisible;
        }

        private void FillCompanyComboBox(DataSet f_objDataSetInsurerMaster)
        {
            try
            {
                if (f_objDataSetInsurerMaster != null)
                {
                    if (f_objDataSetInsurerMaster.Tables.Count > 0)
                    {
                        if (f_objDataSetInsurerMaster.Tables[0].Rows.Count > 0)
                        {
                            DataView l_objDataViewCompanyNameStructure = new DataView(f_objDataSetInsurerMaster.Tables[0]);
                            // Sorted by name so the list is alphabetical, while ValueMember FTCode
                            // supplies the code used in row filters and requests.
                            l_objDataViewCompanyNameStructure.Sort = "[CompanyName] Asc";

                            m_TPComboBoxCompany.DisplayMember = "CompanyName";
                            m_TPComboBoxCompany.ValueMember = "FTCode";
                            // Binding raises the combo's SelectedIndexChanged, which fills the
                            // plan list and, through it, the fund option list; setting
                            // SelectedValue next runs the cascade again for the default company.
                            m_TPComboBoxCompany.DataSource = l_objDataViewCompanyNameStructure;

                            m_TPComboBoxCompany.SelectedValue = DEFAULT_INSURANCE_COMPANY_FTCODE;
                        }
                    }
                }
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog(m_strFormName, "FillCompanyComboBox()", Ex.Message, 3);
            }
        }

        private void m_TPComboBoxCompany_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The old plan binding is dropped before the list for the newly selected company
                // is built.
                m_TPComboBoxPlan.DataSource = null;
                FillPlanComboBox();
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_TPComboBoxCompany_SelectedIndexChanged()", Ex.Message, 3);
            }
        }

        private void FillPlanComboBox()
        {
            try
            {
                DataSet l_objDataSet = new DataSet();
                DataTable l_objDataTablePlanNameStructure = new DataTable();
                l_objDataTablePlanNameStructure.Columns.Add("PlanCode");
                l_objDataTablePlanNameStructure.Columns.Add("PlanName");
                ArrayList l_objAddedPlanCodeList = new ArrayList();
                // With an empty plan master nothing is bound, which leaves the plan combo empty
                // and makes ValidationCheck fail.
                if (m_objHashTableInsurancePlanMaster.Count > 0)
                {
                    DataView l_objDataViewPlanNameStructure = new DataView(m_objDataSetInsuranceScripMaster.Tables[0]);
                    int l_nSelectedCompanyFTCode = Convert.ToInt32(m_TPComboBoxCompany.SelectedValue);
                    // The company code goes into the filter unquoted as a number, e.g. FTCode 6598
                    // gives "[FTCode] = 6598".
                    l_objDataViewPlanNameStructure.RowFilter = "[FTCode] = " + l_nSelectedCompanyFTCode;
                    if (m_objDataSetInsuranceScripMaster.Tables[0].Columns.Contains("PlanCode"))
                    {
                        if (l_objDataViewPlanNameStructure.Count > 0)
                        {
                            for (int l_nRowCount = 0; l_nRowCount < l_objDataViewPlanNameStructure.Count; l_nRowCount++)
                            {
                                string l_strPlanCode = Convert.ToString(l_objDataViewPlanNameStructure[l_nRowCount]["PlanCode"]);
                                // A scrip row adds its plan only if the plan master knows the code
                                // and the code has not been added yet, so a plan repeated over
                                // many scrip rows appears once. Example: rows with codes P1, P2,
                                // P1, where the master knows both codes, give two entries.
                                if (m_objHashTableInsurancePlanMaster.ContainsKey(l_strPlanCode))
                                {
                                    if (!l_objAddedPlanCodeList.Contains(l_strPlanCode))
                                    {                                        
                                        object[] l_objPlanNameStructure = new object[]{l_strPlanCode,m_objHashTableInsurancePlanMaster[l_strPlanCode]};
                                        l_objDataTablePlanNameStructure.Rows.Add(l_objPlanNameStructure);
                                        l_objAddedPlanCodeList.Add(l_strPlanCode);
                                    }
                                } 
                            }
                        }
                    }

                    l_objDataSet.Tables.Add(l_objDataTablePlanNameStructure);
                    if (l_objDataSet.Tables.Count > 0)
                    {
                        // Sorting by name and copying into a new table fixes the sorted order
                        // physically, so the ALL row inserted next stays first instead of being
                        // sorted among the names.
                        DataView v_objDataView = new DataView(l_objDataSet.Tables[0]);
                        v_objDataView.Sort = "[PlanName] Asc";
                        l_objDataSet = new DataSet();
                        l_objDataSet.Tables.Add(v_objDataView.ToTable());

                        DataRow l_objdataRow = l_objDataSet.Tables[0].NewRow();
                        // The columns were added without a type, so they hold strings; the ALL
                        // row's code is stored as the text "-1", which is what SelectedValue
                        // returns and what FormAndProcessRequest sends.
                        l_objdataRow["PlanCode"] = -1;
                        l_objdataRow["PlanName"] = "ALL";
                        l_objDataSet.Tables[0].Rows.InsertAt(l_objdataRow, 0);

                        m_TPComboBoxPlan.DisplayMember = "PlanName";
                        m_TPComboBoxPlan.ValueMember = "PlanCode";
                        // Binding raises the plan combo's SelectedIndexChanged, which refills the
                        // fund option list.
                        m_TPComboBoxPlan.DataSource = l_objDataSet.Tables[0].DefaultView;
                    }
                }
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog(m_strFormName, "FillPlanComboBox()", Ex.Message, 3);
            }
        }

        private void m_TPComboBoxPlan_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                m_TPComboBoxFundOption.DataSource = null;
                // The text is empty while the plan list is unbound or cleared; fund options are
                // loaded only for an actual selection.
                if (m_TPComboBoxPlan.Text != "")
                {
                    FillFundOptionComboBox();
                }
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_TPComboBoxPlan_SelectedIndexChanged()", Ex.Message, 3);
            }
        }

        private void FillFundOptionComboBox()
        {
            try
            {
                DataSet l_objDataSet = new DataSet();
                DataTable l_objDataTableFundOptionNameStructure = new DataTable();
                l_objDataTableFundOptionNameStructure.Columns.Add("FundOptionCode");
                l_objDataTableFundOptionNameStructure.Columns.Add("FundOptionName");
                ArrayList l_objAddedFundOptionCodeList = new ArrayList();
                if (m_objHashTableInsuranceFundOptionMaster.Count > 0)
                {
                    DataView l_objDataViewFundOptionNameStructure = new DataView(m_objDataSetInsuranceScripMaster.Tables[0]);
                    int l_nSelectedCompanyFTCode = Convert.ToInt32(m_TPComboBoxCompany.SelectedValue);
                    string l_strSelectedPlanCode = Convert.ToString(m_TPComboBoxPlan.SelectedValue);
                    // ALL is recognised by its display text and widens the filter to every plan of
                    // the company; otherwise the plan code is added quoted, e.g. "[FTCode] = 6598
                    // AND [PlanCode] = 'P1'".
                    if (m_TPComboBoxPlan.Text == "ALL")
                    {
                        l_objDataViewFundOptionNameStructure.RowFilter = "[FTCode] = " + l_nSelectedCompanyFTCode;
                    }
                    else
                    {
                        l_objDataViewFundOptionNameStructure.RowFilter = "[FTCode] = " + l_nSelectedCompanyFTCode + " AND [PlanCode] = '" + l_strSelectedPlanCode + "'";
                    }
                    
                    if (m_objDataSetInsuranceScripMaster.Tables[0].Columns.Contains("FundOptionCode"))
                    {
                        if (l_objDataViewFundOptionNameStructure.Count > 0)
                        {
                            for (int l_nRowCount = 0; l_nRowCount < l_objDataViewFundOptionNameStructure.Count; l_nRowCount++)
                            {
                                string l_strFundOptionCode = Convert.ToString(l_objDataViewFundOptionNameStructure[l_nRowCount]["FundOptionCode"]);
                                // Same rule as for plans: only codes known to the fund option
                                // master are added, each once.
                                if (m_objHashTableInsuranceFundOptionMaster.ContainsKey(l_strFundOptionCode))
                                {
                                    if (!l_objAddedFundOptionCodeList.Contains(l_strFundOptionCode))
                                    {
                                        object[] l_objPlanNameStructure = new object[] { l_strFundOptionCode, m_objHashTableInsuranceFundOptionMaster[l_strFundOptionCode] };
                                        l_objDataTableFundOptionNameStructure.Rows.Add(l_objPlanNameStructure);
                                        l_objAddedFundOptionCodeList.Add(l_strFundOptionCode);
                                    }
                                }
                            }
                        }
                    }

                    l_objDataSet.Tables.Add(l_objDataTableFundOptionNameStructure);
                    if (l_objDataSet.Tables.Count > 0)
                    {
                        DataView v_objDataView = new DataView(l_objDataSet.Tables[0]);
                        v_objDataView.Sort = "[FundOptionName] Asc";
                        l_objDataSet=new DataSet();
                        l_objDataSet.Tables.Add(v_objDataView.ToTable());

                        // The list starts with the same ALL row, code "-1", as the plan list.
                        DataRow l_objdataRow = l_objDataSet.Tables[0].NewRow();
                        l_objdataRow["FundOptionCode"] = -1;
                        l_objdataRow["FundOptionName"] = "ALL";
                        l_objDataSet.Tables[0].Rows.InsertAt(l_objdataRow,0);

                        m_TPComboBoxFundOption.DisplayMember = "FundOptionName";
                        m_TPComboBoxFundOption.ValueMember = "FundOptionCode";
                        m_TPComboBoxFundOption.DataSource = l_objDataSet.Tables[0].DefaultView;
                    }
                }
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog(m_strFormName, "FillPlanComboBox()", Ex.Message, 3);
            }
        }

        /// <summary>
        /// Sets Blanks in Place of All "0s" in GridView 
        /// </summary>
        private void SetZeroToBlank()
        {      
            // Visits every cell of table 0 and turns any value that converts to decimal zero into
            // DBNull, so the grid shows a blank. Values that cannot convert, such as text or
            // DBNull, throw and are skipped by the catch. Example: "0.00" becomes blank, while
            // "12.5" and "ABC" stay.
            for (int nRowIndex = 0; nRowIndex < m_objDataSet.Tables[0].Rows.Count; nRowIndex++)
            {
                for (int nColumnIndex = 0; nColumnIndex < m_objDataSet.Tables[0].Columns.Count; nColumnIndex++)
                {
                    try
                    {
                        // The NAV column keeps its zeros, so a zero NAV still shows and is not
                        // treated as blank by the chart handlers.
                        if (m_objDataSet.Tables[0].Columns[nColumnIndex].ColumnName != "nCurrentIndexValue")
                        {
                            if (Convert.ToDecimal(m_objDataSet.Tables[0].Rows[nRowIndex][nColumnIndex]) == 0)
                            {
                                m_objDataSet.Tables[0].Rows[nRowIndex][nColumnIndex] = DBNull.Value;
                            }
                        }
                    }
                    catch (Exception Ex)
                    {
                        continue;
                    }
                }
            }
        }

        /// <summary>
        /// Get the column profile from the Structure and set the column in the placed order in the gridview
        /// </summary>     
        private void UpdateColumnProfileInGridView(CUIColumnInfo f_objColumnInfo)
        {
            // Columns are rebuilt from the profile and auto-generation is off, so after binding
            // only the profile's columns appear, in profile order. Each DataPropertyName is the
            // column name, which must match a table column for data to show.
            m_dgvGridView.Columns.Clear();
            m_dgvGridView.AutoGenerateColumns = false;

            // Grid column index equals profile index here, and m_dgvGridView_ColumnWidthChanged
            // relies on this when it writes widths back.
            for (int nCount = 0; nCount < f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; nCount++)
            {
                m_dgvGridView.Columns.Add(Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nCount].m_btName), Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nCount].m_btDisplayName));
                m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nCount].m_btName)].DataPropertyName = Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nCount].m_btName);
                m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nCount].m_btName)].Width = f_objColumnInfo.m_objColumnAttr[nCount].m_nWidth;
                m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nCount].m_btName)].DefaultCellStyle.Alignment = f_objColumnInfo.m_objColumnAttr[nCount].m_Alignment;
                m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nCount].m_btName)].HeaderCell.Style.Alignment = f_objColumnInfo.m_objColumnAttr[nCount].m_Alignment;
                // Sorting stays off, which keeps grid row index equal to table row index for the
                // chart handlers that read m_objDataSet by row.
                m_dgvGridView.Columns[nCount].SortMode = DataGridViewColumnSortMode.NotSortable; //Disables user column sorting
            }
        }

        /// <summary>
        /// Click evnt Handler to select Fileds and update the gridview Accordingly
        /// </summary>
        private void m_MenuItemSelectFields_Click(object sender, System.EventArgs e)
        {
            // Captures the grid's current layout, including reordered and resized columns, so the
            // dialog starts from what is on screen.
            CUIColumnInfo ColumnInfo = new CUIColumnInfo();
            FillColumnProfile(m_dgvGridView, ref ColumnInfo);
            m_objColumnInfo = ColumnInfo;

            CUIColumnInfo DefaultColumnInfo = new CUIColumnInfo();
            ReturnDefaultProfile(ref DefaultColumnInfo, this.Name);
            // The dialog is modal; its apply event calls
            // m_objFrmUISelectFields_m_eventApplySelectFields while it is open, and the dialog is
            // disposed once it closes.
            m_objFrmUISelectFields = new CFrmUISelectFields(DefaultColumnInfo, m_objColumnInfo);
            m_objFrmUISelectFields.m_eventApplySelectFields += new CFrmUISelectFields.m_objApplySelectFields(m_objFrmUISelectFields_m_eventApplySelectFields);
            m_objFrmUISelectFields.TopMost = true;
            m_objFrmUISelectFields.ShowDialog();
            m_objFrmUISelectFields.Dispose();
        }

        /// <summary>
        /// Click Event Handler Save Column/Fields Profile and Save to XML Template using the following method.
        /// </summary>        
        private void m_MenuItemSaveColumnProfile_Click(object sender, System.EventArgs e)
        {
            // Saves the grid's current layout as this form's column profile.
            CUIColumnInfo ColumnInfo = new CUIColumnInfo();
            FillColumnProfile(m_dgvGridView, ref ColumnInfo);
            m_objColumnInfo = ColumnInfo;
            WriteXmlUISettings(this.Name, m_objColumnInfo);
            CTopMostMessageBox.Show("ColumnProfile is Saved Successfully", "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Click Event Handler Update the Gridview with new Column Profile Using the following method.
        /// </summary>      
        private void m_objFrmUISelectFields_m_eventApplySelectFields(CUIColumnInfo f_objColumnInfo)
        {
            // The grid is unbound before its columns are replaced, then rebound to the current
            // data with zeros blanked again.
            m_dgvGridView.DataSource = null;
            m_objColumnInfo = f_objColumnInfo;
            UpdateColumnProfileInGridView(m_objColumnInfo);
            if (m_objDataSet.Tables.Count > 0)
            {
                m_dgvGridView.DataSource = m_objDataSet.Tables[0];
                SetZeroToBlank();
            }
        }

        private void exportToExcelToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // The export heading is the report name, then company, plan and fund option as
            // captured by the last request, joined by " >> ".
            frmUIBase.m_strExportToExcelTitle = m_strFormName;
            l_objExportToExcel_m_objEventGetCSVString(m_objDataSet, m_dgvGridView, this,
                                               "CFrmInsuranceLatestNAVReport", "Insurance NAV Report" +'\n'
                                              + m_strCompanyName + " >> " + m_labelPlan.Text + " " + m_strPlanName + " >> " +
                                               m_labelFund.Text + " " + m_strFundOptionName, "");
        }    

        private void m_ToolStripMenuItemVisualSettings_Click(object sender, System.EventArgs e)
        {
            // Opens the settings dialog seeded with the grid's current look; its callback
            // m_objVisualSettings_SetNewVisualSettings applies the result and closes the dialog.
            if (m_dgvGridView != null)
            {
                m_objVisualSettings = new CFrmUIVisualSettings();
                m_objVisualSettings.Owner = this;
                m_objVisualSettings.SetVisualSettings(FillSettingStructure());
                m_objVisualSettings.IntializeNewVisualSettings += new CFrmUIVisualSettings.ApplyNewVisualSettings(m_objVisualSettings_SetNewVisualSettings);
                m_objVisualSettings.TopMost = true;
                m_objVisualSettings.ShowDialog();
            }
        }

        private void SetVisualSetting(CVisualSettingStructure f_objVisualSettings)
        {
            // Applies saved settings at load. Empty label colors fall back to CUIConstants
            // defaults, and a missing label font name or a zero size falls back to Tahoma 12 with
            // style value 1; header colors are set only when present.
            m_dgvGridView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
            m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
            m_dgvGridView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
            m_dgvGridView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
            m_dgvGridView.GridColor = f_objVisualSettings.m_stGridColor;
            m_dgvGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
            m_dgvGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;

            Font l_objFont = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, (FontStyle)f_objVisualSettings.m_nFontStyle);
            m_dgvGridView.Font = l_objFont;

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
            if (f_objVisualSettings.m_strLblFontName == null || f_objVisualSettings.m_nLblFontSize == 0)
            {
                Font l_objLabelFont = new Font("Tahoma", Convert.ToSingle("12"), (FontStyle)Convert.ToInt32("1"));
                m_TxtBoxLabel.Font = l_objLabelFont;
            }
            else
            {
                Font l_objLabelFont = new Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, (FontStyle)f_objVisualSettings.m_nLblFontStyle);
                m_TxtBoxLabel.Font = l_objLabelFont;
            }

            if (!f_objVisualSettings.m_objColumnBackColor.IsEmpty)
            {
                m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
            }

            if (!f_objVisualSettings.m_objColumnForeColor.IsEmpty)
            {
                m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;
            }
            // The label panel takes the textbox height, so a larger or smaller label font changes
            // the height of the title strip.
            m_PanelLabel.Height = m_TxtBoxLabel.Height;
        }

        private CVisualSettingStructure FillSettingStructure()
        {
            // Reads the current look back into a settings object; the font size comes from
            // DefaultCellStyle, which zoom also updates, so a zoomed size carries into the dialog.
            CVisualSettingStructure l_objVisualSettings = new CVisualSettingStructure();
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
            return l_objVisualSettings;
        }


        // Sets the Visual Settings and writes the settings if flag f_bSave is true
        public void m_objVisualSettings_SetNewVisualSettings(CVisualSettingStructure f_objVisualSettings, bool f_bSave)
        {
            // Unlike SetVisualSetting, nothing here falls back to defaults, and every field,
            // including empty colors, is applied as given. The painting fields are set first so
            // the NAV column repaints in the new font.
            m_nFontSizePainting = f_objVisualSettings.m_nFontSize;
            m_strFontNamePainting = f_objVisualSettings.m_strFontName;
            m_dgvGridView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
            m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
            m_dgvGridView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
            m_dgvGridView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
            m_dgvGridView.GridColor = f_objVisualSettings.m_stGridColor;
            m_dgvGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
            m_dgvGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;
            m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
            m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;

            Font l_objFont = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, (FontStyle)f_objVisualSettings.m_nFontStyle);
            m_dgvGridView.Font = l_objFont;
            // The font goes to the grid, its default cell style and the headers, so zoom,
            // CellPainting and FillSettingStructure all read the same size.
            m_dgvGridView.DefaultCellStyle.Font = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, (FontStyle)f_objVisualSettings.m_nFontStyle);
            m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, (FontStyle)f_objVisualSettings.m_nFontStyle);

            m_TxtBoxLabel.BackColor = f_objVisualSettings.m_stLblBackColor;
            m_TxtBoxLabel.ForeColor = f_objVisualSettings.m_stLblForeColor;

            m_TxtBoxLabel.Font = new Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, (FontStyle)f_objVisualSettings.m_nLblFontStyle);
            m_PanelLabel.Height = m_TxtBoxLabel.Height;
            // Becomes the workspace copy from which label LostFocus restores its colors.
            m_objVisualSettingWorkSpace = f_objVisualSettings;

            // Closing the dialog here ends its ShowDialog call in
            // m_ToolStripMenuItemVisualSettings_Click.
            m_objVisualSettings.Close();

            if (f_bSave)
            {
                WriteXMLVisualSettings(this.Name, f_objVisualSettings);
            }

        }

        private void m_ToolStripMenuItemPrintPreview_Click(object sender, EventArgs e)
        {
            // Repaints the form before the grid is handed to the print preview.
            Refresh();
            string l_strHeading;
            // Heading: Tag text, a newline, then the captured company, plan and fund option with
            // the label texts, e.g. "X >> Plan : Y >> Fund Option : Z".
            l_strHeading = Tag.ToString() + '\n' + m_strCompanyName + " >> " + m_labelPlan.Text + " " + m_strPlanName + " >> " +
                                               m_labelFund.Text + " " + m_strFundOptionName;
            SetPrinterParameters(m_dgvGridView, Tag.ToString(), l_strHeading);            
            PrintPreview();
            
        }
            
        private void m_ToolStripMenuItemPrint_Click(object sender, EventArgs e)
        {
            string l_strHeading;
            l_strHeading = Tag.ToString() + '\n' + m_strCompanyName + " >> " + m_labelPlan.Text + " " + m_strPlanName + " >> " +
                                               m_labelFund.Text + " " + m_strFundOptionName;
            SetPrinterParameters(m_dgvGridView, Tag.ToString(), l_strHeading);
            Print();
        }

        private void CFrmInsuranceLatestNAVReport_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                this.Close();
            // && binds tighter than ||, so each arm needs Control; plus and minus work from both
            // the numeric keypad and the main keyboard.
            if (e.Control && e.KeyCode == Keys.Add || e.Control && e.KeyCode == Keys.Oemplus)
                m_btnZoomIn_Click(sender, e);
            else if (e.Control && e.KeyCode == Keys.Subtract || e.Control && e.KeyCode == Keys.OemMinus)
                m_btnZoomOut_Click(sender, e);
        }

        private void m_btnZoomIn_Click(object sender, System.EventArgs e)
        {
            try
            {
              this.BringToFront();
              // The size is rounded to an int, and zoom in adds 2 only while it is at most 20, so
              // sizes top out at 22. Example: 8.25 rounds to 8 and becomes 10.
              m_nCurrentFont = Convert.ToInt32(m_dgvGridView.DefaultCellStyle.Font.Size);
              if (m_nCurrentFont <= 20)
              {
                  m_nCurrentFont += 2;
                  m_dgvGridView.Font = new Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);
                  m_dgvGridView.DefaultCellStyle.Font = m_dgvGridView.Font;
                  m_strFontNamePainting = "";
                  m_nFontSizePainting = 0;
                  m_strFontNamePainting = m_dgvGridView.Font.Name;
                  m_nFontSizePainting = m_nCurrentFont;
                  // Keeps the workspace settings object at the zoomed size.
                  if (null != m_objVisualSettingWorkSpace)
                  {
                      m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                  }
              }
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_btnZoomIn_Click()", Ex.Message, 3);
            }
        }

        private void m_btnZoomOut_Click(object sender, System.EventArgs e)
        {
            try
            {
              this.BringToFront();
              m_nCurrentFont = Convert.ToInt32(m_dgvGridView.DefaultCellStyle.Font.Size);
              // Shrinks by 2 only from 10 upward, so sizes bottom out at 8; a size of 9 cannot
              // shrink.
              if (m_nCurrentFont >= 10)
              {
                  m_nCurrentFont -= 2;
                  m_dgvGridView.Font = new Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);
                  m_dgvGridView.DefaultCellStyle.Font = m_dgvGridView.Font;
                  m_strFontNamePainting = "";
                  m_nFontSizePainting = 0;
                  m_strFontNamePainting = m_dgvGridView.Font.Name;
                  m_nFontSizePainting = m_nCurrentFont;
                  if (null != m_objVisualSettingWorkSpace)
                  {
                      m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                  }
              }
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_btnZoomOut_Click()", Ex.Message, 3);
            }
        }

        /// <summary>
        /// Called by WinForms when the menu opens and directly by m_dgvGridView_MouseDown with null
        /// arguments, so neither argument may be read here.
        /// </summary>
        private void m_ContextMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            //if no of row are zero or no of column <= 4
            if (m_dgvGridView.RowCount == 0 || m_dgvGridView.ColumnCount <= 4)
            {
                m_ToolStripMenuItemChart.Enabled = false;
            }

            // Export is enabled only when the privilege check returns nonzero, the grid has rows
            // and more than four columns, and CUIFunctions.ExportToExcel is set.
            if (0 == CUIFunctions.IsUserPrivilegesAllowed(19, 21))
            {
                m_ToolStripMenuItemExportExcel.Enabled = false;
            }
            else
            {
                if (m_dgvGridView.RowCount == 0 || m_dgvGridView.ColumnCount <= 4)
                {
                    m_ToolStripMenuItemExportExcel.Enabled = false;
                }
                else if (m_dgvGridView.RowCount <= 0 || m_dgvGridView.ColumnCount <= 0)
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


            // The Chart item's final state comes from m_bIsChartToolStripEnable, which the last
            // right mouse down on the grid set.
            if (!m_bIsChartToolStripEnable)
            {
                m_ToolStripMenuItemChart.Enabled = false;
            }
            else 
            {
                m_ToolStripMenuItemChart.Enabled = true;
            }
            // Records the current size, which the Title toggle puts back after showing or hiding
            // the title bar.
            m_objWindowTitleSize = Size;
        }

        private void m_dgvGridView_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            // The width is written into the profile entry with the same index as the column, so
            // saved widths follow the columns as long as the profile and grid indexes match.
            m_objColumnInfo.m_objColumnAttr[e.Column.Index].m_nWidth = e.Column.Width;
        }

        private void m_PanelHeader_MouseUp(object sender, MouseEventArgs e)
        {
            this.BringToFront();
        }

        private void m_dgvGridView_MouseUp(object sender, MouseEventArgs e)
        {
            // Skipped once after a chart was opened, so the chart is not covered by this form.
            if (m_bGridViewBringToFront)
            {
                this.BringToFront();
            }
            m_bGridViewBringToFront = true;
        }

        private void SetScrollBars(ScrollBars f_objScrollBar)
        {
            // The grid, the menu checks and the base-class value are updated together so the next
            // SetAttributes call reapplies the same choice.
            m_dgvGridView.ScrollBars = f_objScrollBar;
            foreach(ToolStripMenuItem l_objToolStripItem in m_ToolStripMenuItemScrollBars.DropDownItems)
            { 
                l_objToolStripItem.Checked = false;
			}
            base.ScrollBars = f_objScrollBar;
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

        private void m_ToolStripMenuItemScrollBars_Click(object sender, EventArgs e)
        {

        }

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

        private void m_dgvGridView_ColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
        {
            // Rebuilds the profile from the grid so a dragged column order is kept.
            CUIColumnInfo ColumnInfo = new CUIColumnInfo();
            FillColumnProfile(m_dgvGridView, ref ColumnInfo);
            m_objColumnInfo = ColumnInfo;
        }

        private void m_TxtBoxLabel_LostFocus(object sender, EventArgs e)
        {
            // Puts back the colors used before editing, taken from the workspace settings, which
            // must be set by then.
            m_TxtBoxLabel.BackColor = m_objVisualSettingWorkSpace.m_stLblBackColor;
            m_TxtBoxLabel.ForeColor = m_objVisualSettingWorkSpace.m_stLblForeColor;
        }

        private void m_TxtBoxLabel_MouseDown(object sender, MouseEventArgs e)
        {
            // CharacterCasing makes the text upper case, so the placeholder is compared in upper
            // case and selected whole for overtyping; menu colors mark edit mode until focus
            // leaves.
            if (m_TxtBoxLabel.Text.Trim() == "ENTER HEADING HERE".ToUpper()) m_TxtBoxLabel.SelectAll();
            m_TxtBoxLabel.BackColor = SystemColors.Menu;
            m_TxtBoxLabel.ForeColor = SystemColors.MenuText;
        }

        private void m_TxtBoxLabel_TextChanged(object sender, EventArgs e)
        {
            // Keeps the base-class label text in step; SetAttributes writes it back to the box.
            m_strLabel = m_TxtBoxLabel.Text;
        }

        private void m_TxtBoxLabel_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter moves focus to the body, which fires LostFocus and restores the colors; any
            // other key clears the placeholder so typing starts from an empty box.
            if (e.KeyData == Keys.Return)
                m_PanelBody.Focus();
            else
                if (m_TxtBoxLabel.Text == "ENTER HEADING HERE".ToUpper()) m_TxtBoxLabel.Text = "";
        }

        private void m_ToolStripMenuItemLabel_CheckedChanged(object sender, EventArgs e)
        {
            // Shows or hides the title strip and records the choice in the base flag that
            // SetAttributes reads.
            if (m_ToolStripMenuItemLabel.Checked)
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

        private void m_ToolStripMenuItemClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }       

        private void m_ToolStripMenuItemMinimize_Click(object sender, EventArgs e)
        {           
            // Records the minimized state and clears the maximized flag, both read by the Restore
            // item.
            this.WindowState = FormWindowState.Minimized;
            if (m_bMinimize == false)
            {
                m_bMinimize = true;
            }
            m_bMaximize = false;
        }    

        /// <summary>
        /// Clears the minimized flag, sets the maximized flag and maximizes through the base
        /// Maximise helper.
        /// </summary>
        private void m_ToolStripMenuItemMaximize_Click(object sender, EventArgs e)
        {
            m_bMaximize = false;
            if (m_bMaximize == false)
            {
                if (m_bMinimize == true)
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

        private void m_ToolStripMenuItemRestore_Click(object sender, EventArgs e)
        {
            // A window that came from a workspace restores once to its default size and location;
            // after that the maximized and minimized flags decide.
            if (m_bCheckWorkSpaceLoad == true)
            {
                Size = m_objDefaultSize;
                Location = m_objDefaultLocation;
                m_bCheckWorkSpaceLoad = false;
            }
            else
            {
                // Restoring from minimized when not maximized maximizes the window, while
                // restoring from maximized returns to the saved restore size and location.
                if (m_bMaximize == false)
                {
                    if (m_bMinimize == true)
                    {
                        m_bMinimize = false;
                        m_bMaximize = true;
                        Maximise(this);
                    }
                }
                else
                {
                    if (m_bMinimize == true)
                    {
                        m_bMinimize = false;
                    }
                    Size = m_objRestoreSize;
                    Location = m_objLocation;
                    m_bMaximize = false;
                }
            }
        }

        private void m_BtnFirstPosition_Click(object sender, EventArgs e)
        {
            try
            {
                // Already on page 1: no request is sent.
                if (m_nPageNumber == 1)
                {
                    return;
                }
                m_nPageNumber = 1;
                FormAndProcessRequest();
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_BtnFirstPosition_Click()", Ex.Message, 3);
            }
        }

        private void m_BtnPrevious_Click(object sender, EventArgs e)
        {
            try
            {
                // Page 1 is the lower bound, so Previous on page 1 sends nothing.
                if (m_nPageNumber > 1)
                {
                    m_nPageNumber--;
                    FormAndProcessRequest();
                }
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_BtnPrevious_Click()", Ex.Message, 3);
            }
        }

        private void m_BtnNext_Click(object sender, EventArgs e)
        {
            try
            {
                // Next stays inert until a response sets m_nTotalPageCount and stops on the last
                // page; example: with 3 pages, page 3 sends nothing.
                if (m_nPageNumber < m_nTotalPageCount)
                {
                    m_nPageNumber++;
                    FormAndProcessRequest();
                }
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_BtnNext_Click()", Ex.Message, 3);
            }
        }

        private void m_BtnLastPosition_Click(object sender, EventArgs e)
        {
            try
            {
                // Does nothing when already on the last page or when no page count has been
                // received.
                if (m_nPageNumber == m_nTotalPageCount || m_nTotalPageCount < 1)
                {
                    return;
                }
                m_nPageNumber = m_nTotalPageCount;
                FormAndProcessRequest();
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_BtnLastPosition_Click()", Ex.Message, 3);
            }
        }

        private void m_ToolStripMenuItemFloat_CheckedChanged(object sender, EventArgs e)
        {
            if (m_ToolStripMenuItemFloat.Checked)
            {
                // The docked location is saved before detaching from the MDI parent so that
                // unchecking Float can put the window back.
                m_objDockLocation = this.Location;
                this.MdiParent = null;
                m_bIsFloatWindow = true;
                FloatChildWindow(true);
            }
            else
            {
                this.Location = m_objDockLocation;
                m_bIsFloatWindow = false;
                FloatChildWindow(false);
            }
        }

        private void m_ToolStripMenuItemTitle_CheckedChanged(object sender, EventArgs e)
        {
            if (m_ToolStripMenuItemTitle.Checked)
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
            // Restores the size recorded when the context menu opened, so showing or hiding the
            // title bar does not resize the window.
            Size = m_objWindowTitleSize;
        }

        private void m_ToolStripMenuItemHeader_CheckedChanged(object sender, EventArgs e)
        {
            if (m_ToolStripMenuItemHeader.Checked)
            {
                // Shows or hides the filter header and records the choice in the base flag that
                // SetAttributes reads.
                m_PanelHeader.Visible = true;
                m_bIsHeaderVisible = true;
            }
            else
            {
                m_PanelHeader.Visible = false;
                m_bIsHeaderVisible = false;
            }
        }

        private short ValidationCheck()
        {
            try
            {
                // Returns -1 when any of the three combos shows no text, or on an exception, and 0
                // otherwise; callers send no request on -1.
                if (m_TPComboBoxCompany.Text == "" || m_TPComboBoxPlan.Text == "" || m_TPComboBoxFundOption.Text == "")
                {
                    return -1;
                }
                return 0;
            }
            catch (Exception l_ex)
            {
                CErrorLog.WriteLog(m_strFormName, "ValidationCheck()", l_ex.Message, 3);
                return -1;
            }
        }

        private void m_btnApply_Click(object sender, EventArgs e)
        {
            if (-1 == ValidationCheck())
            {
                return;
            }  
            // A new filter starts at page 1, since the old page number may exceed the new total.
            m_nPageNumber = 1;
            FormAndProcessRequest();
        }
        
        private void m_TPComboBoxCompany_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (-1 == ValidationCheck())
                {
                    return;
                }
                m_nPageNumber = 1;
                FormAndProcessRequest();
            }
        }
         
        private void m_TPComboBoxPlan_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (-1 == ValidationCheck())
                {
                    return;
                }
                m_nPageNumber = 1;
                FormAndProcessRequest();
            }
        }

        public void FormAndProcessRequest()
        {
            try
            {
                string l_strFilterCriteria = "";
                // The captured names feed the print, preview and export headings.
                m_strCompanyName = m_TPComboBoxCompany.Text;
                m_strPlanName = m_TPComboBoxPlan.Text;
                m_strFundOptionName = m_TPComboBoxFundOption.Text;
                m_stRequestStructure = new tagInfoFeedRequestStructure();
                m_stRequestStructure.l_nSegmentId = 43;
                m_stRequestStructure.l_nInstrumentType = 1;
                m_stRequestStructure.l_btUserId = null;
                m_stRequestStructure.l_btUserKey = null;
                m_stRequestStructure.l_nMsgCode = Convert.ToInt16(WebServiceConstant.MsgCode.TERMINAL_INSURANCE_NAV_REPORT);

                // The filter has the format "|id=value|id=value|...|", with enum field ids and a
                // leading and trailing pipe. Example: company 6598, plan P1, fund option ALL and
                // page 2 give "|a=6598|b=P1|c=-1|d=2|", where a to d are the enum values.
                l_strFilterCriteria = '|'.ToString() + (int)TCPConstants.InsuranceLatestNAVReportMsgFields.l_nCompanyFTCode + "=" + Convert.ToInt32(m_TPComboBoxCompany.SelectedValue) + '|'.ToString() +
                (int)TCPConstants.InsuranceLatestNAVReportMsgFields.m_strPlanCode + "=" + Convert.ToString(m_TPComboBoxPlan.SelectedValue) + '|'.ToString() +
                (int)TCPConstants.InsuranceLatestNAVReportMsgFields.m_strFundOptionCode + "=" + Convert.ToString(m_TPComboBoxFundOption.SelectedValue) + '|'.ToString() +
                (int)TCPConstants.InsuranceLatestNAVReportMsgFields.l_nPageNumber + "=" + m_nPageNumber + '|'.ToString();

                m_stRequestStructure.l_btFilterCriteria = Encoding.ASCII.GetBytes(l_strFilterCriteria);
                ProcessWebRequest(this, m_stRequestStructure);
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog(m_strFormName, "FormAndProcessRequest()", Ex.Message, 3);
            }
        }

        private void ProcessWebRequest(object f_objWindow, tagInfoFeedRequestStructure f_stInfoFeedRequestStructure)
        {
            try
            {
                // Only starts the async process; the request reaches ProcessFunctionAsync through
                // m_stRequestStructure.
                StartAsyncProcess();
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog(m_strFormName, "ProcessWebRequest()", Ex.Message, 3);
            }
        }

        private void m_TPComboBoxFundOption_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (-1 == ValidationCheck())
                {
                    return;
                }
                m_nPageNumber = 1;
                FormAndProcessRequest();
            }
        }   
        #endregion

        #region Font and Color Settings For Worksheet and WorkSpace Grid CellFormatting And Partial View Drag Functions

        private void m_dgvGridView_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // Runs for every painted cell and rebuilds the NAV column's fonts: the header in the
            // grid's style and the cells with Underline added, both at m_nFontSizePainting.
            FontStyle l_FontStyleUnderLine = m_dgvGridView.Font.Style;
            bool l_contain = Convert.ToString(l_FontStyleUnderLine).Contains("Underline");
            if (!l_contain)
            {
            l_FontStyleUnderLine = m_dgvGridView.Font.Style | FontStyle.Underline;
            }
			FontStyle l_FontStyleRega;
            l_FontStyleRega = m_dgvGridView.Font.Style;
			bool l_Contain_Reg = Convert.ToString(l_FontStyleRega).Contains("Regular");
            if (!l_Contain_Reg)
            {
            l_FontStyleRega = m_dgvGridView.Font.Style;
            }
			// Seeds the painting size from the grid font when it is 0.
			if (m_nFontSizePainting == 0)
            {
                m_nFontSizePainting = m_dgvGridView.Font.Size;
            }
            if (m_dgvGridView.Columns.Contains("nCurrentIndexValue"))
            {
                m_dgvGridView.Columns["nCurrentIndexValue"].HeaderCell.Style.Font = new Font(m_dgvGridView.Font.FontFamily.Name, m_nFontSizePainting, l_FontStyleRega);
                m_dgvGridView.Columns["nCurrentIndexValue"].DefaultCellStyle.Font = new Font(m_dgvGridView.Font.FontFamily.Name, m_nFontSizePainting, l_FontStyleUnderLine);
            }
        }
        /// <summary>
        /// Opens the chart of the policy when its NAV value cell is double-clicked
        /// </summary>
        private void m_dgvGridView_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                string l_strTitle = "";
                // Header double-clicks (row -1) and blank cells open nothing.
                if (e.RowIndex != -1)
                {
                    if (Convert.ToString(m_dgvGridView[e.ColumnIndex, e.RowIndex].Value) == "")
                    {
                        return;
                    }
                    if (m_dgvGridView.Columns.Contains("nCurrentIndexValue"))
                    {
                        // Only the NAV column opens a chart. The row index addresses table 0 of
                        // m_objDataSet directly, which holds while grid sorting is off; the chart
                        // key comes from the Key column, and the title is "INSURANCE " plus the
                        // policy name when that column exists.
                        if (e.ColumnIndex == m_dgvGridView.Columns["nCurrentIndexValue"].Index)
                        {
                            if (m_objDataSet.Tables[0].Columns.Contains("sPolicyName"))
                            {
                                l_strTitle = "INSURANCE " + Convert.ToString(m_objDataSet.Tables[0].Rows[e.RowIndex]["sPolicyName"]);
                            }
                            fireApplychartevent(m_nMsgType, m_strViewType, Convert.ToString(m_objDataSet.Tables[0].Rows[e.RowIndex]["Key"]), l_strTitle);
                        }
                    }
                }
                // Stops the following mouse-up from bringing this form back in front of the chart.
                m_bGridViewBringToFront = false;
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_CellDoubleClick()", Ex.Message, 3);
            }
        }

        /// <summary>
        /// Opens the chart of the policy in the selected row
        /// </summary>
        private void m_ToolStripMenuItemChart_Click(object sender, EventArgs e)
        {
            try
            {
                string l_strTitle = "";
                int l_nColumnIndex = 0;
                if (m_dgvGridView.RowCount <= 0)
                {
                    return;
                }

                // Uses the row of the first selected cell, whatever its column; a right mouse down
                // selects the cell under the pointer before the menu opens.
                if (m_dgvGridView.SelectedCells.Count > 0)
                {
                    int l_nRowIndex = m_dgvGridView.SelectedCells[0].RowIndex;
                    l_nColumnIndex = m_dgvGridView.SelectedCells[0].ColumnIndex;

                    // A row whose NAV cell is blank opens no chart.
                    if (m_dgvGridView.Columns.Contains("nCurrentIndexValue") && Convert.ToString(m_dgvGridView["nCurrentIndexValue", l_nRowIndex].Value) == "")
                    {
                        return;
                    }

                    if (m_dgvGridView.Columns.Contains("nCurrentIndexValue"))
                    {
                        if (m_objDataSet.Tables[0].Columns.Contains("sPolicyName"))
                        {
                            l_strTitle = "INSURANCE " + Convert.ToString(m_objDataSet.Tables[0].Rows[l_nRowIndex]["sPolicyName"]);
                        }
                        fireApplychartevent(m_nMsgType, m_strViewType, Convert.ToString(m_objDataSet.Tables[0].Rows[l_nRowIndex]["Key"]), l_strTitle);
                    }
                }
                m_bGridViewBringToFront = false;
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemChart_Click()", Ex.Message, 3);
            }
        }

        private void m_dgvGridView_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                // A right click on a data cell selects it and enables Chart; a click on a header
                // or empty area disables Chart. The menu state is then recomputed at once.
                if (e.Button == MouseButtons.Right)
                {
                    m_bIsChartToolStripEnable = true;
                    DataGridView.HitTestInfo l_objHitTestInfo;
                    l_objHitTestInfo = m_dgvGridView.HitTest(e.X, e.Y);
                    //disable the chart option in case of right click on header
                    if (l_objHitTestInfo.RowIndex >= 0 && l_objHitTestInfo.ColumnIndex >= 0)
                    {
                        m_dgvGridView[l_objHitTestInfo.ColumnIndex, l_objHitTestInfo.RowIndex].Selected = true;
                    }
                    else
                    {
                        m_bIsChartToolStripEnable = false;
                    }
                    m_ContextMenuStrip_Opening(null, null);
                }
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_MouseDown()", Ex.Message, 1);
            }
        }

        #endregion

        #region UpdateDetailsinBlotter
        public override void ProcessFunctionAsync()
        {
            // Both this method and CallBackOnMainThread lock m_objDataSet, so the callback does
            // not read the set while this method fills it. RaiseBaseEvent fills the set by
            // reference for m_stRequestStructure, and zeros are blanked before binding.
            lock (m_objDataSet)
            {
                base.RaiseBaseEvent(this, m_stRequestStructure, ref m_objDataSet);
                if (m_objDataSet != null)
                {
                    if (m_objDataSet.Tables.Count > 0)
                    {
                        SetZeroToBlank();
                    }
                }
            }
        }

        public override void CallBackOnMainThread()
        {
            try
            {
                int l_nCurrentPageStartNumber = 0, l_nCurrentPageLastNumber = 0, l_nTotalRowCount = 0;
                string l_strCounterValue;
                lock (m_objDataSet)
                {
                    m_TxtBoxCounter.Text = "";
                    m_strLastUpdateTime = "";
                    if (m_objDataSet != null)
                    {
                        if (m_objDataSet.Tables.Count > 0)
                        {
                            if (m_objDataSet.Tables[0].Rows.Count > 0)
                            {
                                // Unbinding first makes the grid rebind to the new table even when
                                // the reference is unchanged.
                                m_dgvGridView.DataSource = null;
                                m_dgvGridView.DataSource = m_objDataSet.Tables[0];
                                // The last update table is optional. MaxDateTime is shifted by
                                // TICKERPLANT_TIME_ZONE_OFFSET seconds, formatted as day, full
                                // month name, year, hours and minutes, and prefixed with "LUT :";
                                // " IST" is appended only when the offset is 0.
                                if (m_objDataSet.Tables.Count > (int)TCPConstants.TradeInformationIndeces.l_nStatisticsLUTIndex)
                                {
                                    if (m_objDataSet.Tables[(int)TCPConstants.TradeInformationIndeces.l_nStatisticsLUTIndex].Rows.Count > 0)
                                    {
                                        if (m_objDataSet.Tables[(int)TCPConstants.TradeInformationIndeces.l_nStatisticsLUTIndex].Columns.Contains("MaxDateTime"))
                                        {
                                            if (Convert.ToString(m_objDataSet.Tables[(int)TCPConstants.TradeInformationIndeces.l_nStatisticsLUTIndex].Rows[0]["MaxDateTime"]) != "")
                                            {
                                                m_strLastUpdateTime = Convert.ToDateTime(m_objDataSet.Tables[(int)TCPConstants.TradeInformationIndeces.l_nStatisticsLUTIndex].Rows[0]["MaxDateTime"].ToString()).AddSeconds(CCommonConstants.TICKERPLANT_TIME_ZONE_OFFSET).ToString("dd-MMMM-yyyy HH:mm");
                                                m_strLastUpdateTime = "     LUT : " + m_strLastUpdateTime;

                                                if (CCommonConstants.TICKERPLANT_TIME_ZONE_OFFSET == 0)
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
                            else
                            {
                                // An empty result leaves the previous rows bound and shows a
                                // message instead.
                                CTopMostMessageBox.Show(TERMINAL_DATASET_NULL_STRING, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                            // Paging values come from the first row of the column profile table:
                            // the total page count, which Next and Last read, and the start, last
                            // and total row numbers, shown as e.g. "51 To 100 Of 230".
                            if (m_objDataSet.Tables.Count > (int)TCPConstants.MarketStatisticsIndeces.m_nColumnProfileIndex)
                            {
                                if (m_objDataSet.Tables[(int)TCPConstants.MarketStatisticsIndeces.m_nColumnProfileIndex].Rows.Count > 0)
                                {
                                    m_nTotalPageCount = Convert.ToInt32(m_objDataSet.Tables[(int)TCPConstants.TradeInformationIndeces.l_nColProfileIndex].Rows[0]["nTotalPageCount"]);
                                    l_nCurrentPageStartNumber = Convert.ToInt32(m_objDataSet.Tables[(int)TCPConstants.TradeInformationIndeces.l_nColProfileIndex].Rows[0]["nCurrentPageStartNumber"]);
                                    l_nCurrentPageLastNumber = Convert.ToInt32(m_objDataSet.Tables[(int)TCPConstants.TradeInformationIndeces.l_nColProfileIndex].Rows[0]["nCurrentPageLastNumber"]);
                                    l_nTotalRowCount = Convert.ToInt32(m_objDataSet.Tables[(int)TCPConstants.TradeInformationIndeces.l_nColProfileIndex].Rows[0]["nTotalRowCount"]);
                                    l_strCounterValue = Convert.ToString(l_nCurrentPageStartNumber) + " To " + Convert.ToString(l_nCurrentPageLastNumber) + " Of " + Convert.ToString(l_nTotalRowCount);
                                    m_TxtBoxCounter.Text = l_strCounterValue;
                                }
                            }
                           
                        }
                    }
                    // Restores the window title only when the title bar is visible, while Tag is
                    // always reset for print headings.
                    if (IsTitleVisible)
                    {
                        Text = "Insurance-NAV Report";
                    }
                    Tag = "Insurance-NAV Report";
                }
                // m_PanelFront from the base form is hidden on both the success path and the error
                // path.
                m_PanelFront.Visible = false;
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog(m_strFormName, "CallBackOnMainThread()", Ex.Message, 3);
                m_PanelFront.Visible = false;
            }
        }

        #endregion
    }
    
}
