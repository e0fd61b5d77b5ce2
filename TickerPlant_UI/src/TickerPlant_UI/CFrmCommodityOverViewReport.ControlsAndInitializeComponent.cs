/*
 * Builds the Commodity Overview form's controls. A header row holds a view-type list, from and to
 * date pickers and an Apply button, and an upper-case, highlighted label text box sits above it.
 * In the body, a three-tab control of contract grids and a further grid control both fill one
 * panel. A context menu offers print, field, scroll-bar, show/hide, export and window commands,
 * several of them created hidden, and every user action reaches this class's handlers through
 * events wired in InitializeComponent.
 */
#region Using directives

using System;
using System.Windows.Forms;
using System.ComponentModel;
using FennoRel;
using TorveZo;
using System.Collections.Generic;
using System.Drawing;

#endregion

namespace TickerPlant_UI
{
    public partial class CFrmCommodityOverViewReport : frmUIBaseAsync
    {
		#region Construction and destruction
		// CFrmCommodityOverViewReport(): declared once, in TickerPlant_UI/CFrmCommodityOverViewReport.cs, the public
		// constructor that 046 calls (this piece repeated it, private and calling only InitializeComponent)

		#endregion

		#region Private declaration

		/// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;
        private Panel m_PanelHeader;
        private Label m_LabelMandi;
        private Panel m_PanelLabel;
        private TextBox m_TxtBoxLabel;
        private ContextMenuStrip m_ContextMenuStrip;
        private ToolStripMenuItem m_ToolStripMenuItemPint;
        private ToolStripMenuItem m_ToolStripMenuItemPrintPreview;
        private ToolStripMenuItem m_ToolStripMenuItemSelectField;
        private ToolStripMenuItem m_ToolStripMenuItemSaveColumnProfile;
        private ToolStripMenuItem m_ToolStripMenuItemScrollBars;
        private ToolStripMenuItem m_ToolStripMenuItemScrollBarNone;
        private ToolStripMenuItem m_ToolStripMenuItemScrollBarHorizontal;
        private ToolStripMenuItem m_ToolStripMenuItemScrollBarVertical;
        private ToolStripMenuItem m_ToolStripMenuItemScrollBarBoth;
        private ToolStripMenuItem m_ToolStripMenuItemVisualSettings;
        private ToolStripMenuItem m_ToolStripMenuItemShowHide;
        private ToolStripMenuItem m_ToolStripMenuItemHeader;
        private ToolStripMenuItem m_ToolStripMenuItemTitle;
        private ToolStripMenuItem m_ToolStripMenuItemFloat;
        private ToolStripMenuItem m_ToolStripMenuItemLabel;
        private ToolStripMenuItem m_ToolStripMenuItemExportExcel;
		private ToolStripMenuItem m_ToolStripMenuItemChart;
		private ToolStripMenuItem m_ToolStripMenuItemExportToMarketWatch;
		private ToolStripMenuItem m_ToolStripMenuItemGetQuote;
		private ToolStripMenuItem m_ToolStripMenuItemTimeSales;
		private ToolStripMenuItem m_ToolStripMenuItemWindowOption;
		private ToolStripMenuItem m_ToolStripMenuItemMaximize;
		private ToolStripMenuItem m_ToolStripMenuItemRestore;
		private ToolStripMenuItem m_ToolStripMenuItemMinimize;
		private ToolStripMenuItem m_ToolStripMenuItemClose;
		private ToolStripMenuItem m_ToolStripMenuItemManageObject;
		private ToolStripMenuItem m_ToolStripMenuItemCopyObject;
		private ToolStripMenuItem m_ToolStripMenuItemCutObject;
		private ComboBox m_ComboBoxViewType;
		private Panel m_PanelBody;
		private Panel m_PanelGridView;
		private TabControl tbTabularView;
		private TabPage tabPage1;
		private DataGridView m_dvgFirstContractView;
		private TabPage tabPage2;
		private DataGridView m_dgvSecondContractView;
		private TabPage tabPage3;
		private DataGridView m_dgvThirdContractView;
		/// <summary>
		/// Fills the same panel as tbTabularView. tbTabularView, added first, sits in front and
		/// covers this grid while both are visible.
		/// </summary>
		private DataGridViewControl m_dgvGridView;
		private Label label2;
		/// <summary>
		/// Shows dates as dd-MMM-yyyy, and its Name comes from a class constant rather than a
		/// literal.
		/// </summary>
		private DateTimePicker dtToDate;
		private Label label1;
		private DateTimePicker dtFromDate;
		private Button btnApply;

		#endregion

