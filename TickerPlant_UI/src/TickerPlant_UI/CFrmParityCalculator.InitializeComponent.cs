#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using TickerPlant_Common;
using TickerPlant_Global;
using TickerPlant_UI.Properties;
using FennoRel;
using TorveZo;

#endregion

namespace TickerPlant_UI
{
	public partial class CFrmParityCalculator : frmUIBase, IGeneralUIWindow
	{
		#region Form Component
		// The control fields below repeat those of TickerPlant_UI/CFrmParityCalculator.cs (which also declares groupBox1-3 that
		// InitializeComponent below creates): that copy is built, this one stays out.
#if PARITY_FIELDS

		/// <summary>
		/// The second combo box of each pair has no change handler here; only the first one
		/// (Future, Base) raises SelectedIndexChanged.
		/// </summary>
		private FennoRel.CTickerPlantComboBox m_TPComboBoxFutureSymbol;
		private FennoRel.CTickerPlantComboBox m_TPComboBoxFuture;

		private FennoRel.CTickerPlantComboBox m_TPComboBoxBaseSymbol;
		private FennoRel.CTickerPlantComboBox m_TPComboBoxBase;

		private Label m_LabelBankCostValue;
		private Label m_LabelBankCost;

		private Label m_LabelFinenessValue;

		private FennoRel.CTickerPlantComboBoxNumeric m_TPComboBoxFineness;
		private Label m_LabelFineness;

		private Label m_LabelCIFValue;
		private Label m_LabelCIF;


		private Panel m_PanelLabel;
		private TextBox m_TxtBoxLabel;
		private Panel m_PanelHeader;

		private Panel m_PanelGridView;
		private FennoRel.DataGridViewControl m_dgvGridView;

		private GroupBox m_GroupBoxEditable;

		private GroupBox m_GroupBoxFixed;
		private FennoRel.CTickerPlantComboBox m_TPComboBoxSymbol;

		private Button m_BtnEdit;
		private Button m_BtnSetAsDefault;
		private Button m_BtnRestore;
		private Button m_BtnApply;

		private GroupBox groupBox4;
		private RadioButton m_rdoBtnValuefromBCast;
		private RadioButton m_rdoBtnManualUSDINRValue;
		/// <summary>
		/// Starts hidden and is paired with the "Other" radio button, the only one of the rate
		/// buttons besides DGCX and MCX-SX that has a change handler.
		/// </summary>
		private FennoRel.CTickerPlantTextBoxStrikePrice m_TPTextBoxUSDINRValue;
		private RadioButton m_rdobtnUSDINRCOMP;
		private RadioButton m_rdobtnDGCX;
		/// <summary>
		/// Both expiry combo boxes start hidden and sit at the same point in the group box, so at
		/// most one of them should be made visible at a time.
		/// </summary>
		private FennoRel.CTickerPlantComboBox m_TPComboBoxMCXSXExpiry;
		private RadioButton m_rdobtnMCXSX;
		/// <summary>
		/// Shares its location with the MCX-SX expiry box; showing both at once would overlap them.
		/// </summary>
		private FennoRel.CTickerPlantComboBox m_TPComboBoxDGCXExpiry;
		private Button m_btnZoomOut;
		private Button m_btnZoomIn;
		private GroupBox m_GroupBoxCustomDuty;
		private Label m_LabelCustomDutyValue;
		private FennoRel.CTickerPlantTextBoxStrikePrice m_TPTextBoxCustomDuty;
		private Label m_LabelCustomDutyPercentValue;
		private RadioButton m_rdobtnCustomDutyPercent;
		private FennoRel.CTickerPlantTextBoxStrikePrice m_TPTextBoxCustomValuePercent;
		private RadioButton m_rdobtnCustomDutyRs;
		private Button m_btnClear;
		private CheckBox m_CheckBoxMultiCurrency;
		/// <summary>
		/// The bank cost label says "(%)", so this box holds a percentage rather than an amount.
		/// </summary>
		private FennoRel.CTickerPlantTextBoxStrikePrice m_TPTextBoxBankCost;
		/// <summary>
		/// The CIF label shows "($)", so this value is in dollars, unlike the rupee fields.
		/// </summary>
		private FennoRel.CTickerPlantTextBoxStrikePrice m_TPTextBoxCIF;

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
		/// <summary>
		/// Header, Title and Label start checked and Float starts unchecked. Their CheckedChanged
		/// handlers therefore fire on the first toggle, not at load.
		/// </summary>
		private ToolStripMenuItem m_ToolStripMenuItemHeader;
		private ToolStripMenuItem m_ToolStripMenuItemTitle;
		private ToolStripMenuItem m_ToolStripMenuItemFloat;
		private ToolStripMenuItem m_ToolStripMenuItemLabel;
		private ToolStripMenuItem m_ToolStripMenuItemExportExcel;
		/// <summary>
		/// Starts disabled. The Window Option, Manage Object and Save Column Profile items start
		/// hidden.
		/// </summary>
		private ToolStripMenuItem m_ToolStripMenuItemDelete;
		private ToolStripMenuItem m_ToolStripMenuItemWindowOption;
		private ToolStripMenuItem m_ToolStripMenuItemMaximize;
		private ToolStripMenuItem m_ToolStripMenuItemRestore;
		private ToolStripMenuItem m_ToolStripMenuItemMinimize;
		private ToolStripMenuItem m_ToolStripMenuItemClose;
		private ToolStripMenuItem m_ToolStripMenuItemManageObject;
		private ToolStripMenuItem m_ToolStripMenuItemCopyObject;
		private ToolStripMenuItem m_ToolStripMenuItemCutObject;
#endif

		#endregion

		#region Member Function