		#region Private Methods
		/// <summary>
		/// Creates every control, suspends layout and puts the grids in init mode, sets properties,
		/// then resumes. Fill-docked panels are added before top-docked ones because docking runs
		/// from the last-added control. So the label strip (27 px) and header (34 px) claim the
		/// top, and the fill panels take the rest, with the body at y=27.
		/// </summary>
		private void InitializeComponent()
        {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CFrmCommodityOverViewReport));
			this.m_PanelHeader = new System.Windows.Forms.Panel();
			this.btnApply = new System.Windows.Forms.Button();
			this.label2 = new System.Windows.Forms.Label();
			this.dtToDate = new System.Windows.Forms.DateTimePicker();
			this.label1 = new System.Windows.Forms.Label();
			this.dtFromDate = new System.Windows.Forms.DateTimePicker();
			this.m_ComboBoxViewType = new System.Windows.Forms.ComboBox();
			this.m_LabelMandi = new System.Windows.Forms.Label();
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
			this.tbTabularView = new System.Windows.Forms.TabControl();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.m_dvgFirstContractView = new System.Windows.Forms.DataGridView();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.m_dgvSecondContractView = new System.Windows.Forms.DataGridView();
			this.tabPage3 = new System.Windows.Forms.TabPage();
			this.m_dgvThirdContractView = new System.Windows.Forms.DataGridView();
			this.m_dgvGridView = new FennoRel.DataGridViewControl();
			this.m_PanelHeader.SuspendLayout();
			this.m_ContextMenuStrip.SuspendLayout();
			this.m_PanelLabel.SuspendLayout();
			this.m_PanelBody.SuspendLayout();
			this.m_PanelGridView.SuspendLayout();
			this.tbTabularView.SuspendLayout();
			this.tabPage1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.m_dvgFirstContractView)).BeginInit();
			this.tabPage2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.m_dgvSecondContractView)).BeginInit();
			this.tabPage3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.m_dgvThirdContractView)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_dgvGridView)).BeginInit();
			this.SuspendLayout();
			// 
			// m_PanelHeader
			// 
			this.m_PanelHeader.Controls.Add(this.btnApply);
			this.m_PanelHeader.Controls.Add(this.label2);
			this.m_PanelHeader.Controls.Add(this.dtToDate);
			this.m_PanelHeader.Controls.Add(this.label1);
			this.m_PanelHeader.Controls.Add(this.dtFromDate);
			this.m_PanelHeader.Controls.Add(this.m_ComboBoxViewType);
			this.m_PanelHeader.Controls.Add(this.m_LabelMandi);
			this.m_PanelHeader.Dock = System.Windows.Forms.DockStyle.Top;
			this.m_PanelHeader.Location = new System.Drawing.Point(0, 0);
			this.m_PanelHeader.Name = "m_PanelHeader";
			this.m_PanelHeader.Size = new System.Drawing.Size(997, 34);
			this.m_PanelHeader.TabIndex = 15;
			// 
			// btnApply
			// 
			this.btnApply.Location = new System.Drawing.Point(526, 5);
			this.btnApply.Name = "btnApply";
			this.btnApply.Size = new System.Drawing.Size(75, 23);
			this.btnApply.TabIndex = 116;
			this.btnApply.Text = "Apply";
			this.btnApply.UseVisualStyleBackColor = true;
			this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label2.Location = new System.Drawing.Point(369, 9);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(45, 13);
			this.label2.TabIndex = 115;
			this.label2.Text = "To Date";
			// 
			// dtToDate
			// 
			this.dtToDate.CustomFormat = "dd-MMM-yyyy";
			this.dtToDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dtToDate.Location = new System.Drawing.Point(413, 6);
			this.dtToDate.Name = TERMINAl_COLUMN_DT_TO_DATE;
			this.dtToDate.Size = new System.Drawing.Size(107, 20);
			this.dtToDate.TabIndex = 114;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label1.Location = new System.Drawing.Point(202, 9);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(57, 13);
			this.label1.TabIndex = 113;
			this.label1.Text = "From Date";
			// 
			// dtFromDate
			// 
			this.dtFromDate.CustomFormat = "dd-MMM-yyyy";
			this.dtFromDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dtFromDate.Location = new System.Drawing.Point(259, 6);
			this.dtFromDate.Name = TERMINAL_COLUMN_DT_FROM_DATE;
			this.dtFromDate.Size = new System.Drawing.Size(107, 20);
			this.dtFromDate.TabIndex = 112;
			// 
			// m_ComboBoxViewType
			// 
			this.m_ComboBoxViewType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_ComboBoxViewType.FormattingEnabled = true;
			this.m_ComboBoxViewType.Location = new System.Drawing.Point(63, 6);
			this.m_ComboBoxViewType.Name = "m_ComboBoxViewType";
			this.m_ComboBoxViewType.Size = new System.Drawing.Size(132, 21);
			this.m_ComboBoxViewType.TabIndex = 111;
			this.m_ComboBoxViewType.SelectedValueChanged += new System.EventHandler(this.m_ComboBoxViewType_SelectedValueChanged);
			// 
			// m_LabelMandi
			// 
			this.m_LabelMandi.AutoSize = true;
			this.m_LabelMandi.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.m_LabelMandi.Location = new System.Drawing.Point(9, 9);
			this.m_LabelMandi.Name = "m_LabelMandi";
			this.m_LabelMandi.Size = new System.Drawing.Size(56, 13);
			this.m_LabelMandi.TabIndex = 102;
			this.m_LabelMandi.Text = "View Type";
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
			this.m_ToolStripMenuItemScrollBars.Click += new System.EventHandler(this.m_ToolStripMenuItemScrollBars_Click);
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
			this.m_ToolStripMenuItemChart.Visible = false;
			this.m_ToolStripMenuItemChart.Click += new System.EventHandler(this.m_ToolStripMenuItemChart_Click);
			// 
			// m_ToolStripMenuItemExportToMarketWatch
			// 
			this.m_ToolStripMenuItemExportToMarketWatch.Name = "m_ToolStripMenuItemExportToMarketWatch";
			this.m_ToolStripMenuItemExportToMarketWatch.Size = new System.Drawing.Size(199, 22);
			this.m_ToolStripMenuItemExportToMarketWatch.Text = "Export To MarketWatch";
			this.m_ToolStripMenuItemExportToMarketWatch.Visible = false;
			this.m_ToolStripMenuItemExportToMarketWatch.Click += new System.EventHandler(this.m_ToolStripMenuItemExportToMarketWatch_Click);
			// 
			// m_ToolStripMenuItemGetQuote
			// 
			this.m_ToolStripMenuItemGetQuote.Name = "m_ToolStripMenuItemGetQuote";
			this.m_ToolStripMenuItemGetQuote.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.H | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.Alt)));
			this.m_ToolStripMenuItemGetQuote.Size = new System.Drawing.Size(199, 22);
			this.m_ToolStripMenuItemGetQuote.Text = "Get Quote";
			this.m_ToolStripMenuItemGetQuote.Visible = false;
			// 
			// m_ToolStripMenuItemTimeSales
			// 
			this.m_ToolStripMenuItemTimeSales.Name = "m_ToolStripMenuItemTimeSales";
			this.m_ToolStripMenuItemTimeSales.ShortcutKeys = System.Windows.Forms.Keys.F2;
			this.m_ToolStripMenuItemTimeSales.Size = new System.Drawing.Size(199, 22);
			this.m_ToolStripMenuItemTimeSales.Text = "Time && Sales";
			this.m_ToolStripMenuItemTimeSales.Visible = false;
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
			// m_ToolStripMenuItemManageObject
			// 
			this.m_ToolStripMenuItemManageObject.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemCopyObject,
            this.m_ToolStripMenuItemCutObject});
			this.m_ToolStripMenuItemManageObject.Name = "m_ToolStripMenuItemManageObject";
			this.m_ToolStripMenuItemManageObject.Size = new System.Drawing.Size(199, 22);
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
			this.m_PanelGridView.Controls.Add(this.tbTabularView);
			this.m_PanelGridView.Controls.Add(this.m_dgvGridView);
			this.m_PanelGridView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_PanelGridView.Location = new System.Drawing.Point(0, 34);
			this.m_PanelGridView.Name = "m_PanelGridView";
			this.m_PanelGridView.Size = new System.Drawing.Size(997, 255);
			this.m_PanelGridView.TabIndex = 19;
			// 
			// tbTabularView
			// 
			this.tbTabularView.Controls.Add(this.tabPage1);
			this.tbTabularView.Controls.Add(this.tabPage2);
			this.tbTabularView.Controls.Add(this.tabPage3);
			this.tbTabularView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tbTabularView.Location = new System.Drawing.Point(0, 0);
			this.tbTabularView.Name = "tbTabularView";
			this.tbTabularView.SelectedIndex = 0;
			this.tbTabularView.Size = new System.Drawing.Size(997, 255);
			this.tbTabularView.TabIndex = 21;
			this.tbTabularView.SelectedIndexChanged += new System.EventHandler(this.tbTabularView_SelectedIndexChanged);
			// 
			// tabPage1
			// 
			this.tabPage1.Controls.Add(this.m_dvgFirstContractView);
			this.tabPage1.Location = new System.Drawing.Point(4, 22);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage1.Size = new System.Drawing.Size(989, 229);
			this.tabPage1.TabIndex = 0;
			this.tabPage1.Text = "First Contract";
			this.tabPage1.UseVisualStyleBackColor = true;
			// 
			// m_dvgFirstContractView
			// 
			this.m_dvgFirstContractView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.m_dvgFirstContractView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_dvgFirstContractView.Location = new System.Drawing.Point(3, 3);
			this.m_dvgFirstContractView.Margin = new System.Windows.Forms.Padding(0);
			this.m_dvgFirstContractView.Name = "m_dvgFirstContractView";
			this.m_dvgFirstContractView.Size = new System.Drawing.Size(983, 223);
			this.m_dvgFirstContractView.TabIndex = 0;
			this.m_dvgFirstContractView.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.m_dvgFirstContractView_CellFormatting);
			// 
			// tabPage2
			// 
			this.tabPage2.Controls.Add(this.m_dgvSecondContractView);
			this.tabPage2.Location = new System.Drawing.Point(4, 22);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage2.Size = new System.Drawing.Size(989, 229);
			this.tabPage2.TabIndex = 1;
			this.tabPage2.Text = "Second Contract";
			this.tabPage2.UseVisualStyleBackColor = true;
			// 
			// m_dgvSecondContractView
			// 
			this.m_dgvSecondContractView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.m_dgvSecondContractView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_dgvSecondContractView.Location = new System.Drawing.Point(3, 3);
			this.m_dgvSecondContractView.Margin = new System.Windows.Forms.Padding(0);
			this.m_dgvSecondContractView.Name = "m_dgvSecondContractView";
			this.m_dgvSecondContractView.Size = new System.Drawing.Size(983, 223);
			this.m_dgvSecondContractView.TabIndex = 0;
			this.m_dgvSecondContractView.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.m_dgvSecondContractView_CellFormatting);
			// 
			// tabPage3
			// 
			this.tabPage3.Controls.Add(this.m_dgvThirdContractView);
			this.tabPage3.Location = new System.Drawing.Point(4, 22);
			this.tabPage3.Name = "tabPage3";
			this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage3.Size = new System.Drawing.Size(989, 229);
			this.tabPage3.TabIndex = 2;
			this.tabPage3.Text = "Third Contract";
			this.tabPage3.UseVisualStyleBackColor = true;
			// 
			// m_dgvThirdContractView
			// 
			this.m_dgvThirdContractView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.m_dgvThirdContractView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_dgvThirdContractView.Location = new System.Drawing.Point(3, 3);
			this.m_dgvThirdContractView.Margin = new System.Windows.Forms.Padding(0);
			this.m_dgvThirdContractView.Name = "m_dgvThirdContractView";
			this.m_dgvThirdContractView.Size = new System.Drawing.Size(983, 223);
			this.m_dgvThirdContractView.TabIndex = 0;
			this.m_dgvThirdContractView.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.m_dgvThirdContractView_CellFormatting);
			// 
			// m_dgvGridView
			// 
			this.m_dgvGridView.AllowDrop = true;
			this.m_dgvGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.m_dgvGridView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_dgvGridView.EnableHeadersVisualStyles = false;
			this.m_dgvGridView.Location = new System.Drawing.Point(0, 0);
			this.m_dgvGridView.Name = "m_dgvGridView";
			this.m_dgvGridView.Size = new System.Drawing.Size(997, 255);
			this.m_dgvGridView.TabIndex = 20;
			this.m_dgvGridView.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.m_dgvGridView_CellFormatting);
			// 
			// CFrmCommodityOverViewReport
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(997, 316);
			this.Controls.Add(this.m_PanelBody);
			this.Controls.Add(this.m_PanelLabel);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.Name = "CFrmCommodityOverViewReport";
			this.Text = "Commodity Overview";
			this.Load += new System.EventHandler(this.CFrmMandiSpotMarketReport_Load);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CFrmMandiSpotMarketReport_KeyDown);
			this.m_PanelHeader.ResumeLayout(false);
			this.m_PanelHeader.PerformLayout();
			this.m_ContextMenuStrip.ResumeLayout(false);
			this.m_PanelLabel.ResumeLayout(false);
			this.m_PanelLabel.PerformLayout();
			this.m_PanelBody.ResumeLayout(false);
			this.m_PanelGridView.ResumeLayout(false);
			this.tbTabularView.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.m_dvgFirstContractView)).EndInit();
			this.tabPage2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.m_dgvSecondContractView)).EndInit();
			this.tabPage3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.m_dgvThirdContractView)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_dgvGridView)).EndInit();
			this.ResumeLayout(false);

		}

        #endregion
    }
}