		/// <summary>
		///  Required method for Designer support - do not modify
		///  the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CFrmParityCalculator));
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
			this.m_ToolStripMenuItemDelete = new System.Windows.Forms.ToolStripMenuItem();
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
			this.m_PanelHeader = new System.Windows.Forms.Panel();
			this.m_CheckBoxMultiCurrency = new System.Windows.Forms.CheckBox();
			this.m_btnZoomOut = new System.Windows.Forms.Button();
			this.m_btnZoomIn = new System.Windows.Forms.Button();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.m_TPComboBoxDGCXExpiry = new FennoRel.CTickerPlantComboBox();
			this.m_rdobtnDGCX = new System.Windows.Forms.RadioButton();
			this.m_TPComboBoxMCXSXExpiry = new FennoRel.CTickerPlantComboBox();
			this.m_rdobtnMCXSX = new System.Windows.Forms.RadioButton();
			this.m_rdobtnUSDINRCOMP = new System.Windows.Forms.RadioButton();
			this.m_TPTextBoxUSDINRValue = new FennoRel.CTickerPlantTextBoxStrikePrice();
			this.m_rdoBtnManualUSDINRValue = new System.Windows.Forms.RadioButton();
			this.m_rdoBtnValuefromBCast = new System.Windows.Forms.RadioButton();
			this.m_GroupBoxEditable = new System.Windows.Forms.GroupBox();
			this.m_GroupBoxCustomDuty = new System.Windows.Forms.GroupBox();
			this.m_rdobtnCustomDutyPercent = new System.Windows.Forms.RadioButton();
			this.m_rdobtnCustomDutyRs = new System.Windows.Forms.RadioButton();
			this.m_TPTextBoxCustomValuePercent = new FennoRel.CTickerPlantTextBoxStrikePrice();
			this.m_LabelCustomDutyValue = new System.Windows.Forms.Label();
			this.m_LabelCustomDutyPercentValue = new System.Windows.Forms.Label();
			this.m_TPTextBoxCustomDuty = new FennoRel.CTickerPlantTextBoxStrikePrice();
			this.m_btnClear = new System.Windows.Forms.Button();
			this.m_BtnSetAsDefault = new System.Windows.Forms.Button();
			this.m_BtnRestore = new System.Windows.Forms.Button();
			this.m_BtnApply = new System.Windows.Forms.Button();
			this.m_BtnEdit = new System.Windows.Forms.Button();
			this.m_TPTextBoxBankCost = new FennoRel.CTickerPlantTextBoxStrikePrice();
			this.m_TPTextBoxCIF = new FennoRel.CTickerPlantTextBoxStrikePrice();
			this.m_LabelFinenessValue = new System.Windows.Forms.Label();
			this.m_TPComboBoxFineness = new FennoRel.CLorvaDexComboBoxNumeric();
			this.m_LabelCIFValue = new System.Windows.Forms.Label();
			this.m_LabelBankCost = new System.Windows.Forms.Label();
			this.m_LabelFineness = new System.Windows.Forms.Label();
			this.m_LabelBankCostValue = new System.Windows.Forms.Label();
			this.m_LabelCIF = new System.Windows.Forms.Label();
			this.m_GroupBoxFixed = new System.Windows.Forms.GroupBox();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.m_TPComboBoxFutureSymbol = new FennoRel.CTickerPlantComboBox();
			this.m_TPComboBoxFuture = new FennoRel.CTickerPlantComboBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.m_TPComboBoxBaseSymbol = new FennoRel.CTickerPlantComboBox();
			this.m_TPComboBoxBase = new FennoRel.CTickerPlantComboBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.m_TPComboBoxSymbol = new FennoRel.CTickerPlantComboBox();
			this.m_PanelGridView = new System.Windows.Forms.Panel();
			this.m_dgvGridView = new FennoRel.DataGridViewControl();
			this.m_ContextMenuStrip.SuspendLayout();
			this.m_PanelLabel.SuspendLayout();
			this.m_PanelHeader.SuspendLayout();
			this.groupBox4.SuspendLayout();
			this.m_GroupBoxEditable.SuspendLayout();
			this.m_GroupBoxCustomDuty.SuspendLayout();
			this.m_GroupBoxFixed.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.m_PanelGridView.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.m_dgvGridView)).BeginInit();
			this.SuspendLayout();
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
            this.m_ToolStripMenuItemDelete,
            this.m_ToolStripMenuItemWindowOption,
            this.m_ToolStripMenuItemManageObject});
			this.m_ContextMenuStrip.Name = "m_ContextMenuStrip";
			this.m_ContextMenuStrip.Size = new System.Drawing.Size(182, 246);
			this.m_ContextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.m_ContextMenuStrip_Opening);
			// 
			// m_ToolStripMenuItemPint
			// 
			this.m_ToolStripMenuItemPint.Name = "m_ToolStripMenuItemPint";
			this.m_ToolStripMenuItemPint.Size = new System.Drawing.Size(181, 22);
			this.m_ToolStripMenuItemPint.Text = "Print";
			this.m_ToolStripMenuItemPint.Click += new System.EventHandler(this.m_ToolStripMenuItemPrint_Click);
			// 
			// m_ToolStripMenuItemPrintPreview
			// 
			this.m_ToolStripMenuItemPrintPreview.Name = "m_ToolStripMenuItemPrintPreview";
			this.m_ToolStripMenuItemPrintPreview.Size = new System.Drawing.Size(181, 22);
			this.m_ToolStripMenuItemPrintPreview.Text = "Print Preview";
			this.m_ToolStripMenuItemPrintPreview.Click += new System.EventHandler(this.m_ToolStripMenuItemPrintPreview_Click);
			// 
			// m_ToolStripMenuItemSelectField
			// 
			this.m_ToolStripMenuItemSelectField.Name = "m_ToolStripMenuItemSelectField";
			this.m_ToolStripMenuItemSelectField.Size = new System.Drawing.Size(181, 22);
			this.m_ToolStripMenuItemSelectField.Text = "Select Fields";
			this.m_ToolStripMenuItemSelectField.Click += new System.EventHandler(this.m_MenuItemSelectFields_Click);
			// 
			// m_ToolStripMenuItemSaveColumnProfile
			// 
			this.m_ToolStripMenuItemSaveColumnProfile.Name = "m_ToolStripMenuItemSaveColumnProfile";
			this.m_ToolStripMenuItemSaveColumnProfile.Size = new System.Drawing.Size(181, 22);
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
			this.m_ToolStripMenuItemScrollBars.Size = new System.Drawing.Size(181, 22);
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
			this.m_ToolStripMenuItemVisualSettings.Size = new System.Drawing.Size(181, 22);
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
			this.m_ToolStripMenuItemShowHide.Size = new System.Drawing.Size(181, 22);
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
			this.m_ToolStripMenuItemExportExcel.Size = new System.Drawing.Size(181, 22);
			this.m_ToolStripMenuItemExportExcel.Text = "Export Excel";
			this.m_ToolStripMenuItemExportExcel.Click += new System.EventHandler(this.exportToExcelToolStripMenuItem_Click);
			// 
			// m_ToolStripMenuItemDelete
			// 
			this.m_ToolStripMenuItemDelete.Enabled = false;
			this.m_ToolStripMenuItemDelete.Name = "m_ToolStripMenuItemDelete";
			this.m_ToolStripMenuItemDelete.Size = new System.Drawing.Size(181, 22);
			this.m_ToolStripMenuItemDelete.Text = "Delete";
			this.m_ToolStripMenuItemDelete.Click += new System.EventHandler(this.m_ToolStripMenuItemDelete_Click);
			// 
			// m_ToolStripMenuItemWindowOption
			// 
			this.m_ToolStripMenuItemWindowOption.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemMaximize,
            this.m_ToolStripMenuItemRestore,
            this.m_ToolStripMenuItemMinimize,
            this.m_ToolStripMenuItemClose});
			this.m_ToolStripMenuItemWindowOption.Name = "m_ToolStripMenuItemWindowOption";
			this.m_ToolStripMenuItemWindowOption.Size = new System.Drawing.Size(181, 22);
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
			this.m_ToolStripMenuItemManageObject.Size = new System.Drawing.Size(181, 22);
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
			this.m_PanelLabel.Size = new System.Drawing.Size(630, 29);
			this.m_PanelLabel.TabIndex = 5;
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
			this.m_TxtBoxLabel.Size = new System.Drawing.Size(630, 27);
			this.m_TxtBoxLabel.TabIndex = 1;
			this.m_TxtBoxLabel.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.m_TxtBoxLabel.TextChanged += new System.EventHandler(this.m_TxtBoxLabel_TextChanged);
			this.m_TxtBoxLabel.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_TxtBoxLabel_KeyDown);
			this.m_TxtBoxLabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_TxtBoxLabel_MouseDown);
			this.m_TxtBoxLabel.LostFocus += new System.EventHandler(this.m_TxtBoxLabel_LostFocus);
			// 
			// m_PanelHeader
			// 
			this.m_PanelHeader.BackColor = System.Drawing.SystemColors.Control;
			this.m_PanelHeader.Controls.Add(this.m_CheckBoxMultiCurrency);
			this.m_PanelHeader.Controls.Add(this.m_btnZoomOut);
			this.m_PanelHeader.Controls.Add(this.m_btnZoomIn);
			this.m_PanelHeader.Controls.Add(this.groupBox4);
			this.m_PanelHeader.Controls.Add(this.m_GroupBoxEditable);
			this.m_PanelHeader.Controls.Add(this.m_GroupBoxFixed);
			this.m_PanelHeader.Dock = System.Windows.Forms.DockStyle.Top;
			this.m_PanelHeader.Location = new System.Drawing.Point(0, 29);
			this.m_PanelHeader.Name = "m_PanelHeader";
			this.m_PanelHeader.Size = new System.Drawing.Size(630, 290);
			this.m_PanelHeader.TabIndex = 6;
			this.m_PanelHeader.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_PanelHeader_MouseUp);
			// 
			// m_CheckBoxMultiCurrency
			// 
			this.m_CheckBoxMultiCurrency.AutoSize = true;
			this.m_CheckBoxMultiCurrency.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.m_CheckBoxMultiCurrency.Location = new System.Drawing.Point(217, 261);
			this.m_CheckBoxMultiCurrency.Name = "m_CheckBoxMultiCurrency";
			this.m_CheckBoxMultiCurrency.Size = new System.Drawing.Size(69, 17);
			this.m_CheckBoxMultiCurrency.TabIndex = 22;
			this.m_CheckBoxMultiCurrency.Text = TERMINAL_COLUMN_CUSTOM;
			this.m_CheckBoxMultiCurrency.UseVisualStyleBackColor = true;
			this.m_CheckBoxMultiCurrency.CheckedChanged += new System.EventHandler(this.m_CheckBoxMultiCurrency_CheckedChanged);
			// 
			// m_btnZoomOut
			// 
			this.m_btnZoomOut.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.m_btnZoomOut.Location = new System.Drawing.Point(43, 260);
			this.m_btnZoomOut.Name = "m_btnZoomOut";
			this.m_btnZoomOut.Size = new System.Drawing.Size(30, 23);
			this.m_btnZoomOut.TabIndex = 21;
			this.m_btnZoomOut.Text = "A-";
			this.m_btnZoomOut.UseVisualStyleBackColor = true;
			this.m_btnZoomOut.Click += new System.EventHandler(this.m_btnZoomOut_Click);
			// 
			// m_btnZoomIn
			// 
			this.m_btnZoomIn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.m_btnZoomIn.Location = new System.Drawing.Point(12, 260);
			this.m_btnZoomIn.Name = "m_btnZoomIn";
			this.m_btnZoomIn.Size = new System.Drawing.Size(30, 23);
			this.m_btnZoomIn.TabIndex = 20;
			this.m_btnZoomIn.Text = "A+";
			this.m_btnZoomIn.UseVisualStyleBackColor = true;
			this.m_btnZoomIn.Click += new System.EventHandler(this.m_btnZoomIn_Click);
			// 
			// groupBox4
			// 
			this.groupBox4.Controls.Add(this.m_TPComboBoxDGCXExpiry);
			this.groupBox4.Controls.Add(this.m_rdobtnDGCX);
			this.groupBox4.Controls.Add(this.m_TPComboBoxMCXSXExpiry);
			this.groupBox4.Controls.Add(this.m_rdobtnMCXSX);
			this.groupBox4.Controls.Add(this.m_rdobtnUSDINRCOMP);
			this.groupBox4.Controls.Add(this.m_TPTextBoxUSDINRValue);
			this.groupBox4.Controls.Add(this.m_rdoBtnManualUSDINRValue);
			this.groupBox4.Controls.Add(this.m_rdoBtnValuefromBCast);
			this.groupBox4.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.groupBox4.Location = new System.Drawing.Point(303, 5);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(296, 70);
			this.groupBox4.TabIndex = 1;
			this.groupBox4.TabStop = false;
			this.groupBox4.Text = " (Rs.)";
			// 
			// m_TPComboBoxDGCXExpiry
			// 
			this.m_TPComboBoxDGCXExpiry.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_TPComboBoxDGCXExpiry.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.m_TPComboBoxDGCXExpiry.ForeColor = System.Drawing.SystemColors.WindowText;
			this.m_TPComboBoxDGCXExpiry.FormattingEnabled = true;
			this.m_TPComboBoxDGCXExpiry.Location = new System.Drawing.Point(90, 29);
			this.m_TPComboBoxDGCXExpiry.Name = "m_TPComboBoxDGCXExpiry";
			this.m_TPComboBoxDGCXExpiry.Size = new System.Drawing.Size(82, 21);
			this.m_TPComboBoxDGCXExpiry.TabIndex = 9;
			this.m_TPComboBoxDGCXExpiry.Visible = false;
			// 
			// m_rdobtnDGCX
			// 
			this.m_rdobtnDGCX.AutoSize = true;
			this.m_rdobtnDGCX.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.m_rdobtnDGCX.Location = new System.Drawing.Point(194, 12);
			this.m_rdobtnDGCX.Name = "m_rdobtnDGCX";
			this.m_rdobtnDGCX.Size = new System.Drawing.Size(55, 17);
			this.m_rdobtnDGCX.TabIndex = 8;
			this.m_rdobtnDGCX.TabStop = true;
			this.m_rdobtnDGCX.Text = "DGCX";
			this.m_rdobtnDGCX.UseVisualStyleBackColor = true;
			this.m_rdobtnDGCX.CheckedChanged += new System.EventHandler(this.m_rdobtnDGCX_CheckedChanged);
			// 
			// m_TPComboBoxMCXSXExpiry
			// 
			this.m_TPComboBoxMCXSXExpiry.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_TPComboBoxMCXSXExpiry.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.m_TPComboBoxMCXSXExpiry.ForeColor = System.Drawing.SystemColors.WindowText;
			this.m_TPComboBoxMCXSXExpiry.FormattingEnabled = true;
			this.m_TPComboBoxMCXSXExpiry.Location = new System.Drawing.Point(90, 29);
			this.m_TPComboBoxMCXSXExpiry.Name = "m_TPComboBoxMCXSXExpiry";
			this.m_TPComboBoxMCXSXExpiry.Size = new System.Drawing.Size(82, 21);
			this.m_TPComboBoxMCXSXExpiry.TabIndex = 7;
			this.m_TPComboBoxMCXSXExpiry.Visible = false;
			// 
			// m_rdobtnMCXSX
			// 
			this.m_rdobtnMCXSX.AutoSize = true;
			this.m_rdobtnMCXSX.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.m_rdobtnMCXSX.Location = new System.Drawing.Point(14, 30);
			this.m_rdobtnMCXSX.Name = "m_rdobtnMCXSX";
			this.m_rdobtnMCXSX.Size = new System.Drawing.Size(68, 17);
			this.m_rdobtnMCXSX.TabIndex = 6;
			this.m_rdobtnMCXSX.TabStop = true;
			this.m_rdobtnMCXSX.Text = "MCX-SX";
			this.m_rdobtnMCXSX.UseVisualStyleBackColor = true;
			this.m_rdobtnMCXSX.CheckedChanged += new System.EventHandler(this.m_rdobtnMCXSX_CheckedChanged);
			// 
			// m_rdobtnUSDINRCOMP
			// 
			this.m_rdobtnUSDINRCOMP.AutoSize = true;
			this.m_rdobtnUSDINRCOMP.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.m_rdobtnUSDINRCOMP.Location = new System.Drawing.Point(88, 12);
			this.m_rdobtnUSDINRCOMP.Name = "m_rdobtnUSDINRCOMP";
			this.m_rdobtnUSDINRCOMP.Size = new System.Drawing.Size(100, 17);
			this.m_rdobtnUSDINRCOMP.TabIndex = 4;
			this.m_rdobtnUSDINRCOMP.TabStop = true;
			this.m_rdobtnUSDINRCOMP.Text = "USDINRCOMP";
			this.m_rdobtnUSDINRCOMP.UseVisualStyleBackColor = true;
			// 
			// m_TPTextBoxUSDINRValue
			// 
			this.m_TPTextBoxUSDINRValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.m_TPTextBoxUSDINRValue.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.m_TPTextBoxUSDINRValue.Location = new System.Drawing.Point(92, 45);
			this.m_TPTextBoxUSDINRValue.MaxLength = 10;
			this.m_TPTextBoxUSDINRValue.Name = "m_TPTextBoxUSDINRValue";
			this.m_TPTextBoxUSDINRValue.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.m_TPTextBoxUSDINRValue.Size = new System.Drawing.Size(57, 21);
			this.m_TPTextBoxUSDINRValue.TabIndex = 2;
			this.m_TPTextBoxUSDINRValue.Visible = false;
			// 
			// m_rdoBtnManualUSDINRValue
			// 
			this.m_rdoBtnManualUSDINRValue.AutoSize = true;
			this.m_rdoBtnManualUSDINRValue.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.m_rdoBtnManualUSDINRValue.Location = new System.Drawing.Point(14, 47);
			this.m_rdoBtnManualUSDINRValue.Name = "m_rdoBtnManualUSDINRValue";
			this.m_rdoBtnManualUSDINRValue.Size = new System.Drawing.Size(57, 17);
			this.m_rdoBtnManualUSDINRValue.TabIndex = 1;
			this.m_rdoBtnManualUSDINRValue.TabStop = true;
			this.m_rdoBtnManualUSDINRValue.Text = "Other";
			this.m_rdoBtnManualUSDINRValue.UseVisualStyleBackColor = true;
			this.m_rdoBtnManualUSDINRValue.CheckedChanged += new System.EventHandler(this.m_rdoBtnManualUSDINRValue_CheckedChanged);
			// 
			// m_rdoBtnValuefromBCast
			// 
			this.m_rdoBtnValuefromBCast.AutoSize = true;
			this.m_rdoBtnValuefromBCast.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.m_rdoBtnValuefromBCast.Location = new System.Drawing.Point(14, 12);
			this.m_rdoBtnValuefromBCast.Name = "m_rdoBtnValuefromBCast";
			this.m_rdoBtnValuefromBCast.Size = new System.Drawing.Size(68, 17);
			this.m_rdoBtnValuefromBCast.TabIndex = 0;
			this.m_rdoBtnValuefromBCast.TabStop = true;
			this.m_rdoBtnValuefromBCast.Text = "USDINR";
			this.m_rdoBtnValuefromBCast.UseVisualStyleBackColor = true;
			// 
			// m_GroupBoxEditable
			// 
			this.m_GroupBoxEditable.Controls.Add(this.m_GroupBoxCustomDuty);
			this.m_GroupBoxEditable.Controls.Add(this.m_btnClear);
			this.m_GroupBoxEditable.Controls.Add(this.m_BtnSetAsDefault);
			this.m_GroupBoxEditable.Controls.Add(this.m_BtnRestore);
			this.m_GroupBoxEditable.Controls.Add(this.m_BtnApply);
			this.m_GroupBoxEditable.Controls.Add(this.m_BtnEdit);
			this.m_GroupBoxEditable.Controls.Add(this.m_TPTextBoxBankCost);
			this.m_GroupBoxEditable.Controls.Add(this.m_TPTextBoxCIF);
			this.m_GroupBoxEditable.Controls.Add(this.m_LabelFinenessValue);
			this.m_GroupBoxEditable.Controls.Add(this.m_TPComboBoxFineness);
			this.m_GroupBoxEditable.Controls.Add(this.m_LabelCIFValue);
			this.m_GroupBoxEditable.Controls.Add(this.m_LabelBankCost);
			this.m_GroupBoxEditable.Controls.Add(this.m_LabelFineness);
			this.m_GroupBoxEditable.Controls.Add(this.m_LabelBankCostValue);
			this.m_GroupBoxEditable.Controls.Add(this.m_LabelCIF);
			this.m_GroupBoxEditable.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.m_GroupBoxEditable.Location = new System.Drawing.Point(303, 75);
			this.m_GroupBoxEditable.Name = "m_GroupBoxEditable";
			this.m_GroupBoxEditable.Size = new System.Drawing.Size(296, 208);
			this.m_GroupBoxEditable.TabIndex = 0;
			this.m_GroupBoxEditable.TabStop = false;
			// 
			// m_GroupBoxCustomDuty
			// 
			this.m_GroupBoxCustomDuty.BackColor = System.Drawing.SystemColors.Control;
			this.m_GroupBoxCustomDuty.Controls.Add(this.m_rdobtnCustomDutyPercent);
			this.m_GroupBoxCustomDuty.Controls.Add(this.m_rdobtnCustomDutyRs);
			this.m_GroupBoxCustomDuty.Controls.Add(this.m_TPTextBoxCustomValuePercent);
			this.m_GroupBoxCustomDuty.Controls.Add(this.m_LabelCustomDutyValue);
			this.m_GroupBoxCustomDuty.Controls.Add(this.m_LabelCustomDutyPercentValue);
			this.m_GroupBoxCustomDuty.Controls.Add(this.m_TPTextBoxCustomDuty);
			this.m_GroupBoxCustomDuty.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.m_GroupBoxCustomDuty.Location = new System.Drawing.Point(6, 34);
			this.m_GroupBoxCustomDuty.Name = "m_GroupBoxCustomDuty";
			this.m_GroupBoxCustomDuty.Size = new System.Drawing.Size(280, 60);
			this.m_GroupBoxCustomDuty.TabIndex = 20;
			this.m_GroupBoxCustomDuty.TabStop = false;
			this.m_GroupBoxCustomDuty.Text = "Custom Duty";
			// 
			// m_rdobtnCustomDutyPercent
			// 
			this.m_rdobtnCustomDutyPercent.AutoSize = true;
			this.m_rdobtnCustomDutyPercent.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.m_rdobtnCustomDutyPercent.Location = new System.Drawing.Point(8, 33);
			this.m_rdobtnCustomDutyPercent.Name = "m_rdobtnCustomDutyPercent";
			this.m_rdobtnCustomDutyPercent.Size = new System.Drawing.Size(54, 17);
			this.m_rdobtnCustomDutyPercent.TabIndex = 19;
			this.m_rdobtnCustomDutyPercent.TabStop = true;
			this.m_rdobtnCustomDutyPercent.Text = "( %):";
			this.m_rdobtnCustomDutyPercent.UseVisualStyleBackColor = true;
			this.m_rdobtnCustomDutyPercent.CheckedChanged += new System.EventHandler(this.m_rdobtnCustomDutyPercent_CheckedChanged);
			// 
			// m_rdobtnCustomDutyRs
			// 
			this.m_rdobtnCustomDutyRs.AutoSize = true;
			this.m_rdobtnCustomDutyRs.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.m_rdobtnCustomDutyRs.Location = new System.Drawing.Point(8, 12);
			this.m_rdobtnCustomDutyRs.Name = "m_rdobtnCustomDutyRs";
			this.m_rdobtnCustomDutyRs.Size = new System.Drawing.Size(52, 17);
			this.m_rdobtnCustomDutyRs.TabIndex = 16;
			this.m_rdobtnCustomDutyRs.TabStop = true;
			this.m_rdobtnCustomDutyRs.Text = "(Rs):";
			this.m_rdobtnCustomDutyRs.UseVisualStyleBackColor = true;
			this.m_rdobtnCustomDutyRs.CheckedChanged += new System.EventHandler(this.m_rdobtnCustomDutyRs_CheckedChanged);
			// 
			// m_TPTextBoxCustomValuePercent
			// 
			this.m_TPTextBoxCustomValuePercent.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.m_TPTextBoxCustomValuePercent.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.m_TPTextBoxCustomValuePercent.Location = new System.Drawing.Point(211, 35);
			this.m_TPTextBoxCustomValuePercent.MaxLength = 10;
			this.m_TPTextBoxCustomValuePercent.Name = "m_TPTextBoxCustomValuePercent";
			this.m_TPTextBoxCustomValuePercent.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.m_TPTextBoxCustomValuePercent.Size = new System.Drawing.Size(57, 21);
			this.m_TPTextBoxCustomValuePercent.TabIndex = 18;
			this.m_TPTextBoxCustomValuePercent.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_TPTextBoxCustomValuePercent_KeyPress);
			// 
			// m_LabelCustomDutyValue
			// 
			this.m_LabelCustomDutyValue.AutoSize = true;
			this.m_LabelCustomDutyValue.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.m_LabelCustomDutyValue.Location = new System.Drawing.Point(137, 14);
			this.m_LabelCustomDutyValue.Name = "m_LabelCustomDutyValue";
			this.m_LabelCustomDutyValue.Size = new System.Drawing.Size(40, 13);
			this.m_LabelCustomDutyValue.TabIndex = 0;
			this.m_LabelCustomDutyValue.Text = "dsdsd";
			// 
			// m_LabelCustomDutyPercentValue
			// 
			this.m_LabelCustomDutyPercentValue.AutoSize = true;
			this.m_LabelCustomDutyPercentValue.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.m_LabelCustomDutyPercentValue.Location = new System.Drawing.Point(137, 37);
			this.m_LabelCustomDutyPercentValue.Name = "m_LabelCustomDutyPercentValue";
			this.m_LabelCustomDutyPercentValue.Size = new System.Drawing.Size(40, 13);
			this.m_LabelCustomDutyPercentValue.TabIndex = 17;
			this.m_LabelCustomDutyPercentValue.Text = "dsdsd";
			// 
			// m_TPTextBoxCustomDuty
			// 
			this.m_TPTextBoxCustomDuty.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.m_TPTextBoxCustomDuty.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.m_TPTextBoxCustomDuty.Location = new System.Drawing.Point(211, 12);
			this.m_TPTextBoxCustomDuty.MaxLength = 10;
			this.m_TPTextBoxCustomDuty.Name = "m_TPTextBoxCustomDuty";
			this.m_TPTextBoxCustomDuty.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.m_TPTextBoxCustomDuty.Size = new System.Drawing.Size(57, 21);
			this.m_TPTextBoxCustomDuty.TabIndex = 8;
			this.m_TPTextBoxCustomDuty.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_TPTextBoxCustomDuty_KeyPress);
			// 
			// m_btnClear
			// 
			this.m_btnClear.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.m_btnClear.Location = new System.Drawing.Point(23, 180);
			this.m_btnClear.Name = "m_btnClear";
			this.m_btnClear.Size = new System.Drawing.Size(70, 23);
			this.m_btnClear.TabIndex = 15;
			this.m_btnClear.Text = "Clear";
			this.m_btnClear.UseVisualStyleBackColor = true;
			this.m_btnClear.Click += new System.EventHandler(this.m_btnClear_Click);
			// 
			// m_BtnSetAsDefault
			// 
			this.m_BtnSetAsDefault.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.m_BtnSetAsDefault.Location = new System.Drawing.Point(105, 180);
			this.m_BtnSetAsDefault.Name = "m_BtnSetAsDefault";
			this.m_BtnSetAsDefault.Size = new System.Drawing.Size(149, 23);
			this.m_BtnSetAsDefault.TabIndex = 14;
			this.m_BtnSetAsDefault.Text = "Set As Default";
			this.m_BtnSetAsDefault.UseVisualStyleBackColor = true;
			this.m_BtnSetAsDefault.Click += new System.EventHandler(this.m_BtnSetAsDefault_Click);
			// 
			// m_BtnRestore
			// 
			this.m_BtnRestore.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.m_BtnRestore.Location = new System.Drawing.Point(184, MCX_TIN_IDENTIFIEROFUNDERLYING);
			this.m_BtnRestore.Name = "m_BtnRestore";
			this.m_BtnRestore.Size = new System.Drawing.Size(70, 23);
			this.m_BtnRestore.TabIndex = 13;
			this.m_BtnRestore.Text = "Restore";
			this.m_BtnRestore.UseVisualStyleBackColor = true;
			this.m_BtnRestore.Click += new System.EventHandler(this.m_BtnRestore_Click);
			// 
			// m_BtnApply
			// 
			this.m_BtnApply.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.m_BtnApply.Location = new System.Drawing.Point(105, MCX_TIN_IDENTIFIEROFUNDERLYING);
			this.m_BtnApply.Name = "m_BtnApply";
			this.m_BtnApply.Size = new System.Drawing.Size(70, 23);
			this.m_BtnApply.TabIndex = 12;
			this.m_BtnApply.Text = "Apply";
			this.m_BtnApply.UseVisualStyleBackColor = true;
			this.m_BtnApply.Click += new System.EventHandler(this.m_BtnApply_Click);
			// 
			// m_BtnEdit
			// 
			this.m_BtnEdit.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.m_BtnEdit.Location = new System.Drawing.Point(23, MCX_TIN_IDENTIFIEROFUNDERLYING);
			this.m_BtnEdit.Name = "m_BtnEdit";
			this.m_BtnEdit.Size = new System.Drawing.Size(70, 23);
			this.m_BtnEdit.TabIndex = 11;
			this.m_BtnEdit.Text = "Edit";
			this.m_BtnEdit.UseVisualStyleBackColor = true;
			this.m_BtnEdit.Click += new System.EventHandler(this.m_BtnEdit_Click);
			// 
			// m_TPTextBoxBankCost
			// 
			this.m_TPTextBoxBankCost.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.m_TPTextBoxBankCost.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.m_TPTextBoxBankCost.Location = new System.Drawing.Point(217, 102);
			this.m_TPTextBoxBankCost.MaxLength = 10;
			this.m_TPTextBoxBankCost.Name = "m_TPTextBoxBankCost";
			this.m_TPTextBoxBankCost.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.m_TPTextBoxBankCost.Size = new System.Drawing.Size(57, 21);
			this.m_TPTextBoxBankCost.TabIndex = 9;
			this.m_TPTextBoxBankCost.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_TPTextBoxBankCost_KeyPress);
			// 
			// m_TPTextBoxCIF
			// 
			this.m_TPTextBoxCIF.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.m_TPTextBoxCIF.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.m_TPTextBoxCIF.Location = new System.Drawing.Point(217, 13);
			this.m_TPTextBoxCIF.MaxLength = 10;
			this.m_TPTextBoxCIF.Name = "m_TPTextBoxCIF";
			this.m_TPTextBoxCIF.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.m_TPTextBoxCIF.Size = new System.Drawing.Size(57, 21);
			this.m_TPTextBoxCIF.TabIndex = 7;
			this.m_TPTextBoxCIF.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_TPTextBoxCIF_KeyPress);
			// 
			// m_LabelFinenessValue
			// 
			this.m_LabelFinenessValue.AutoSize = true;
			this.m_LabelFinenessValue.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.m_LabelFinenessValue.Location = new System.Drawing.Point(145, 129);
			this.m_LabelFinenessValue.Name = "m_LabelFinenessValue";
			this.m_LabelFinenessValue.Size = new System.Drawing.Size(53, 13);
			this.m_LabelFinenessValue.TabIndex = 0;
			this.m_LabelFinenessValue.Text = "ddsdsds";
			// 
			// m_TPComboBoxFineness
			// 
			this.m_TPComboBoxFineness.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_TPComboBoxFineness.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.m_TPComboBoxFineness.ForeColor = System.Drawing.SystemColors.WindowText;
			this.m_TPComboBoxFineness.FormattingEnabled = true;
			this.m_TPComboBoxFineness.Location = new System.Drawing.Point(217, 126);
			this.m_TPComboBoxFineness.Name = "m_TPComboBoxFineness";
			this.m_TPComboBoxFineness.Size = new System.Drawing.Size(57, 21);
			this.m_TPComboBoxFineness.TabIndex = 10;
			// 
			// m_LabelCIFValue
			// 
			this.m_LabelCIFValue.AutoSize = true;
			this.m_LabelCIFValue.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.m_LabelCIFValue.Location = new System.Drawing.Point(145, 18);
			this.m_LabelCIFValue.Name = "m_LabelCIFValue";
			this.m_LabelCIFValue.Size = new System.Drawing.Size(40, 13);
			this.m_LabelCIFValue.TabIndex = 0;
			this.m_LabelCIFValue.Text = "dsdsd";
			// 
			// m_LabelBankCost
			// 
			this.m_LabelBankCost.AutoSize = true;
			this.m_LabelBankCost.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.m_LabelBankCost.Location = new System.Drawing.Point(11, 102);
			this.m_LabelBankCost.Name = "m_LabelBankCost";
			this.m_LabelBankCost.Size = new System.Drawing.Size(92, 13);
			this.m_LabelBankCost.TabIndex = 0;
			this.m_LabelBankCost.Text = "Bank Cost(%) :";
			// 
			// m_LabelFineness
			// 
			this.m_LabelFineness.AutoSize = true;
			this.m_LabelFineness.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.m_LabelFineness.Location = new System.Drawing.Point(11, 126);
			this.m_LabelFineness.Name = "m_LabelFineness";
			this.m_LabelFineness.Size = new System.Drawing.Size(62, 13);
			this.m_LabelFineness.TabIndex = 0;
			this.m_LabelFineness.Text = "Fineness :";
			// 
			// m_LabelBankCostValue
			// 
			this.m_LabelBankCostValue.AutoSize = true;
			this.m_LabelBankCostValue.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.m_LabelBankCostValue.Location = new System.Drawing.Point(145, 104);
			this.m_LabelBankCostValue.Name = "m_LabelBankCostValue";
			this.m_LabelBankCostValue.Size = new System.Drawing.Size(47, 13);
			this.m_LabelBankCostValue.TabIndex = 0;
			this.m_LabelBankCostValue.Text = "ddsdsd";
			// 
			// m_LabelCIF
			// 
			this.m_LabelCIF.AutoSize = true;
			this.m_LabelCIF.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.m_LabelCIF.Location = new System.Drawing.Point(11, 15);
			this.m_LabelCIF.Name = "m_LabelCIF";
			this.m_LabelCIF.Size = new System.Drawing.Size(48, 13);
			this.m_LabelCIF.TabIndex = 0;
			this.m_LabelCIF.Text = "CIF($) :";
			// 
			// m_GroupBoxFixed
			// 
			this.m_GroupBoxFixed.Controls.Add(this.groupBox3);
			this.m_GroupBoxFixed.Controls.Add(this.groupBox2);
			this.m_GroupBoxFixed.Controls.Add(this.groupBox1);
			this.m_GroupBoxFixed.Location = new System.Drawing.Point(17, 5);
			this.m_GroupBoxFixed.Name = "m_GroupBoxFixed";
			this.m_GroupBoxFixed.Size = new System.Drawing.Size(269, 247);
			this.m_GroupBoxFixed.TabIndex = 0;
			this.m_GroupBoxFixed.TabStop = false;
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.m_TPComboBoxFutureSymbol);
			this.groupBox3.Controls.Add(this.m_TPComboBoxFuture);
			this.groupBox3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.groupBox3.Location = new System.Drawing.Point(10, 150);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(245, 87);
			this.groupBox3.TabIndex = 0;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Future Contract";
			// 
			// m_TPComboBoxFutureSymbol
			// 
			this.m_TPComboBoxFutureSymbol.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_TPComboBoxFutureSymbol.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.m_TPComboBoxFutureSymbol.ForeColor = System.Drawing.SystemColors.WindowText;
			this.m_TPComboBoxFutureSymbol.FormattingEnabled = true;
			this.m_TPComboBoxFutureSymbol.Location = new System.Drawing.Point(15, 51);
			this.m_TPComboBoxFutureSymbol.Name = "m_TPComboBoxFutureSymbol";
			this.m_TPComboBoxFutureSymbol.Size = new System.Drawing.Size(216, 21);
			this.m_TPComboBoxFutureSymbol.TabIndex = 6;
			// 
			// m_TPComboBoxFuture
			// 
			this.m_TPComboBoxFuture.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_TPComboBoxFuture.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.m_TPComboBoxFuture.ForeColor = System.Drawing.SystemColors.WindowText;
			this.m_TPComboBoxFuture.FormattingEnabled = true;
			this.m_TPComboBoxFuture.Location = new System.Drawing.Point(15, 24);
			this.m_TPComboBoxFuture.Name = "m_TPComboBoxFuture";
			this.m_TPComboBoxFuture.Size = new System.Drawing.Size(216, 21);
			this.m_TPComboBoxFuture.TabIndex = 5;
			this.m_TPComboBoxFuture.SelectedIndexChanged += new System.EventHandler(this.m_TPComboBoxFuture_SelectedIndexChanged);
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.m_TPComboBoxBaseSymbol);
			this.groupBox2.Controls.Add(this.m_TPComboBoxBase);
			this.groupBox2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.groupBox2.Location = new System.Drawing.Point(10, 61);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(245, 86);
			this.groupBox2.TabIndex = 0;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Base Contract";
			// 
			// m_TPComboBoxBaseSymbol
			// 
			this.m_TPComboBoxBaseSymbol.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_TPComboBoxBaseSymbol.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.m_TPComboBoxBaseSymbol.ForeColor = System.Drawing.SystemColors.WindowText;
			this.m_TPComboBoxBaseSymbol.FormattingEnabled = true;
			this.m_TPComboBoxBaseSymbol.Location = new System.Drawing.Point(15, 50);
			this.m_TPComboBoxBaseSymbol.Name = "m_TPComboBoxBaseSymbol";
			this.m_TPComboBoxBaseSymbol.Size = new System.Drawing.Size(216, 21);
			this.m_TPComboBoxBaseSymbol.TabIndex = 4;
			// 
			// m_TPComboBoxBase
			// 
			this.m_TPComboBoxBase.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_TPComboBoxBase.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.m_TPComboBoxBase.ForeColor = System.Drawing.SystemColors.WindowText;
			this.m_TPComboBoxBase.FormattingEnabled = true;
			this.m_TPComboBoxBase.Location = new System.Drawing.Point(15, 23);
			this.m_TPComboBoxBase.Name = "m_TPComboBoxBase";
			this.m_TPComboBoxBase.Size = new System.Drawing.Size(216, 21);
			this.m_TPComboBoxBase.TabIndex = 3;
			this.m_TPComboBoxBase.SelectedIndexChanged += new System.EventHandler(this.m_TPComboBoxBase_SelectedIndexChanged);
			// 
			// groupBox1
			// 
			this.groupBox1.BackColor = System.Drawing.SystemColors.Control;
			this.groupBox1.Controls.Add(this.m_TPComboBoxSymbol);
			this.groupBox1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.groupBox1.Location = new System.Drawing.Point(10, 10);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(245, 47);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Symbol";
			// 
			// m_TPComboBoxSymbol
			// 
			this.m_TPComboBoxSymbol.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_TPComboBoxSymbol.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.m_TPComboBoxSymbol.ForeColor = System.Drawing.SystemColors.WindowText;
			this.m_TPComboBoxSymbol.FormattingEnabled = true;
			this.m_TPComboBoxSymbol.Location = new System.Drawing.Point(16, 17);
			this.m_TPComboBoxSymbol.Name = "m_TPComboBoxSymbol";
			this.m_TPComboBoxSymbol.Size = new System.Drawing.Size(215, 21);
			this.m_TPComboBoxSymbol.TabIndex = 3;
			this.m_TPComboBoxSymbol.SelectedIndexChanged += new System.EventHandler(this.m_TPComboBoxSymbol_SelectedIndexChanged);
			// 
			// m_PanelGridView
			// 
			this.m_PanelGridView.Controls.Add(this.m_dgvGridView);
			this.m_PanelGridView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_PanelGridView.Location = new System.Drawing.Point(0, 319);
			this.m_PanelGridView.Name = "m_PanelGridView";
			this.m_PanelGridView.Size = new System.Drawing.Size(630, 62);
			this.m_PanelGridView.TabIndex = 7;
			// 
			// m_dgvGridView
			// 
			this.m_dgvGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.m_dgvGridView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_dgvGridView.EnableHeadersVisualStyles = false;
			this.m_dgvGridView.Location = new System.Drawing.Point(0, 0);
			this.m_dgvGridView.Name = "m_dgvGridView";
			this.m_dgvGridView.Size = new System.Drawing.Size(630, 62);
			this.m_dgvGridView.TabIndex = 0;
			this.m_dgvGridView.CellMouseUp += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.m_dgvGridView_CellMouseUp);
			this.m_dgvGridView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_dgvGridView_MouseDown);
			this.m_dgvGridView.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_dgvGridView_RowEnter);
			this.m_dgvGridView.ColumnDisplayIndexChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.m_dgvGridView_ColumnDisplayIndexChanged);
			this.m_dgvGridView.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_dgvGridView_MouseUp);
			this.m_dgvGridView.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_dgvGridView_CellClick);
			this.m_dgvGridView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_dgvGridView_KeyDown);
			this.m_dgvGridView.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.m_dgvGridView_ColumnWidthChanged);
			// 
			// CFrmParityCalculator
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(630, 381);
			this.Controls.Add(this.m_PanelGridView);
			this.Controls.Add(this.m_PanelHeader);
			this.Controls.Add(this.m_PanelLabel);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.Name = "CFrmParityCalculator";
			this.Text = "Parity Calculator";
			this.Load += new System.EventHandler(this.CFrmParityCalculator_Load);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CFrmParityCalculator_FormClosing);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CFrmParityCalculator_KeyDown);
			this.m_ContextMenuStrip.ResumeLayout(false);
			this.m_PanelLabel.ResumeLayout(false);
			this.m_PanelLabel.PerformLayout();
			this.m_PanelHeader.ResumeLayout(false);
			this.m_PanelHeader.PerformLayout();
			this.groupBox4.ResumeLayout(false);
			this.groupBox4.PerformLayout();
			this.m_GroupBoxEditable.ResumeLayout(false);
			this.m_GroupBoxEditable.PerformLayout();
			this.m_GroupBoxCustomDuty.ResumeLayout(false);
			this.m_GroupBoxCustomDuty.PerformLayout();
			this.m_GroupBoxFixed.ResumeLayout(false);
			this.groupBox3.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.m_PanelGridView.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.m_dgvGridView)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion Member Function
	}
}
