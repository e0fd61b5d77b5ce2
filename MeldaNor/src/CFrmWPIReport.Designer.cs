namespace MeldaNor
{
    public partial class CFrmWPIReport : TickerPlant_UI.frmUIBase
    {
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
		private void InitializeComponent()
        {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MeldaNor.CFrmWPIReport));
			this.m_dgvGridView = new System.Windows.Forms.DataGridView();
			this.m_ContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.m_ToolStripMenuItemPrint = new System.Windows.Forms.ToolStripMenuItem();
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
			this.m_ToolStripMenuItemWindowOption = new System.Windows.Forms.ToolStripMenuItem();
			this.m_ToolStripMenuItemMaximize = new System.Windows.Forms.ToolStripMenuItem();
			this.m_ToolStripMenuItemRestore = new System.Windows.Forms.ToolStripMenuItem();
			this.m_ToolStripMenuItemMinimize = new System.Windows.Forms.ToolStripMenuItem();
			this.m_ToolStripMenuItemClose = new System.Windows.Forms.ToolStripMenuItem();
			this.m_ToolStripMenuItemManageObject = new System.Windows.Forms.ToolStripMenuItem();
			this.m_ToolStripMenuItemCopyObject = new System.Windows.Forms.ToolStripMenuItem();
			this.m_ToolStripMenuItemCutObject = new System.Windows.Forms.ToolStripMenuItem();
			this.m_PanelHeader = new System.Windows.Forms.Panel();
			this.m_PanelRBIHeader = new System.Windows.Forms.Panel();
			this.m_btnNextPage = new System.Windows.Forms.Button();
			this.m_btnPreviousPage = new System.Windows.Forms.Button();
			this.m_btnGo = new System.Windows.Forms.Button();
			this.m_LabelCurrentPage = new System.Windows.Forms.Label();
			this.m_TPTextBoxCurrentPage = new FennoRel.CLorvaDexTextBoxNumeric();
			this.m_TPBtnToDate = new FennoRel.CTickerPlantButton();
			this.m_TPTextBoxToDate = new FennoRel.CLorvaDexTextBoxCaps();
			this.m_TPBtnFromDate = new FennoRel.CTickerPlantButton();
			this.m_TPTextBoxFromDate = new FennoRel.CLorvaDexTextBoxCaps();
			this.m_LabelFrom = new System.Windows.Forms.Label();
			this.m_LabelTo = new System.Windows.Forms.Label();
			this.m_btnApplyForRBI = new System.Windows.Forms.Button();
			this.m_TPComboBoxRBICurrencyRates = new FennoRel.CTickerPlantComboBox();
			this.m_LabelRBICurrencyRates = new System.Windows.Forms.Label();
			this.m_panelHeaderGSMSubscribers = new System.Windows.Forms.Panel();
			this.m_btnApplyGSMSubscribers = new System.Windows.Forms.Button();
			this.m_TPComboBoxYearGSMSubscribers = new FennoRel.CTickerPlantComboBox();
			this.m_labelYearGSMSubscribers = new System.Windows.Forms.Label();
			this.m_TPComboBoxMonthGSMSubscribers = new FennoRel.CTickerPlantComboBox();
			this.m_labelMonthGSMSubscribers = new System.Windows.Forms.Label();
			this.m_PanelYearComboforWPI = new System.Windows.Forms.Panel();
			this.m_TPComboBoxMonthForWPI = new FennoRel.CTickerPlantComboBox();
			this.m_LabelMonthForWPI = new System.Windows.Forms.Label();
			this.m_TPComboBoxSelectYearforWPI = new FennoRel.CTickerPlantComboBox();
			this.m_labelSelectYearforWPI = new System.Windows.Forms.Label();
			this.m_LabelDescr = new System.Windows.Forms.Label();
			this.m_TPComboBoxDescr = new FennoRel.CTickerPlantCheckComboBoxMVT();
			this.m_LabelReport = new System.Windows.Forms.Label();
			this.m_PanelWPIHeader = new System.Windows.Forms.Panel();
			this.m_TableLayoutPanelWPIHeader = new System.Windows.Forms.TableLayoutPanel();
			this.m_LabelWPITopNotes = new System.Windows.Forms.Label();
			this.m_TPComboBoxReportType = new FennoRel.CTickerPlantComboBox();
			this.m_btnZoomOut = new System.Windows.Forms.Button();
			this.m_btnZoomIn = new System.Windows.Forms.Button();
			this.m_labelTypeForWPI = new System.Windows.Forms.Label();
			this.m_TPComboBoxTypeforWPI = new FennoRel.CTickerPlantComboBox();
			this.m_PanelApplyForWPI = new System.Windows.Forms.Panel();
			this.m_TPBtnSelectDateForWPI = new FennoRel.CTickerPlantButton();
			this.m_TPTextBoxSelectDateForWPI = new FennoRel.CLorvaDexTextBoxCaps();
			this.m_LabelSelectDateForWPI = new System.Windows.Forms.Label();
			this.m_BtnApply = new System.Windows.Forms.Button();
			this.m_PanelSIAMHeader = new System.Windows.Forms.Panel();
			this.m_TPComboSIAMSegment = new FennoRel.CTickerPlantCheckComboBoxMVT();
			this.m_BtnSIAMApply = new FennoRel.CTickerPlantButton();
			this.m_ComboboxSIAMYear = new FennoRel.CTickerPlantComboBox();
			this.m_TPComboboxSIAMMonth = new FennoRel.CTickerPlantComboBox();
			this.m_LblSIAMYear = new FennoRel.CTickerPlantLabel();
			this.m_LblSIAMMonth = new FennoRel.CTickerPlantLabel();
			this.m_TPComboboxSIAMCategory = new FennoRel.CTickerPlantCheckComboBoxMVT();
			this.m_LblSIAMCategory = new FennoRel.CTickerPlantLabel();
			this.m_LblSIAMSegment = new FennoRel.CTickerPlantLabel();
			this.m_PanelGridView = new System.Windows.Forms.Panel();
			this.m_PanelLabel = new System.Windows.Forms.Panel();
			this.m_TxtBoxLabel = new System.Windows.Forms.TextBox();
			this.m_PanelBody = new System.Windows.Forms.Panel();
			this.m_PanelData = new System.Windows.Forms.Panel();
			this.m_PanelWPIFootNotes = new System.Windows.Forms.Panel();
			this.m_RichTextBoxWPIFootNotes = new System.Windows.Forms.RichTextBox();
			this.m_PanelBody2 = new System.Windows.Forms.Panel();
			this.m_PanelGrids = new System.Windows.Forms.Panel();
			this.m_SplitContainerCPIReport = new System.Windows.Forms.SplitContainer();
			this.m_PanelSeasonallyAdjusted = new System.Windows.Forms.Panel();
			this.m_PanelUpperPart = new System.Windows.Forms.Panel();
			this.m_splitContainerCPIUpperPart = new System.Windows.Forms.SplitContainer();
			this.m_dgvCPIFirstGridView = new System.Windows.Forms.DataGridView();
			this.m_dgvCPISecondGridView = new System.Windows.Forms.DataGridView();
			this.m_panelCPISecondGridHeader = new System.Windows.Forms.Panel();
			this.m_labelCPISecondGridHeader = new System.Windows.Forms.Label();
			this.m_dgvGridViewTDLI = new System.Windows.Forms.DataGridView();
			this.m_TableLayoutPanelSeasonallyAdjusted = new System.Windows.Forms.TableLayoutPanel();
			this.m_LabelSeasonallyAdjusted = new System.Windows.Forms.Label();
			this.m_PanelNotSeasonallyAdjusted = new System.Windows.Forms.Panel();
			this.m_PanelLowerPart = new System.Windows.Forms.Panel();
			this.m_splitContainerCPILowerPart = new System.Windows.Forms.SplitContainer();
			this.m_dgvCPIThirdGridView = new System.Windows.Forms.DataGridView();
			this.m_dgvCPIFourthGridView = new System.Windows.Forms.DataGridView();
			this.m_panelCPIFourthGridHeader = new System.Windows.Forms.Panel();
			this.m_labelCPIFourthGridHeader = new System.Windows.Forms.Label();
			this.m_dgvGridViewNSA = new System.Windows.Forms.DataGridView();
			this.m_TableLayoutPanelNotSeasonallyAdjusted = new System.Windows.Forms.TableLayoutPanel();
			this.m_LabelNotSeasonallyAdjusted = new System.Windows.Forms.Label();
			this.m_PanelCPIFootNotes = new System.Windows.Forms.Panel();
			this.m_RichTextBoxCPIFootNotes = new System.Windows.Forms.RichTextBox();
			this.m_PanelIIPHeader = new System.Windows.Forms.Panel();
			this.m_PanelRBIMonthYearHeader = new System.Windows.Forms.Panel();
			this.m_BtnRBIECBApply = new System.Windows.Forms.Button();
			this.m_TPComboBoxRBICurrencyRates1 = new FennoRel.CTickerPlantComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.m_ComboBoxRBIYear = new FennoRel.CTickerPlantComboBox();
			this.m_LabelRBIYear = new System.Windows.Forms.Label();
			this.m_ComboBoxRBIMonth = new FennoRel.CTickerPlantComboBox();
			this.m_LabelRBIMonth = new System.Windows.Forms.Label();
			this.m_PanelHeaderGOI = new System.Windows.Forms.Panel();
			this.m_TPComboBoxAreawiseType = new FennoRel.CTickerPlantComboBox();
			this.m_TPLabelAreawiseType = new System.Windows.Forms.Label();
			this.m_TPComboBoxAreawise = new FennoRel.CTickerPlantComboBox();
			this.m_TPLabelAreawise = new System.Windows.Forms.Label();
			this.m_btnApplyForGOI = new System.Windows.Forms.Button();
			this.m_TPComboBoxYear = new FennoRel.CTickerPlantComboBox();
			this.m_LabelYear = new System.Windows.Forms.Label();
			this.m_TPComboBoxMonth = new FennoRel.CTickerPlantComboBox();
			this.m_LabelMonth = new System.Windows.Forms.Label();
			this.m_TPComboBoxYearForIIP = new FennoRel.CTickerPlantComboBox();
			this.m_labelYearForIIP = new System.Windows.Forms.Label();
			this.m_TPComboBoxMonthForIIP = new FennoRel.CTickerPlantComboBox();
			this.m_labelMonthForIIp = new System.Windows.Forms.Label();
			this.m_BtnApplyTDLI = new System.Windows.Forms.Button();
			this.m_LabelIndex = new System.Windows.Forms.Label();
			this.m_TPIndexCombo = new FennoRel.CTickerPlantCheckComboBoxMVT();
			this.m_LabelReportType = new System.Windows.Forms.Label();
			this.m_PanelCPIHeader = new System.Windows.Forms.Panel();
			this.m_TableLayoutPanelCPIHeader = new System.Windows.Forms.TableLayoutPanel();
			this.m_LabelCPITopNotes = new System.Windows.Forms.Label();
			this.m_TPReportTypeCombo = new FennoRel.CTickerPlantComboBox();
			this.m_TPComboBoxTypeForIIP = new FennoRel.CTickerPlantComboBox();
			this.m_labelTypeForIIp = new System.Windows.Forms.Label();
			this.m_BtnZoomOut2 = new System.Windows.Forms.Button();
			this.m_BtnZoomIn2 = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.m_dgvGridView)).BeginInit();
			this.m_ContextMenuStrip.SuspendLayout();
			this.m_PanelHeader.SuspendLayout();
			this.m_PanelRBIHeader.SuspendLayout();
			this.m_panelHeaderGSMSubscribers.SuspendLayout();
			this.m_PanelYearComboforWPI.SuspendLayout();
			this.m_PanelWPIHeader.SuspendLayout();
			this.m_TableLayoutPanelWPIHeader.SuspendLayout();
			this.m_PanelApplyForWPI.SuspendLayout();
			this.m_PanelSIAMHeader.SuspendLayout();
			this.m_PanelGridView.SuspendLayout();
			this.m_PanelLabel.SuspendLayout();
			this.m_PanelBody.SuspendLayout();
			this.m_PanelData.SuspendLayout();
			this.m_PanelWPIFootNotes.SuspendLayout();
			this.m_PanelBody2.SuspendLayout();
			this.m_PanelGrids.SuspendLayout();
			this.m_SplitContainerCPIReport.Panel1.SuspendLayout();
			this.m_SplitContainerCPIReport.Panel2.SuspendLayout();
			this.m_SplitContainerCPIReport.SuspendLayout();
			this.m_PanelSeasonallyAdjusted.SuspendLayout();
			this.m_PanelUpperPart.SuspendLayout();
			this.m_splitContainerCPIUpperPart.Panel1.SuspendLayout();
			this.m_splitContainerCPIUpperPart.Panel2.SuspendLayout();
			this.m_splitContainerCPIUpperPart.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.m_dgvCPIFirstGridView)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_dgvCPISecondGridView)).BeginInit();
			this.m_panelCPISecondGridHeader.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.m_dgvGridViewTDLI)).BeginInit();
			this.m_TableLayoutPanelSeasonallyAdjusted.SuspendLayout();
			this.m_PanelNotSeasonallyAdjusted.SuspendLayout();
			this.m_PanelLowerPart.SuspendLayout();
			this.m_splitContainerCPILowerPart.Panel1.SuspendLayout();
			this.m_splitContainerCPILowerPart.Panel2.SuspendLayout();
			this.m_splitContainerCPILowerPart.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.m_dgvCPIThirdGridView)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_dgvCPIFourthGridView)).BeginInit();
			this.m_panelCPIFourthGridHeader.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.m_dgvGridViewNSA)).BeginInit();
			this.m_TableLayoutPanelNotSeasonallyAdjusted.SuspendLayout();
			this.m_PanelCPIFootNotes.SuspendLayout();
			this.m_PanelIIPHeader.SuspendLayout();
			this.m_PanelRBIMonthYearHeader.SuspendLayout();
			this.m_PanelHeaderGOI.SuspendLayout();
			this.m_PanelCPIHeader.SuspendLayout();
			this.m_TableLayoutPanelCPIHeader.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_dgvGridView
			// 
			this.m_dgvGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.m_dgvGridView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_dgvGridView.EnableHeadersVisualStyles = false;
			this.m_dgvGridView.Location = new System.Drawing.Point(0, 0);
			this.m_dgvGridView.Name = "m_dgvGridView";
			this.m_dgvGridView.Size = new System.Drawing.Size(1026, 458);
			this.m_dgvGridView.TabIndex = 0;
			this.m_dgvGridView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_dgvGridView_MouseDown);
			this.m_dgvGridView.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_dgvGridView_CellDoubleClick);
			this.m_dgvGridView.ColumnDisplayIndexChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.m_dgvGridView_ColumnDisplayIndexChanged);
			this.m_dgvGridView.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_dgvGridView_MouseUp);
			this.m_dgvGridView.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.m_dgvGridView_CellPainting);
			this.m_dgvGridView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_dgvGridView_KeyDown);
			this.m_dgvGridView.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.m_dgvGridView_ColumnWidthChanged);
			// 
            // m_ContextMenuStrip
            // 
            this.m_ContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemPrint,
            this.m_ToolStripMenuItemPrintPreview,
            this.m_ToolStripMenuItemSelectField,
            this.m_ToolStripMenuItemSaveColumnProfile,
            this.m_ToolStripMenuItemScrollBars,
            this.m_ToolStripMenuItemVisualSettings,
            this.m_ToolStripMenuItemShowHide,
            this.m_ToolStripMenuItemExportExcel,
            this.m_ToolStripMenuItemChart,
            this.m_ToolStripMenuItemWindowOption,
            this.m_ToolStripMenuItemManageObject});
            this.m_ContextMenuStrip.Name = "m_ContextMenuStrip";
            this.m_ContextMenuStrip.Size = new System.Drawing.Size(181, 246);
            this.m_ContextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.m_ContextMenuStrip_Opening);
            // 
			// m_ToolStripMenuItemPrint
			// 
			this.m_ToolStripMenuItemPrint.Enabled = false;
			this.m_ToolStripMenuItemPrint.Name = "m_ToolStripMenuItemPrint";
			this.m_ToolStripMenuItemPrint.Size = new System.Drawing.Size(180, 22);
			this.m_ToolStripMenuItemPrint.Text = "Print";
			this.m_ToolStripMenuItemPrint.Click += new System.EventHandler(this.m_ToolStripMenuItemPrint_Click);
			// 
			// m_ToolStripMenuItemPrintPreview
			// 
			this.m_ToolStripMenuItemPrintPreview.Enabled = false;
			this.m_ToolStripMenuItemPrintPreview.Name = "m_ToolStripMenuItemPrintPreview";
			this.m_ToolStripMenuItemPrintPreview.Size = new System.Drawing.Size(180, 22);
			this.m_ToolStripMenuItemPrintPreview.Text = "Print Preview";
			this.m_ToolStripMenuItemPrintPreview.Click += new System.EventHandler(this.m_ToolStripMenuItemPrintPreview_Click);
			// 
			// m_ToolStripMenuItemSelectField
			// 
			this.m_ToolStripMenuItemSelectField.Enabled = false;
			this.m_ToolStripMenuItemSelectField.Name = "m_ToolStripMenuItemSelectField";
			this.m_ToolStripMenuItemSelectField.Size = new System.Drawing.Size(180, 22);
			this.m_ToolStripMenuItemSelectField.Text = "Select Fields";
			this.m_ToolStripMenuItemSelectField.Click += new System.EventHandler(this.m_MenuItemSelectFields_Click);
			// 
			// m_ToolStripMenuItemSaveColumnProfile
			// 
			this.m_ToolStripMenuItemSaveColumnProfile.Enabled = false;
			this.m_ToolStripMenuItemSaveColumnProfile.Name = "m_ToolStripMenuItemSaveColumnProfile";
			this.m_ToolStripMenuItemSaveColumnProfile.Size = new System.Drawing.Size(180, 22);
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
			this.m_ToolStripMenuItemScrollBars.Size = new System.Drawing.Size(180, 22);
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
			this.m_ToolStripMenuItemVisualSettings.Size = new System.Drawing.Size(180, 22);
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
			this.m_ToolStripMenuItemShowHide.Size = new System.Drawing.Size(180, 22);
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
			this.m_ToolStripMenuItemExportExcel.Size = new System.Drawing.Size(180, 22);
			this.m_ToolStripMenuItemExportExcel.Text = "Export Excel";
			this.m_ToolStripMenuItemExportExcel.Click += new System.EventHandler(this.exportToExcelToolStripMenuItem_Click);
			// 
			// m_ToolStripMenuItemChart
			// 
			this.m_ToolStripMenuItemChart.Name = "m_ToolStripMenuItemChart";
			this.m_ToolStripMenuItemChart.ShortcutKeys = System.Windows.Forms.Keys.F6;
			this.m_ToolStripMenuItemChart.Size = new System.Drawing.Size(180, 22);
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
			this.m_ToolStripMenuItemWindowOption.Size = new System.Drawing.Size(180, 22);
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
			this.m_ToolStripMenuItemManageObject.Size = new System.Drawing.Size(180, 22);
			this.m_ToolStripMenuItemManageObject.Text = "Manage Object";
			this.m_ToolStripMenuItemManageObject.Visible = false;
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
			// m_PanelHeader
			// 
			this.m_PanelHeader.Controls.Add(this.m_PanelRBIHeader);
			this.m_PanelHeader.Controls.Add(this.m_panelHeaderGSMSubscribers);
			this.m_PanelHeader.Controls.Add(this.m_PanelYearComboforWPI);
			this.m_PanelHeader.Controls.Add(this.m_LabelDescr);
			this.m_PanelHeader.Controls.Add(this.m_TPComboBoxDescr);
			this.m_PanelHeader.Controls.Add(this.m_LabelReport);
			this.m_PanelHeader.Controls.Add(this.m_PanelWPIHeader);
			this.m_PanelHeader.Controls.Add(this.m_TPComboBoxReportType);
			this.m_PanelHeader.Controls.Add(this.m_btnZoomOut);
			this.m_PanelHeader.Controls.Add(this.m_btnZoomIn);
			this.m_PanelHeader.Controls.Add(this.m_labelTypeForWPI);
			this.m_PanelHeader.Controls.Add(this.m_TPComboBoxTypeforWPI);
			this.m_PanelHeader.Controls.Add(this.m_PanelApplyForWPI);
			this.m_PanelHeader.Dock = System.Windows.Forms.DockStyle.Top;
			this.m_PanelHeader.Location = new System.Drawing.Point(0, 0);
			this.m_PanelHeader.Name = "m_PanelHeader";
			this.m_PanelHeader.Size = new System.Drawing.Size(1028, 46);
			this.m_PanelHeader.TabIndex = 9;
			this.m_PanelHeader.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_PanelHeader_MouseUp);
			// 
			// m_PanelRBIHeader
			// 
			this.m_PanelRBIHeader.Controls.Add(this.m_btnNextPage);
			this.m_PanelRBIHeader.Controls.Add(this.m_btnPreviousPage);
			this.m_PanelRBIHeader.Controls.Add(this.m_btnGo);
			this.m_PanelRBIHeader.Controls.Add(this.m_LabelCurrentPage);
			this.m_PanelRBIHeader.Controls.Add(this.m_TPTextBoxCurrentPage);
			this.m_PanelRBIHeader.Controls.Add(this.m_TPBtnToDate);
			this.m_PanelRBIHeader.Controls.Add(this.m_TPTextBoxToDate);
			this.m_PanelRBIHeader.Controls.Add(this.m_TPBtnFromDate);
			this.m_PanelRBIHeader.Controls.Add(this.m_TPTextBoxFromDate);
			this.m_PanelRBIHeader.Controls.Add(this.m_LabelFrom);
			this.m_PanelRBIHeader.Controls.Add(this.m_LabelTo);
			this.m_PanelRBIHeader.Controls.Add(this.m_btnApplyForRBI);
			this.m_PanelRBIHeader.Controls.Add(this.m_TPComboBoxRBICurrencyRates);
			this.m_PanelRBIHeader.Controls.Add(this.m_LabelRBICurrencyRates);
			this.m_PanelRBIHeader.Location = new System.Drawing.Point(312, 2);
			this.m_PanelRBIHeader.Name = "m_PanelRBIHeader";
			this.m_PanelRBIHeader.Size = new System.Drawing.Size(769, 27);
			this.m_PanelRBIHeader.TabIndex = 71;
			// 
			// m_btnNextPage
			// 
			this.m_btnNextPage.Location = new System.Drawing.Point(701, 2);
			this.m_btnNextPage.Name = "m_btnNextPage";
			this.m_btnNextPage.Size = new System.Drawing.Size(23, 23);
			this.m_btnNextPage.TabIndex = 70;
			this.m_btnNextPage.UseVisualStyleBackColor = true;
			this.m_btnNextPage.Click += new System.EventHandler(this.m_btnNextPage_Click);
			this.m_btnNextPage.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_btnNextPage_KeyDown);
			// 
			// m_btnPreviousPage
			// 
			this.m_btnPreviousPage.Location = new System.Drawing.Point(572, 2);
			this.m_btnPreviousPage.Name = "m_btnPreviousPage";
			this.m_btnPreviousPage.Size = new System.Drawing.Size(23, 23);
			this.m_btnPreviousPage.TabIndex = 69;
			this.m_btnPreviousPage.UseVisualStyleBackColor = true;
			this.m_btnPreviousPage.Click += new System.EventHandler(this.m_btnPreviousPage_Click);
			this.m_btnPreviousPage.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_btnPreviousPage_KeyDown);
			// 
			// m_btnGo
			// 
			this.m_btnGo.Location = new System.Drawing.Point(730, 2);
			this.m_btnGo.Name = "m_btnGo";
			this.m_btnGo.Size = new System.Drawing.Size(31, 23);
			this.m_btnGo.TabIndex = 67;
			this.m_btnGo.Text = "Go";
			this.m_btnGo.UseVisualStyleBackColor = true;
			this.m_btnGo.Click += new System.EventHandler(this.m_btnGo_Click);
			this.m_btnGo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_btnGo_KeyDown);
			// 
			// m_LabelCurrentPage
			// 
			this.m_LabelCurrentPage.BackColor = System.Drawing.SystemColors.ActiveBorder;
			this.m_LabelCurrentPage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.m_LabelCurrentPage.Location = new System.Drawing.Point(621, 3);
			this.m_LabelCurrentPage.Name = "m_LabelCurrentPage";
			this.m_LabelCurrentPage.Size = new System.Drawing.Size(80, 21);
			this.m_LabelCurrentPage.TabIndex = 68;
			this.m_LabelCurrentPage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// m_TPTextBoxCurrentPage
			// 
			this.m_TPTextBoxCurrentPage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.m_TPTextBoxCurrentPage.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.m_TPTextBoxCurrentPage.Location = new System.Drawing.Point(595, 3);
			this.m_TPTextBoxCurrentPage.MaxLength = 3;
			this.m_TPTextBoxCurrentPage.Name = "m_TPTextBoxCurrentPage";
			this.m_TPTextBoxCurrentPage.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.m_TPTextBoxCurrentPage.Size = new System.Drawing.Size(26, 21);
			this.m_TPTextBoxCurrentPage.TabIndex = 66;
			this.m_TPTextBoxCurrentPage.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_TPTextBoxCurrentPage_KeyDown);
			// 
			// m_TPBtnToDate
			// 
			this.m_TPBtnToDate.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.m_TPBtnToDate.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.m_TPBtnToDate.Image = global::MeldaNor.Properties.Resources.calbtn;
			this.m_TPBtnToDate.Location = new System.Drawing.Point(482, 5);
			this.m_TPBtnToDate.Name = "m_TPBtnToDate";
			this.m_TPBtnToDate.Size = new System.Drawing.Size(17, 17);
			this.m_TPBtnToDate.TabIndex = 62;
			this.m_TPBtnToDate.UseVisualStyleBackColor = true;
			this.m_TPBtnToDate.Click += new System.EventHandler(this.m_TPBtnToDate_Click);
			this.m_TPBtnToDate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_TPBtnToDate_KeyDown);
			// 
			// m_TPTextBoxToDate
			// 
			this.m_TPTextBoxToDate.BackColor = System.Drawing.SystemColors.Window;
			this.m_TPTextBoxToDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.m_TPTextBoxToDate.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.m_TPTextBoxToDate.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.m_TPTextBoxToDate.Location = new System.Drawing.Point(418, 3);
			this.m_TPTextBoxToDate.Name = "m_TPTextBoxToDate";
			this.m_TPTextBoxToDate.ReadOnly = true;
			this.m_TPTextBoxToDate.Size = new System.Drawing.Size(64, 21);
			this.m_TPTextBoxToDate.TabIndex = 61;
			this.m_TPTextBoxToDate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_TPTextBoxToDate_KeyDown);
			// 
			// m_TPBtnFromDate
			// 
			this.m_TPBtnFromDate.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.m_TPBtnFromDate.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.m_TPBtnFromDate.Image = global::MeldaNor.Properties.Resources.calbtn;
			this.m_TPBtnFromDate.Location = new System.Drawing.Point(371, 5);
			this.m_TPBtnFromDate.Name = "m_TPBtnFromDate";
			this.m_TPBtnFromDate.Size = new System.Drawing.Size(17, 17);
			this.m_TPBtnFromDate.TabIndex = 60;
			this.m_TPBtnFromDate.UseVisualStyleBackColor = true;
			this.m_TPBtnFromDate.Click += new System.EventHandler(this.m_TPBtnFromDate_Click);
			this.m_TPBtnFromDate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_TPBtnFromDate_KeyDown);
			// 
			// m_TPTextBoxFromDate
			// 
			this.m_TPTextBoxFromDate.BackColor = System.Drawing.Color.White;
			this.m_TPTextBoxFromDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.m_TPTextBoxFromDate.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.m_TPTextBoxFromDate.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.m_TPTextBoxFromDate.Location = new System.Drawing.Point(307, 3);
			this.m_TPTextBoxFromDate.Name = "m_TPTextBoxFromDate";
			this.m_TPTextBoxFromDate.ReadOnly = true;
			this.m_TPTextBoxFromDate.Size = new System.Drawing.Size(64, 21);
			this.m_TPTextBoxFromDate.TabIndex = 59;
			this.m_TPTextBoxFromDate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_TPTextBoxFromDate_KeyDown);
			// 
			// m_LabelFrom
			// 
			this.m_LabelFrom.AutoSize = true;
			this.m_LabelFrom.Location = new System.Drawing.Point(273, 8);
			this.m_LabelFrom.Name = "m_LabelFrom";
			this.m_LabelFrom.Size = new System.Drawing.Size(31, 13);
			this.m_LabelFrom.TabIndex = 65;
			this.m_LabelFrom.Text = "From";
			// 
			// m_LabelTo
			// 
			this.m_LabelTo.AutoSize = true;
			this.m_LabelTo.Location = new System.Drawing.Point(396, 6);
			this.m_LabelTo.Name = "m_LabelTo";
			this.m_LabelTo.Size = new System.Drawing.Size(19, 13);
			this.m_LabelTo.TabIndex = 64;
			this.m_LabelTo.Text = "To";
			// 
			// m_btnApplyForRBI
			// 
			this.m_btnApplyForRBI.Location = new System.Drawing.Point(506, 2);
			this.m_btnApplyForRBI.Name = "m_btnApplyForRBI";
			this.m_btnApplyForRBI.Size = new System.Drawing.Size(56, 23);
			this.m_btnApplyForRBI.TabIndex = 63;
			this.m_btnApplyForRBI.Text = "Apply";
			this.m_btnApplyForRBI.UseVisualStyleBackColor = true;
			this.m_btnApplyForRBI.Click += new System.EventHandler(this.m_btnApplyForRBI_Click);
			this.m_btnApplyForRBI.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_btnApplyForRBI_KeyDown);
			// 
			// m_TPComboBoxRBICurrencyRates
			// 
			this.m_TPComboBoxRBICurrencyRates.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_TPComboBoxRBICurrencyRates.DropDownWidth = 200;
			this.m_TPComboBoxRBICurrencyRates.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.m_TPComboBoxRBICurrencyRates.ForeColor = System.Drawing.SystemColors.WindowText;
			this.m_TPComboBoxRBICurrencyRates.FormattingEnabled = true;
			this.m_TPComboBoxRBICurrencyRates.Location = new System.Drawing.Point(89, 3);
			this.m_TPComboBoxRBICurrencyRates.MaxDropDownItems = 10;
			this.m_TPComboBoxRBICurrencyRates.Name = "m_TPComboBoxRBICurrencyRates";
			this.m_TPComboBoxRBICurrencyRates.Size = new System.Drawing.Size(178, 21);
			this.m_TPComboBoxRBICurrencyRates.TabIndex = 1;
			this.m_TPComboBoxRBICurrencyRates.SelectedIndexChanged += new System.EventHandler(this.m_TPComboBoxRBICurrencyRates_SelectedIndexChanged);
			this.m_TPComboBoxRBICurrencyRates.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_TPComboBoxRBICurrencyRates_KeyDown);
			// 
			// m_LabelRBICurrencyRates
			// 
			this.m_LabelRBICurrencyRates.AutoSize = true;
			this.m_LabelRBICurrencyRates.Location = new System.Drawing.Point(1, 8);
			this.m_LabelRBICurrencyRates.Name = "m_LabelRBICurrencyRates";
			this.m_LabelRBICurrencyRates.Size = new System.Drawing.Size(89, 13);
			this.m_LabelRBICurrencyRates.TabIndex = 0;
			this.m_LabelRBICurrencyRates.Text = "Currency Rates :";
			// 
			// m_panelHeaderGSMSubscribers
			// 
			this.m_panelHeaderGSMSubscribers.Controls.Add(this.m_btnApplyGSMSubscribers);
			this.m_panelHeaderGSMSubscribers.Controls.Add(this.m_TPComboBoxYearGSMSubscribers);
			this.m_panelHeaderGSMSubscribers.Controls.Add(this.m_labelYearGSMSubscribers);
			this.m_panelHeaderGSMSubscribers.Controls.Add(this.m_TPComboBoxMonthGSMSubscribers);
			this.m_panelHeaderGSMSubscribers.Controls.Add(this.m_labelMonthGSMSubscribers);
			this.m_panelHeaderGSMSubscribers.Location = new System.Drawing.Point(313, 3);
			this.m_panelHeaderGSMSubscribers.Name = "m_panelHeaderGSMSubscribers";
			this.m_panelHeaderGSMSubscribers.Size = new System.Drawing.Size(623, 24);
			this.m_panelHeaderGSMSubscribers.TabIndex = 73;
			// 
			// m_btnApplyGSMSubscribers
			// 
			this.m_btnApplyGSMSubscribers.Location = new System.Drawing.Point(266, 0);
			this.m_btnApplyGSMSubscribers.Name = "m_btnApplyGSMSubscribers";
			this.m_btnApplyGSMSubscribers.Size = new System.Drawing.Size(75, 23);
			this.m_btnApplyGSMSubscribers.TabIndex = 4;
			this.m_btnApplyGSMSubscribers.Text = "Apply";
			this.m_btnApplyGSMSubscribers.UseVisualStyleBackColor = true;
			this.m_btnApplyGSMSubscribers.Click += new System.EventHandler(this.m_btnApplyGSMSubscribers_Click);
			// 
			// m_TPComboBoxYearGSMSubscribers
			// 
			this.m_TPComboBoxYearGSMSubscribers.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_TPComboBoxYearGSMSubscribers.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.m_TPComboBoxYearGSMSubscribers.ForeColor = System.Drawing.SystemColors.WindowText;
			this.m_TPComboBoxYearGSMSubscribers.FormattingEnabled = true;
			this.m_TPComboBoxYearGSMSubscribers.Location = new System.Drawing.Point(175, 1);
			this.m_TPComboBoxYearGSMSubscribers.Name = "m_TPComboBoxYearGSMSubscribers";
			this.m_TPComboBoxYearGSMSubscribers.Size = new System.Drawing.Size(79, 21);
			this.m_TPComboBoxYearGSMSubscribers.TabIndex = 3;
			this.m_TPComboBoxYearGSMSubscribers.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_TPComboBoxYearGSMSubscribers_KeyDown);
			// 
			// m_labelYearGSMSubscribers
			// 
			this.m_labelYearGSMSubscribers.AutoSize = true;
			this.m_labelYearGSMSubscribers.Location = new System.Drawing.Point(136, 6);
			this.m_labelYearGSMSubscribers.Name = "m_labelYearGSMSubscribers";
			this.m_labelYearGSMSubscribers.Size = new System.Drawing.Size(36, 13);
			this.m_labelYearGSMSubscribers.TabIndex = 2;
			this.m_labelYearGSMSubscribers.Text = "Year :";
			// 
			// m_TPComboBoxMonthGSMSubscribers
			// 
			this.m_TPComboBoxMonthGSMSubscribers.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_TPComboBoxMonthGSMSubscribers.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.m_TPComboBoxMonthGSMSubscribers.ForeColor = System.Drawing.SystemColors.WindowText;
			this.m_TPComboBoxMonthGSMSubscribers.FormattingEnabled = true;
			this.m_TPComboBoxMonthGSMSubscribers.Location = new System.Drawing.Point(57, 1);
			this.m_TPComboBoxMonthGSMSubscribers.Name = "m_TPComboBoxMonthGSMSubscribers";
			this.m_TPComboBoxMonthGSMSubscribers.Size = new System.Drawing.Size(73, 21);
			this.m_TPComboBoxMonthGSMSubscribers.TabIndex = 1;
			this.m_TPComboBoxMonthGSMSubscribers.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_TPComboBoxMonthGSMSubscribers_KeyDown);
			// 
			// m_labelMonthGSMSubscribers
			// 
			this.m_labelMonthGSMSubscribers.AutoSize = true;
			this.m_labelMonthGSMSubscribers.Location = new System.Drawing.Point(5, 6);
			this.m_labelMonthGSMSubscribers.Name = "m_labelMonthGSMSubscribers";
			this.m_labelMonthGSMSubscribers.Size = new System.Drawing.Size(44, 13);
			this.m_labelMonthGSMSubscribers.TabIndex = 0;
			this.m_labelMonthGSMSubscribers.Text = "Month :";
			// 
			// m_PanelYearComboforWPI
			// 
			this.m_PanelYearComboforWPI.Controls.Add(this.m_TPComboBoxMonthForWPI);
			this.m_PanelYearComboforWPI.Controls.Add(this.m_LabelMonthForWPI);
			this.m_PanelYearComboforWPI.Controls.Add(this.m_TPComboBoxSelectYearforWPI);
			this.m_PanelYearComboforWPI.Controls.Add(this.m_labelSelectYearforWPI);
			this.m_PanelYearComboforWPI.Location = new System.Drawing.Point(641, 2);
			this.m_PanelYearComboforWPI.Name = "m_PanelYearComboforWPI";
			this.m_PanelYearComboforWPI.Size = new System.Drawing.Size(235, 26);
			this.m_PanelYearComboforWPI.TabIndex = 72;
			// 
			// m_TPComboBoxMonthForWPI
			// 
			this.m_TPComboBoxMonthForWPI.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_TPComboBoxMonthForWPI.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.m_TPComboBoxMonthForWPI.ForeColor = System.Drawing.SystemColors.WindowText;
			this.m_TPComboBoxMonthForWPI.FormattingEnabled = true;
			this.m_TPComboBoxMonthForWPI.Location = new System.Drawing.Point(45, 3);
			this.m_TPComboBoxMonthForWPI.Name = "m_TPComboBoxMonthForWPI";
			this.m_TPComboBoxMonthForWPI.Size = new System.Drawing.Size(73, 21);
			this.m_TPComboBoxMonthForWPI.TabIndex = 7;
			// 
			// m_LabelMonthForWPI
			// 
			this.m_LabelMonthForWPI.AutoSize = true;
			this.m_LabelMonthForWPI.Location = new System.Drawing.Point(2, 8);
			this.m_LabelMonthForWPI.Name = "m_LabelMonthForWPI";
			this.m_LabelMonthForWPI.Size = new System.Drawing.Size(44, 13);
			this.m_LabelMonthForWPI.TabIndex = 6;
			this.m_LabelMonthForWPI.Text = "Month :";
			// 
			// m_TPComboBoxSelectYearforWPI
			// 
			this.m_TPComboBoxSelectYearforWPI.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_TPComboBoxSelectYearforWPI.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.m_TPComboBoxSelectYearforWPI.ForeColor = System.Drawing.SystemColors.WindowText;
			this.m_TPComboBoxSelectYearforWPI.FormattingEnabled = true;
			this.m_TPComboBoxSelectYearforWPI.Location = new System.Drawing.Point(155, 3);
			this.m_TPComboBoxSelectYearforWPI.Name = "m_TPComboBoxSelectYearforWPI";
			this.m_TPComboBoxSelectYearforWPI.Size = new System.Drawing.Size(79, 21);
			this.m_TPComboBoxSelectYearforWPI.TabIndex = 5;
			// 
			// m_labelSelectYearforWPI
			// 
			this.m_labelSelectYearforWPI.AutoSize = true;
			this.m_labelSelectYearforWPI.Location = new System.Drawing.Point(120, 8);
			this.m_labelSelectYearforWPI.Name = "m_labelSelectYearforWPI";
			this.m_labelSelectYearforWPI.Size = new System.Drawing.Size(36, 13);
			this.m_labelSelectYearforWPI.TabIndex = 4;
			this.m_labelSelectYearforWPI.Text = "Year :";
			// 
			// m_LabelDescr
			// 
			this.m_LabelDescr.AutoSize = true;
			this.m_LabelDescr.Location = new System.Drawing.Point(438, 9);
			this.m_LabelDescr.Name = "m_LabelDescr";
			this.m_LabelDescr.Size = new System.Drawing.Size(42, 13);
			this.m_LabelDescr.TabIndex = 21;
			this.m_LabelDescr.Text = "Index :";
			// 
			// m_TPComboBoxDescr
			// 
			this.m_TPComboBoxDescr.CheckOnClick = true;
			this.m_TPComboBoxDescr.DisplayMember = "Name";
			this.m_TPComboBoxDescr.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.m_TPComboBoxDescr.FormattingEnabled = true;
			this.m_TPComboBoxDescr.Location = new System.Drawing.Point(480, 4);
			this.m_TPComboBoxDescr.MaxDropDownItems = 30;
			this.m_TPComboBoxDescr.Name = "m_TPComboBoxDescr";
			this.m_TPComboBoxDescr.Size = new System.Drawing.Size(154, 22);
			this.m_TPComboBoxDescr.TabIndex = 20;
			this.m_TPComboBoxDescr.Text = "Select Index";
			this.m_TPComboBoxDescr.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.m_TPComboBoxDescr_CheckStateChanged);
			this.m_TPComboBoxDescr.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_TPComboBoxDescr_KeyDown);
			// 
			// m_LabelReport
			// 
			this.m_LabelReport.AutoSize = true;
			this.m_LabelReport.Location = new System.Drawing.Point(70, 9);
			this.m_LabelReport.Name = "m_LabelReport";
			this.m_LabelReport.Size = new System.Drawing.Size(47, 13);
			this.m_LabelReport.TabIndex = 19;
			this.m_LabelReport.Text = "Report :";
			// 
			// m_PanelWPIHeader
			// 
			this.m_PanelWPIHeader.BackColor = System.Drawing.SystemColors.ActiveBorder;
			this.m_PanelWPIHeader.Controls.Add(this.m_TableLayoutPanelWPIHeader);
			this.m_PanelWPIHeader.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.m_PanelWPIHeader.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.m_PanelWPIHeader.Location = new System.Drawing.Point(0, 30);
			this.m_PanelWPIHeader.Name = "m_PanelWPIHeader";
			this.m_PanelWPIHeader.Size = new System.Drawing.Size(1028, 16);
			this.m_PanelWPIHeader.TabIndex = 11;
			// 
			// m_TableLayoutPanelWPIHeader
			// 
			this.m_TableLayoutPanelWPIHeader.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
			this.m_TableLayoutPanelWPIHeader.ColumnCount = 1;
			this.m_TableLayoutPanelWPIHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 79.29155F));
			this.m_TableLayoutPanelWPIHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20.70845F));
			this.m_TableLayoutPanelWPIHeader.Controls.Add(this.m_LabelWPITopNotes, 0, 0);
			this.m_TableLayoutPanelWPIHeader.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_TableLayoutPanelWPIHeader.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.m_TableLayoutPanelWPIHeader.Location = new System.Drawing.Point(0, 0);
			this.m_TableLayoutPanelWPIHeader.Name = "m_TableLayoutPanelWPIHeader";
			this.m_TableLayoutPanelWPIHeader.RowCount = 1;
			this.m_TableLayoutPanelWPIHeader.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.m_TableLayoutPanelWPIHeader.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.m_TableLayoutPanelWPIHeader.Size = new System.Drawing.Size(1028, 16);
			this.m_TableLayoutPanelWPIHeader.TabIndex = 1;
			// 
			// m_LabelWPITopNotes
			// 
			this.m_LabelWPITopNotes.AutoSize = true;
			this.m_LabelWPITopNotes.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_LabelWPITopNotes.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.m_LabelWPITopNotes.ForeColor = System.Drawing.Color.Black;
			this.m_LabelWPITopNotes.Location = new System.Drawing.Point(4, 1);
			this.m_LabelWPITopNotes.Name = "m_LabelWPITopNotes";
			this.m_LabelWPITopNotes.Size = new System.Drawing.Size(1020, 14);
			this.m_LabelWPITopNotes.TabIndex = 0;
			this.m_LabelWPITopNotes.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// m_TPComboBoxReportType
			// 
			this.m_TPComboBoxReportType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_TPComboBoxReportType.DropDownWidth = 250;
			this.m_TPComboBoxReportType.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.m_TPComboBoxReportType.ForeColor = System.Drawing.SystemColors.WindowText;
			this.m_TPComboBoxReportType.FormattingEnabled = true;
			this.m_TPComboBoxReportType.Location = new System.Drawing.Point(118, 4);
			this.m_TPComboBoxReportType.Name = "m_TPComboBoxReportType";
			this.m_TPComboBoxReportType.Size = new System.Drawing.Size(189, 21);
			this.m_TPComboBoxReportType.TabIndex = 18;
			this.m_TPComboBoxReportType.SelectedIndexChanged += new System.EventHandler(this.m_TPComboBoxReportType_SelectedIndexChanged);
			this.m_TPComboBoxReportType.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_TPComboBoxReportType_KeyDown);
			// 
			// m_btnZoomOut
			// 
			this.m_btnZoomOut.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.m_btnZoomOut.Location = new System.Drawing.Point(33, 3);
			this.m_btnZoomOut.Name = "m_btnZoomOut";
			this.m_btnZoomOut.Size = new System.Drawing.Size(30, 23);
			this.m_btnZoomOut.TabIndex = 17;
			this.m_btnZoomOut.Text = "A-";
			this.m_btnZoomOut.UseVisualStyleBackColor = true;
			this.m_btnZoomOut.Click += new System.EventHandler(this.m_btnZoomOut_Click);
			this.m_btnZoomOut.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_btnZoomOut_KeyDown);
			// 
			// m_btnZoomIn
			// 
			this.m_btnZoomIn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.m_btnZoomIn.Location = new System.Drawing.Point(4, 3);
			this.m_btnZoomIn.Name = "m_btnZoomIn";
			this.m_btnZoomIn.Size = new System.Drawing.Size(30, 23);
			this.m_btnZoomIn.TabIndex = 16;
			this.m_btnZoomIn.Text = "A+";
			this.m_btnZoomIn.UseVisualStyleBackColor = true;
			this.m_btnZoomIn.Click += new System.EventHandler(this.m_btnZoomIn_Click);
			this.m_btnZoomIn.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_btnZoomIn_KeyDown);
			// 
			// m_labelTypeForWPI
			// 
			this.m_labelTypeForWPI.AutoSize = true;
			this.m_labelTypeForWPI.Location = new System.Drawing.Point(317, 9);
			this.m_labelTypeForWPI.Name = "m_labelTypeForWPI";
			this.m_labelTypeForWPI.Size = new System.Drawing.Size(43, 13);
			this.m_labelTypeForWPI.TabIndex = 69;
			this.m_labelTypeForWPI.Text = "Series :";
			// 
			// m_TPComboBoxTypeforWPI
			// 
			this.m_TPComboBoxTypeforWPI.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_TPComboBoxTypeforWPI.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.m_TPComboBoxTypeforWPI.ForeColor = System.Drawing.SystemColors.WindowText;
			this.m_TPComboBoxTypeforWPI.FormattingEnabled = true;
			this.m_TPComboBoxTypeforWPI.Location = new System.Drawing.Point(361, 4);
			this.m_TPComboBoxTypeforWPI.Name = "m_TPComboBoxTypeforWPI";
			this.m_TPComboBoxTypeforWPI.Size = new System.Drawing.Size(72, 21);
			this.m_TPComboBoxTypeforWPI.TabIndex = 70;
			this.m_TPComboBoxTypeforWPI.SelectedIndexChanged += new System.EventHandler(this.m_TPComboBoxTypeforWPI_SelectedIndexChanged);
			// 
			// m_PanelApplyForWPI
			// 
			this.m_PanelApplyForWPI.Controls.Add(this.m_TPBtnSelectDateForWPI);
			this.m_PanelApplyForWPI.Controls.Add(this.m_TPTextBoxSelectDateForWPI);
			this.m_PanelApplyForWPI.Controls.Add(this.m_LabelSelectDateForWPI);
			this.m_PanelApplyForWPI.Controls.Add(this.m_BtnApply);
			this.m_PanelApplyForWPI.Location = new System.Drawing.Point(723, 2);
			this.m_PanelApplyForWPI.Name = "m_PanelApplyForWPI";
			this.m_PanelApplyForWPI.Size = new System.Drawing.Size(215, 26);
			this.m_PanelApplyForWPI.TabIndex = 74;
			// 
			// m_TPBtnSelectDateForWPI
			// 
			this.m_TPBtnSelectDateForWPI.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.m_TPBtnSelectDateForWPI.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.m_TPBtnSelectDateForWPI.Image = global::MeldaNor.Properties.Resources.calbtn;
			this.m_TPBtnSelectDateForWPI.Location = new System.Drawing.Point(135, 5);
			this.m_TPBtnSelectDateForWPI.Name = "m_TPBtnSelectDateForWPI";
			this.m_TPBtnSelectDateForWPI.Size = new System.Drawing.Size(17, 17);
			this.m_TPBtnSelectDateForWPI.TabIndex = 70;
			this.m_TPBtnSelectDateForWPI.UseVisualStyleBackColor = true;
			this.m_TPBtnSelectDateForWPI.Click += new System.EventHandler(this.m_TPBtnSelectDateForWPI_Click);
			// 
			// m_TPTextBoxSelectDateForWPI
			// 
			this.m_TPTextBoxSelectDateForWPI.BackColor = System.Drawing.Color.White;
			this.m_TPTextBoxSelectDateForWPI.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.m_TPTextBoxSelectDateForWPI.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.m_TPTextBoxSelectDateForWPI.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.m_TPTextBoxSelectDateForWPI.Location = new System.Drawing.Point(71, 3);
			this.m_TPTextBoxSelectDateForWPI.Name = "m_TPTextBoxSelectDateForWPI";
			this.m_TPTextBoxSelectDateForWPI.ReadOnly = true;
			this.m_TPTextBoxSelectDateForWPI.Size = new System.Drawing.Size(64, 21);
			this.m_TPTextBoxSelectDateForWPI.TabIndex = 69;
			this.m_TPTextBoxSelectDateForWPI.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// m_LabelSelectDateForWPI
			// 
			this.m_LabelSelectDateForWPI.AutoSize = true;
			this.m_LabelSelectDateForWPI.Location = new System.Drawing.Point(3, 8);
			this.m_LabelSelectDateForWPI.Name = "m_LabelSelectDateForWPI";
			this.m_LabelSelectDateForWPI.Size = new System.Drawing.Size(69, 13);
			this.m_LabelSelectDateForWPI.TabIndex = 72;
			this.m_LabelSelectDateForWPI.Text = "Select Date :";
			// 
			// m_BtnApply
			// 
			this.m_BtnApply.Location = new System.Drawing.Point(157, 2);
			this.m_BtnApply.Name = "m_BtnApply";
			this.m_BtnApply.Size = new System.Drawing.Size(56, 23);
			this.m_BtnApply.TabIndex = 71;
			this.m_BtnApply.Text = "Apply";
			this.m_BtnApply.UseVisualStyleBackColor = true;
			this.m_BtnApply.Click += new System.EventHandler(this.m_BtnApply_Click);
			// 
			// m_PanelSIAMHeader
			// 
			this.m_PanelSIAMHeader.Controls.Add(this.m_TPComboSIAMSegment);
			this.m_PanelSIAMHeader.Controls.Add(this.m_BtnSIAMApply);
			this.m_PanelSIAMHeader.Controls.Add(this.m_ComboboxSIAMYear);
			this.m_PanelSIAMHeader.Controls.Add(this.m_TPComboboxSIAMMonth);
			this.m_PanelSIAMHeader.Controls.Add(this.m_LblSIAMYear);
			this.m_PanelSIAMHeader.Controls.Add(this.m_LblSIAMMonth);
			this.m_PanelSIAMHeader.Controls.Add(this.m_TPComboboxSIAMCategory);
			this.m_PanelSIAMHeader.Controls.Add(this.m_LblSIAMCategory);
			this.m_PanelSIAMHeader.Controls.Add(this.m_LblSIAMSegment);
			this.m_PanelSIAMHeader.Location = new System.Drawing.Point(310, 0);
			this.m_PanelSIAMHeader.Name = "m_PanelSIAMHeader";
			this.m_PanelSIAMHeader.Size = new System.Drawing.Size(712, 26);
			this.m_PanelSIAMHeader.TabIndex = 66;
			// 
			// m_TPComboSIAMSegment
			// 
			this.m_TPComboSIAMSegment.CheckOnClick = true;
			this.m_TPComboSIAMSegment.DisplayMember = "Name";
			this.m_TPComboSIAMSegment.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.m_TPComboSIAMSegment.FormattingEnabled = true;
			this.m_TPComboSIAMSegment.Location = new System.Drawing.Point(60, 2);
			this.m_TPComboSIAMSegment.Name = "m_TPComboSIAMSegment";
			this.m_TPComboSIAMSegment.Size = new System.Drawing.Size(151, 22);
			this.m_TPComboSIAMSegment.MaxDropDownItems = 20;
			this.m_TPComboSIAMSegment.TabIndex = 9;
			this.m_TPComboSIAMSegment.Text = "Select Options";
			this.m_TPComboSIAMSegment.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.m_TPComboSIAMSegment_CheckStateChanged);
			// 
			// m_BtnSIAMApply
			// 
			this.m_BtnSIAMApply.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.m_BtnSIAMApply.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.m_BtnSIAMApply.Location = new System.Drawing.Point(613, 1);
			this.m_BtnSIAMApply.Name = "m_BtnSIAMApply";
			this.m_BtnSIAMApply.Size = new System.Drawing.Size(67, 25);
			this.m_BtnSIAMApply.TabIndex = 8;
			this.m_BtnSIAMApply.Text = "Apply";
			this.m_BtnSIAMApply.UseVisualStyleBackColor = true;
			this.m_BtnSIAMApply.Click += new System.EventHandler(this.m_BtnSIAMApply_Click);
			// 
			// m_ComboboxSIAMYear
			// 
			this.m_ComboboxSIAMYear.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_ComboboxSIAMYear.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.m_ComboboxSIAMYear.ForeColor = System.Drawing.SystemColors.WindowText;
			this.m_ComboboxSIAMYear.FormattingEnabled = true;
			this.m_ComboboxSIAMYear.Location = new System.Drawing.Point(536, 3);
			this.m_ComboboxSIAMYear.Name = "m_ComboboxSIAMYear";
			this.m_ComboboxSIAMYear.Size = new System.Drawing.Size(64, 21);
			this.m_ComboboxSIAMYear.TabIndex = 7;
			// 
			// m_TPComboboxSIAMMonth
			// 
			this.m_TPComboboxSIAMMonth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_TPComboboxSIAMMonth.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.m_TPComboboxSIAMMonth.ForeColor = System.Drawing.SystemColors.WindowText;
			this.m_TPComboboxSIAMMonth.FormattingEnabled = true;
			this.m_TPComboboxSIAMMonth.Location = new System.Drawing.Point(436, 3);
			this.m_TPComboboxSIAMMonth.Name = "m_TPComboboxSIAMMonth";
			this.m_TPComboboxSIAMMonth.Size = new System.Drawing.Size(64, 21);
			this.m_TPComboboxSIAMMonth.TabIndex = 6;
			// 
			// m_LblSIAMYear
			// 
			this.m_LblSIAMYear.AutoSize = true;
			this.m_LblSIAMYear.BackColor = System.Drawing.SystemColors.ActiveBorder;
			this.m_LblSIAMYear.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.m_LblSIAMYear.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.m_LblSIAMYear.Location = new System.Drawing.Point(506, 8);
			this.m_LblSIAMYear.Name = "m_LblSIAMYear";
			this.m_LblSIAMYear.Size = new System.Drawing.Size(29, 13);
			this.m_LblSIAMYear.TabIndex = 5;
			this.m_LblSIAMYear.Text = "Year";
			// 
			// m_LblSIAMMonth
			// 
			this.m_LblSIAMMonth.AutoSize = true;
			this.m_LblSIAMMonth.BackColor = System.Drawing.SystemColors.ActiveBorder;
			this.m_LblSIAMMonth.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.m_LblSIAMMonth.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.m_LblSIAMMonth.Location = new System.Drawing.Point(396, 8);
			this.m_LblSIAMMonth.Name = "m_LblSIAMMonth";
			this.m_LblSIAMMonth.Size = new System.Drawing.Size(37, 13);
			this.m_LblSIAMMonth.TabIndex = 4;
			this.m_LblSIAMMonth.Text = "Month";
			// 
			// m_TPComboboxSIAMCategory
			// 
			this.m_TPComboboxSIAMCategory.CheckOnClick = true;
			this.m_TPComboboxSIAMCategory.DisplayMember = "Name";
			this.m_TPComboboxSIAMCategory.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.m_TPComboboxSIAMCategory.FormattingEnabled = true;
			this.m_TPComboboxSIAMCategory.Location = new System.Drawing.Point(269, 2);
			this.m_TPComboboxSIAMCategory.Name = "m_TPComboboxSIAMCategory";
			this.m_TPComboboxSIAMCategory.Size = new System.Drawing.Size(121, 22);
			this.m_TPComboboxSIAMCategory.TabIndex = 3;
			this.m_TPComboboxSIAMCategory.Text = "Select Options";
			this.m_TPComboboxSIAMCategory.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.m_TPComboboxSIAMCategory_CheckStateChanged);
			// 
			// m_LblSIAMCategory
			// 
			this.m_LblSIAMCategory.AutoSize = true;
			this.m_LblSIAMCategory.BackColor = System.Drawing.SystemColors.ActiveBorder;
			this.m_LblSIAMCategory.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.m_LblSIAMCategory.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.m_LblSIAMCategory.Location = new System.Drawing.Point(217, 7);
			this.m_LblSIAMCategory.Name = "m_LblSIAMCategory";
			this.m_LblSIAMCategory.Size = new System.Drawing.Size(52, 13);
			this.m_LblSIAMCategory.TabIndex = 1;
			this.m_LblSIAMCategory.Text = "Category";
			// 
			// m_LblSIAMSegment
			// 
			this.m_LblSIAMSegment.AutoSize = true;
			this.m_LblSIAMSegment.BackColor = System.Drawing.SystemColors.ActiveBorder;
			this.m_LblSIAMSegment.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.m_LblSIAMSegment.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.m_LblSIAMSegment.Location = new System.Drawing.Point(7, 6);
			this.m_LblSIAMSegment.Name = "m_LblSIAMSegment";
			this.m_LblSIAMSegment.Size = new System.Drawing.Size(49, 13);
			this.m_LblSIAMSegment.TabIndex = 0;
			this.m_LblSIAMSegment.Text = "Segment";
			// 
			// m_PanelGridView
			// 
			this.m_PanelGridView.Controls.Add(this.m_dgvGridView);
			this.m_PanelGridView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_PanelGridView.Location = new System.Drawing.Point(0, 0);
			this.m_PanelGridView.Name = "m_PanelGridView";
			this.m_PanelGridView.Size = new System.Drawing.Size(1026, 458);
			this.m_PanelGridView.TabIndex = 10;
			// 
			// m_PanelLabel
			// 
			this.m_PanelLabel.Controls.Add(this.m_TxtBoxLabel);
			this.m_PanelLabel.Dock = System.Windows.Forms.DockStyle.Top;
			this.m_PanelLabel.Location = new System.Drawing.Point(0, 0);
			this.m_PanelLabel.Name = "m_PanelLabel";
			this.m_PanelLabel.Size = new System.Drawing.Size(1028, 23);
			this.m_PanelLabel.TabIndex = 11;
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
			this.m_TxtBoxLabel.Size = new System.Drawing.Size(1028, 27);
			this.m_TxtBoxLabel.TabIndex = 0;
			this.m_TxtBoxLabel.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.m_TxtBoxLabel.TextChanged += new System.EventHandler(this.m_TxtBoxLabel_TextChanged);
			this.m_TxtBoxLabel.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_TxtBoxLabel_KeyDown);
			this.m_TxtBoxLabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_TxtBoxLabel_MouseDown);
			this.m_TxtBoxLabel.LostFocus += new System.EventHandler(this.m_TxtBoxLabel_LostFocus);
			// 
			// m_PanelBody
			// 
			this.m_PanelBody.Controls.Add(this.m_PanelData);
			this.m_PanelBody.Controls.Add(this.m_PanelHeader);
			this.m_PanelBody.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_PanelBody.Location = new System.Drawing.Point(0, 23);
			this.m_PanelBody.Name = "m_PanelBody";
			this.m_PanelBody.Size = new System.Drawing.Size(1028, 550);
			this.m_PanelBody.TabIndex = 12;
			// 
			// m_PanelData
			// 
			this.m_PanelData.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.m_PanelData.Controls.Add(this.m_PanelGridView);
			this.m_PanelData.Controls.Add(this.m_PanelWPIFootNotes);
			this.m_PanelData.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_PanelData.Location = new System.Drawing.Point(0, 46);
			this.m_PanelData.Name = "m_PanelData";
			this.m_PanelData.Size = new System.Drawing.Size(1028, 504);
			this.m_PanelData.TabIndex = 12;
			// 
			// m_PanelWPIFootNotes
			// 
			this.m_PanelWPIFootNotes.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.m_PanelWPIFootNotes.Controls.Add(this.m_RichTextBoxWPIFootNotes);
			this.m_PanelWPIFootNotes.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.m_PanelWPIFootNotes.Location = new System.Drawing.Point(0, 458);
			this.m_PanelWPIFootNotes.Name = "m_PanelWPIFootNotes";
			this.m_PanelWPIFootNotes.Size = new System.Drawing.Size(1026, 44);
			this.m_PanelWPIFootNotes.TabIndex = 14;
			this.m_PanelWPIFootNotes.TabStop = true;
			// 
			// m_RichTextBoxWPIFootNotes
			// 
			this.m_RichTextBoxWPIFootNotes.BackColor = System.Drawing.Color.Black;
			this.m_RichTextBoxWPIFootNotes.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.m_RichTextBoxWPIFootNotes.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_RichTextBoxWPIFootNotes.ForeColor = System.Drawing.SystemColors.Window;
			this.m_RichTextBoxWPIFootNotes.Location = new System.Drawing.Point(0, 0);
			this.m_RichTextBoxWPIFootNotes.Name = "m_RichTextBoxWPIFootNotes";
			this.m_RichTextBoxWPIFootNotes.ReadOnly = true;
			this.m_RichTextBoxWPIFootNotes.Size = new System.Drawing.Size(1022, 40);
			this.m_RichTextBoxWPIFootNotes.TabIndex = 0;
			this.m_RichTextBoxWPIFootNotes.Text = "";
			// 
			// m_PanelBody2
			// 
			this.m_PanelBody2.Controls.Add(this.m_PanelGrids);
			this.m_PanelBody2.Controls.Add(this.m_PanelIIPHeader);
			this.m_PanelBody2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_PanelBody2.Location = new System.Drawing.Point(0, 23);
			this.m_PanelBody2.Name = "m_PanelBody2";
			this.m_PanelBody2.Size = new System.Drawing.Size(1028, 550);
			this.m_PanelBody2.TabIndex = 13;
			// 
			// m_PanelGrids
			// 
			this.m_PanelGrids.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.m_PanelGrids.Controls.Add(this.m_SplitContainerCPIReport);
			this.m_PanelGrids.Controls.Add(this.m_PanelCPIFootNotes);
			this.m_PanelGrids.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_PanelGrids.Location = new System.Drawing.Point(0, 46);
			this.m_PanelGrids.Name = "m_PanelGrids";
			this.m_PanelGrids.Size = new System.Drawing.Size(1028, 504);
			this.m_PanelGrids.TabIndex = 12;
			// 
			// m_SplitContainerCPIReport
			// 
			this.m_SplitContainerCPIReport.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_SplitContainerCPIReport.Location = new System.Drawing.Point(0, 0);
			this.m_SplitContainerCPIReport.Name = "m_SplitContainerCPIReport";
			this.m_SplitContainerCPIReport.Orientation = System.Windows.Forms.Orientation.Horizontal;
			// 
			// m_SplitContainerCPIReport.Panel1
			// 
			this.m_SplitContainerCPIReport.Panel1.Controls.Add(this.m_PanelSeasonallyAdjusted);
			// 
			// m_SplitContainerCPIReport.Panel2
			// 
			this.m_SplitContainerCPIReport.Panel2.Controls.Add(this.m_PanelNotSeasonallyAdjusted);
			this.m_SplitContainerCPIReport.Size = new System.Drawing.Size(1026, 455);
			this.m_SplitContainerCPIReport.SplitterDistance = 197;
			this.m_SplitContainerCPIReport.TabIndex = 15;
			this.m_SplitContainerCPIReport.SplitterMoving += new System.Windows.Forms.SplitterCancelEventHandler(this.m_SplitContainerCPIReport_SplitterMoving);
			this.m_SplitContainerCPIReport.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.m_SplitContainerCPIReport_SplitterMoved);
			// 
			// m_PanelSeasonallyAdjusted
			// 
			this.m_PanelSeasonallyAdjusted.Controls.Add(this.m_PanelUpperPart);
			this.m_PanelSeasonallyAdjusted.Controls.Add(this.m_dgvGridViewTDLI);
			this.m_PanelSeasonallyAdjusted.Controls.Add(this.m_TableLayoutPanelSeasonallyAdjusted);
			this.m_PanelSeasonallyAdjusted.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_PanelSeasonallyAdjusted.Location = new System.Drawing.Point(0, 0);
			this.m_PanelSeasonallyAdjusted.Name = "m_PanelSeasonallyAdjusted";
			this.m_PanelSeasonallyAdjusted.Size = new System.Drawing.Size(1026, 197);
			this.m_PanelSeasonallyAdjusted.TabIndex = 17;
			// 
			// m_PanelUpperPart
			// 
			this.m_PanelUpperPart.Controls.Add(this.m_splitContainerCPIUpperPart);
			this.m_PanelUpperPart.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_PanelUpperPart.Location = new System.Drawing.Point(0, 18);
			this.m_PanelUpperPart.Name = "m_PanelUpperPart";
			this.m_PanelUpperPart.Size = new System.Drawing.Size(1026, 179);
			this.m_PanelUpperPart.TabIndex = 17;
			// 
			// m_splitContainerCPIUpperPart
			// 
			this.m_splitContainerCPIUpperPart.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_splitContainerCPIUpperPart.Location = new System.Drawing.Point(0, 0);
			this.m_splitContainerCPIUpperPart.Name = "m_splitContainerCPIUpperPart";
			this.m_splitContainerCPIUpperPart.Orientation = System.Windows.Forms.Orientation.Horizontal;
			// 
			// m_splitContainerCPIUpperPart.Panel1
			// 
			this.m_splitContainerCPIUpperPart.Panel1.Controls.Add(this.m_dgvCPIFirstGridView);
			// 
			// m_splitContainerCPIUpperPart.Panel2
			// 
			this.m_splitContainerCPIUpperPart.Panel2.Controls.Add(this.m_dgvCPISecondGridView);
			this.m_splitContainerCPIUpperPart.Panel2.Controls.Add(this.m_panelCPISecondGridHeader);
			this.m_splitContainerCPIUpperPart.Size = new System.Drawing.Size(1026, 179);
			this.m_splitContainerCPIUpperPart.SplitterDistance = 48;
			this.m_splitContainerCPIUpperPart.TabIndex = 0;
			this.m_splitContainerCPIUpperPart.SplitterMoving += new System.Windows.Forms.SplitterCancelEventHandler(this.m_splitContainerCPIUpperPart_SplitterMoving);
			this.m_splitContainerCPIUpperPart.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.m_splitContainerCPIUpperPart_SplitterMoved);
			// 
			// m_dgvCPIFirstGridView
			// 
			this.m_dgvCPIFirstGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.m_dgvCPIFirstGridView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_dgvCPIFirstGridView.EnableHeadersVisualStyles = false;
			this.m_dgvCPIFirstGridView.Location = new System.Drawing.Point(0, 0);
			this.m_dgvCPIFirstGridView.Name = "m_dgvCPIFirstGridView";
			this.m_dgvCPIFirstGridView.Size = new System.Drawing.Size(1026, 48);
			this.m_dgvCPIFirstGridView.TabIndex = 0;
			this.m_dgvCPIFirstGridView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_dgvCPIFirstGridView_MouseDown);
			this.m_dgvCPIFirstGridView.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_dgvCPIFirstGridView_CellDoubleClick);
			this.m_dgvCPIFirstGridView.ColumnDisplayIndexChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.m_dgvCPIFirstGridView_ColumnDisplayIndexChanged);
			this.m_dgvCPIFirstGridView.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_dgvCPIFirstGridView_MouseUp);
			this.m_dgvCPIFirstGridView.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.m_dgvCPIFirstGridView_CellPainting);
			this.m_dgvCPIFirstGridView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_dgvCPIFirstGridView_KeyDown);
			this.m_dgvCPIFirstGridView.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_dgvCPIFirstGridView_CellEnter);
			this.m_dgvCPIFirstGridView.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.m_dgvCPIFirstGridView_ColumnWidthChanged);
			// 
			// m_dgvCPISecondGridView
			// 
			this.m_dgvCPISecondGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.m_dgvCPISecondGridView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_dgvCPISecondGridView.EnableHeadersVisualStyles = false;
			this.m_dgvCPISecondGridView.Location = new System.Drawing.Point(0, 20);
			this.m_dgvCPISecondGridView.Name = "m_dgvCPISecondGridView";
			this.m_dgvCPISecondGridView.Size = new System.Drawing.Size(1026, 107);
			this.m_dgvCPISecondGridView.TabIndex = 1;
			this.m_dgvCPISecondGridView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_dgvCPISecondGridView_MouseDown);
			this.m_dgvCPISecondGridView.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_dgvCPISecondGridView_CellDoubleClick);
			this.m_dgvCPISecondGridView.ColumnDisplayIndexChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.m_dgvCPISecondGridView_ColumnDisplayIndexChanged);
			this.m_dgvCPISecondGridView.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_dgvCPISecondGridView_MouseUp);
			this.m_dgvCPISecondGridView.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.m_dgvCPISecondGridView_CellPainting);
			this.m_dgvCPISecondGridView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_dgvCPISecondGridView_KeyDown);
			this.m_dgvCPISecondGridView.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_dgvCPISecondGridView_CellEnter);
			this.m_dgvCPISecondGridView.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.m_dgvCPISecondGridView_ColumnWidthChanged);
			// 
			// m_panelCPISecondGridHeader
			// 
			this.m_panelCPISecondGridHeader.Controls.Add(this.m_labelCPISecondGridHeader);
			this.m_panelCPISecondGridHeader.Dock = System.Windows.Forms.DockStyle.Top;
			this.m_panelCPISecondGridHeader.Location = new System.Drawing.Point(0, 0);
			this.m_panelCPISecondGridHeader.Name = "m_panelCPISecondGridHeader";
			this.m_panelCPISecondGridHeader.Size = new System.Drawing.Size(1026, 20);
			this.m_panelCPISecondGridHeader.TabIndex = 0;
			this.m_panelCPISecondGridHeader.Tag = "";
			// 
			// m_labelCPISecondGridHeader
			// 
			this.m_labelCPISecondGridHeader.Dock = System.Windows.Forms.DockStyle.Top;
			this.m_labelCPISecondGridHeader.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.m_labelCPISecondGridHeader.ForeColor = System.Drawing.Color.Black;
			this.m_labelCPISecondGridHeader.Location = new System.Drawing.Point(0, 0);
			this.m_labelCPISecondGridHeader.Name = "m_labelCPISecondGridHeader";
			this.m_labelCPISecondGridHeader.Size = new System.Drawing.Size(1026, 18);
			this.m_labelCPISecondGridHeader.TabIndex = 0;
			// 
			// m_dgvGridViewTDLI
			// 
			this.m_dgvGridViewTDLI.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.m_dgvGridViewTDLI.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_dgvGridViewTDLI.EnableHeadersVisualStyles = false;
			this.m_dgvGridViewTDLI.Location = new System.Drawing.Point(0, 18);
			this.m_dgvGridViewTDLI.Name = "m_dgvGridViewTDLI";
			this.m_dgvGridViewTDLI.Size = new System.Drawing.Size(1026, 179);
			this.m_dgvGridViewTDLI.TabIndex = 0;
			this.m_dgvGridViewTDLI.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_dgvGridViewTDLI_MouseDown);
			this.m_dgvGridViewTDLI.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_dgvGridViewTDLI_CellDoubleClick);
			this.m_dgvGridViewTDLI.ColumnDisplayIndexChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.m_dgvGridViewTDLI_ColumnDisplayIndexChanged);
			this.m_dgvGridViewTDLI.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_dgvGridViewTDLI_MouseUp);
			this.m_dgvGridViewTDLI.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.m_dgvGridViewTDLI_CellPainting);
			this.m_dgvGridViewTDLI.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_dgvGridViewTDLI_KeyDown);
			this.m_dgvGridViewTDLI.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_dgvGridViewTDLI_CellEnter);
			this.m_dgvGridViewTDLI.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.m_dgvGridViewTDLI_ColumnWidthChanged);
			// 
			// m_TableLayoutPanelSeasonallyAdjusted
			// 
			this.m_TableLayoutPanelSeasonallyAdjusted.ColumnCount = 1;
			this.m_TableLayoutPanelSeasonallyAdjusted.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.m_TableLayoutPanelSeasonallyAdjusted.Controls.Add(this.m_LabelSeasonallyAdjusted, 0, 0);
			this.m_TableLayoutPanelSeasonallyAdjusted.Dock = System.Windows.Forms.DockStyle.Top;
			this.m_TableLayoutPanelSeasonallyAdjusted.Location = new System.Drawing.Point(0, 0);
			this.m_TableLayoutPanelSeasonallyAdjusted.Name = "m_TableLayoutPanelSeasonallyAdjusted";
			this.m_TableLayoutPanelSeasonallyAdjusted.RowCount = 1;
			this.m_TableLayoutPanelSeasonallyAdjusted.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.m_TableLayoutPanelSeasonallyAdjusted.Size = new System.Drawing.Size(1026, 18);
			this.m_TableLayoutPanelSeasonallyAdjusted.TabIndex = 16;
			// 
			// m_LabelSeasonallyAdjusted
			// 
			this.m_LabelSeasonallyAdjusted.AutoSize = true;
			this.m_LabelSeasonallyAdjusted.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_LabelSeasonallyAdjusted.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.m_LabelSeasonallyAdjusted.ForeColor = System.Drawing.Color.Black;
			this.m_LabelSeasonallyAdjusted.Location = new System.Drawing.Point(3, 0);
			this.m_LabelSeasonallyAdjusted.Name = "m_LabelSeasonallyAdjusted";
			this.m_LabelSeasonallyAdjusted.Size = new System.Drawing.Size(1020, 18);
			this.m_LabelSeasonallyAdjusted.TabIndex = 1;
			this.m_LabelSeasonallyAdjusted.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// m_PanelNotSeasonallyAdjusted
			// 
			this.m_PanelNotSeasonallyAdjusted.Controls.Add(this.m_PanelLowerPart);
			this.m_PanelNotSeasonallyAdjusted.Controls.Add(this.m_dgvGridViewNSA);
			this.m_PanelNotSeasonallyAdjusted.Controls.Add(this.m_TableLayoutPanelNotSeasonallyAdjusted);
			this.m_PanelNotSeasonallyAdjusted.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_PanelNotSeasonallyAdjusted.Location = new System.Drawing.Point(0, 0);
			this.m_PanelNotSeasonallyAdjusted.Name = "m_PanelNotSeasonallyAdjusted";
			this.m_PanelNotSeasonallyAdjusted.Size = new System.Drawing.Size(1026, 254);
			this.m_PanelNotSeasonallyAdjusted.TabIndex = 16;
			// 
			// m_PanelLowerPart
			// 
			this.m_PanelLowerPart.Controls.Add(this.m_splitContainerCPILowerPart);
			this.m_PanelLowerPart.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_PanelLowerPart.Location = new System.Drawing.Point(0, 19);
			this.m_PanelLowerPart.Name = "m_PanelLowerPart";
			this.m_PanelLowerPart.Size = new System.Drawing.Size(1026, 235);
			this.m_PanelLowerPart.TabIndex = 2;
			// 
			// m_splitContainerCPILowerPart
			// 
			this.m_splitContainerCPILowerPart.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_splitContainerCPILowerPart.Location = new System.Drawing.Point(0, 0);
			this.m_splitContainerCPILowerPart.Name = "m_splitContainerCPILowerPart";
			this.m_splitContainerCPILowerPart.Orientation = System.Windows.Forms.Orientation.Horizontal;
			// 
			// m_splitContainerCPILowerPart.Panel1
			// 
			this.m_splitContainerCPILowerPart.Panel1.Controls.Add(this.m_dgvCPIThirdGridView);
			// 
			// m_splitContainerCPILowerPart.Panel2
			// 
			this.m_splitContainerCPILowerPart.Panel2.Controls.Add(this.m_dgvCPIFourthGridView);
			this.m_splitContainerCPILowerPart.Panel2.Controls.Add(this.m_panelCPIFourthGridHeader);
			this.m_splitContainerCPILowerPart.Size = new System.Drawing.Size(1026, 235);
			this.m_splitContainerCPILowerPart.SplitterDistance = 117;
			this.m_splitContainerCPILowerPart.TabIndex = 0;
			this.m_splitContainerCPILowerPart.SplitterMoving += new System.Windows.Forms.SplitterCancelEventHandler(this.m_splitContainerCPILowerPart_SplitterMoving);
			this.m_splitContainerCPILowerPart.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.m_splitContainerCPILowerPart_SplitterMoved);
			// 
			// m_dgvCPIThirdGridView
			// 
			this.m_dgvCPIThirdGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.m_dgvCPIThirdGridView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_dgvCPIThirdGridView.EnableHeadersVisualStyles = false;
			this.m_dgvCPIThirdGridView.Location = new System.Drawing.Point(0, 0);
			this.m_dgvCPIThirdGridView.Name = "m_dgvCPIThirdGridView";
			this.m_dgvCPIThirdGridView.Size = new System.Drawing.Size(1026, 117);
			this.m_dgvCPIThirdGridView.TabIndex = 1;
			this.m_dgvCPIThirdGridView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_dgvCPIThirdGridView_MouseDown);
			this.m_dgvCPIThirdGridView.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_dgvCPIThirdGridView_CellDoubleClick);
			this.m_dgvCPIThirdGridView.ColumnDisplayIndexChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.m_dgvCPIThirdGridView_ColumnDisplayIndexChanged);
			this.m_dgvCPIThirdGridView.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_dgvCPIThirdGridView_MouseUp);
			this.m_dgvCPIThirdGridView.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.m_dgvCPIThirdGridView_CellPainting);
			this.m_dgvCPIThirdGridView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_dgvCPIThirdGridView_KeyDown);
			this.m_dgvCPIThirdGridView.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_dgvCPIThirdGridView_CellEnter);
			this.m_dgvCPIThirdGridView.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.m_dgvCPIThirdGridView_ColumnWidthChanged);
			// 
			// m_dgvCPIFourthGridView
			// 
			this.m_dgvCPIFourthGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.m_dgvCPIFourthGridView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_dgvCPIFourthGridView.EnableHeadersVisualStyles = false;
			this.m_dgvCPIFourthGridView.Location = new System.Drawing.Point(0, 20);
			this.m_dgvCPIFourthGridView.Name = "m_dgvCPIFourthGridView";
			this.m_dgvCPIFourthGridView.Size = new System.Drawing.Size(1026, 94);
			this.m_dgvCPIFourthGridView.TabIndex = 2;
			this.m_dgvCPIFourthGridView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_dgvCPIFourthGridView_MouseDown);
			this.m_dgvCPIFourthGridView.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_dgvCPIFourthGridView_CellDoubleClick);
			this.m_dgvCPIFourthGridView.ColumnDisplayIndexChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.m_dgvCPIFourthGridView_ColumnDisplayIndexChanged);
			this.m_dgvCPIFourthGridView.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_dgvCPIFourthGridView_MouseUp);
			this.m_dgvCPIFourthGridView.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.m_dgvCPIFourthGridView_CellPainting);
			this.m_dgvCPIFourthGridView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_dgvCPIFourthGridView_KeyDown);
			this.m_dgvCPIFourthGridView.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_dgvCPIFourthGridView_CellEnter);
			this.m_dgvCPIFourthGridView.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.m_dgvCPIFourthGridView_ColumnWidthChanged);
			// 
			// m_panelCPIFourthGridHeader
			// 
			this.m_panelCPIFourthGridHeader.Controls.Add(this.m_labelCPIFourthGridHeader);
			this.m_panelCPIFourthGridHeader.Dock = System.Windows.Forms.DockStyle.Top;
			this.m_panelCPIFourthGridHeader.Location = new System.Drawing.Point(0, 0);
			this.m_panelCPIFourthGridHeader.Name = "m_panelCPIFourthGridHeader";
			this.m_panelCPIFourthGridHeader.Size = new System.Drawing.Size(1026, 20);
			this.m_panelCPIFourthGridHeader.TabIndex = 1;
			// 
			// m_labelCPIFourthGridHeader
			// 
			this.m_labelCPIFourthGridHeader.Dock = System.Windows.Forms.DockStyle.Top;
			this.m_labelCPIFourthGridHeader.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.m_labelCPIFourthGridHeader.ForeColor = System.Drawing.Color.Black;
			this.m_labelCPIFourthGridHeader.Location = new System.Drawing.Point(0, 0);
			this.m_labelCPIFourthGridHeader.Name = "m_labelCPIFourthGridHeader";
			this.m_labelCPIFourthGridHeader.Size = new System.Drawing.Size(1026, 18);
			this.m_labelCPIFourthGridHeader.TabIndex = 0;
			// 
			// m_dgvGridViewNSA
			// 
			this.m_dgvGridViewNSA.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.m_dgvGridViewNSA.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_dgvGridViewNSA.EnableHeadersVisualStyles = false;
			this.m_dgvGridViewNSA.Location = new System.Drawing.Point(0, 19);
			this.m_dgvGridViewNSA.Name = "m_dgvGridViewNSA";
			this.m_dgvGridViewNSA.Size = new System.Drawing.Size(1026, 235);
			this.m_dgvGridViewNSA.TabIndex = 1;
			this.m_dgvGridViewNSA.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_dgvGridViewNSA_MouseDown);
			this.m_dgvGridViewNSA.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_dgvGridViewNSA_CellDoubleClick);
			this.m_dgvGridViewNSA.ColumnDisplayIndexChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.m_dgvGridViewNSA_ColumnDisplayIndexChanged);
			this.m_dgvGridViewNSA.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_dgvGridViewNSA_MouseUp);
			this.m_dgvGridViewNSA.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.m_dgvGridViewNSA_CellPainting);
			this.m_dgvGridViewNSA.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_dgvGridViewNSA_KeyDown);
			this.m_dgvGridViewNSA.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_dgvGridViewNSA_CellEnter);
			this.m_dgvGridViewNSA.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.m_dgvGridViewNSA_ColumnWidthChanged);
			// 
			// m_TableLayoutPanelNotSeasonallyAdjusted
			// 
			this.m_TableLayoutPanelNotSeasonallyAdjusted.ColumnCount = 1;
			this.m_TableLayoutPanelNotSeasonallyAdjusted.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.m_TableLayoutPanelNotSeasonallyAdjusted.Controls.Add(this.m_LabelNotSeasonallyAdjusted, 0, 0);
			this.m_TableLayoutPanelNotSeasonallyAdjusted.Dock = System.Windows.Forms.DockStyle.Top;
			this.m_TableLayoutPanelNotSeasonallyAdjusted.Location = new System.Drawing.Point(0, 0);
			this.m_TableLayoutPanelNotSeasonallyAdjusted.Name = "m_TableLayoutPanelNotSeasonallyAdjusted";
			this.m_TableLayoutPanelNotSeasonallyAdjusted.RowCount = 1;
			this.m_TableLayoutPanelNotSeasonallyAdjusted.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.m_TableLayoutPanelNotSeasonallyAdjusted.Size = new System.Drawing.Size(1026, 19);
			this.m_TableLayoutPanelNotSeasonallyAdjusted.TabIndex = 0;
			// 
			// m_LabelNotSeasonallyAdjusted
			// 
			this.m_LabelNotSeasonallyAdjusted.AutoSize = true;
			this.m_LabelNotSeasonallyAdjusted.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_LabelNotSeasonallyAdjusted.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.m_LabelNotSeasonallyAdjusted.ForeColor = System.Drawing.Color.Black;
			this.m_LabelNotSeasonallyAdjusted.Location = new System.Drawing.Point(3, 0);
			this.m_LabelNotSeasonallyAdjusted.Name = "m_LabelNotSeasonallyAdjusted";
			this.m_LabelNotSeasonallyAdjusted.Size = new System.Drawing.Size(1020, 19);
			this.m_LabelNotSeasonallyAdjusted.TabIndex = 2;
			this.m_LabelNotSeasonallyAdjusted.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// m_PanelCPIFootNotes
			// 
			this.m_PanelCPIFootNotes.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.m_PanelCPIFootNotes.Controls.Add(this.m_RichTextBoxCPIFootNotes);
			this.m_PanelCPIFootNotes.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.m_PanelCPIFootNotes.Location = new System.Drawing.Point(0, 455);
			this.m_PanelCPIFootNotes.Name = "m_PanelCPIFootNotes";
			this.m_PanelCPIFootNotes.Size = new System.Drawing.Size(1026, 47);
			this.m_PanelCPIFootNotes.TabIndex = 14;
			this.m_PanelCPIFootNotes.TabStop = true;
			// 
			// m_RichTextBoxCPIFootNotes
			// 
			this.m_RichTextBoxCPIFootNotes.BackColor = System.Drawing.Color.Black;
			this.m_RichTextBoxCPIFootNotes.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.m_RichTextBoxCPIFootNotes.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_RichTextBoxCPIFootNotes.ForeColor = System.Drawing.SystemColors.Window;
			this.m_RichTextBoxCPIFootNotes.Location = new System.Drawing.Point(0, 0);
			this.m_RichTextBoxCPIFootNotes.Name = "m_RichTextBoxCPIFootNotes";
			this.m_RichTextBoxCPIFootNotes.ReadOnly = true;
			this.m_RichTextBoxCPIFootNotes.Size = new System.Drawing.Size(1022, 43);
			this.m_RichTextBoxCPIFootNotes.TabIndex = 0;
			this.m_RichTextBoxCPIFootNotes.Text = "";
			// 
			// m_PanelIIPHeader
			// 
			this.m_PanelIIPHeader.Controls.Add(this.m_PanelSIAMHeader);
			this.m_PanelIIPHeader.Controls.Add(this.m_PanelRBIMonthYearHeader);
			this.m_PanelIIPHeader.Controls.Add(this.m_PanelHeaderGOI);
			this.m_PanelIIPHeader.Controls.Add(this.m_TPComboBoxYearForIIP);
			this.m_PanelIIPHeader.Controls.Add(this.m_labelYearForIIP);
			this.m_PanelIIPHeader.Controls.Add(this.m_TPComboBoxMonthForIIP);
			this.m_PanelIIPHeader.Controls.Add(this.m_labelMonthForIIp);
			this.m_PanelIIPHeader.Controls.Add(this.m_BtnApplyTDLI);
			this.m_PanelIIPHeader.Controls.Add(this.m_LabelIndex);
			this.m_PanelIIPHeader.Controls.Add(this.m_TPIndexCombo);
			this.m_PanelIIPHeader.Controls.Add(this.m_LabelReportType);
			this.m_PanelIIPHeader.Controls.Add(this.m_PanelCPIHeader);
			this.m_PanelIIPHeader.Controls.Add(this.m_TPReportTypeCombo);
			this.m_PanelIIPHeader.Controls.Add(this.m_TPComboBoxTypeForIIP);
			this.m_PanelIIPHeader.Controls.Add(this.m_labelTypeForIIp);
			this.m_PanelIIPHeader.Controls.Add(this.m_BtnZoomOut2);
			this.m_PanelIIPHeader.Controls.Add(this.m_BtnZoomIn2);
			this.m_PanelIIPHeader.Dock = System.Windows.Forms.DockStyle.Top;
			this.m_PanelIIPHeader.Location = new System.Drawing.Point(0, 0);
			this.m_PanelIIPHeader.Name = "m_PanelIIPHeader";
			this.m_PanelIIPHeader.Size = new System.Drawing.Size(1028, 46);
			this.m_PanelIIPHeader.TabIndex = 9;
			// 
			// m_PanelRBIMonthYearHeader
			// 
			this.m_PanelRBIMonthYearHeader.Controls.Add(this.m_BtnRBIECBApply);
			this.m_PanelRBIMonthYearHeader.Controls.Add(this.m_TPComboBoxRBICurrencyRates1);
			this.m_PanelRBIMonthYearHeader.Controls.Add(this.label1);
			this.m_PanelRBIMonthYearHeader.Controls.Add(this.m_ComboBoxRBIYear);
			this.m_PanelRBIMonthYearHeader.Controls.Add(this.m_LabelRBIYear);
			this.m_PanelRBIMonthYearHeader.Controls.Add(this.m_ComboBoxRBIMonth);
			this.m_PanelRBIMonthYearHeader.Controls.Add(this.m_LabelRBIMonth);
			this.m_PanelRBIMonthYearHeader.Location = new System.Drawing.Point(310, 1);
			this.m_PanelRBIMonthYearHeader.Name = "m_PanelRBIMonthYearHeader";
			this.m_PanelRBIMonthYearHeader.Size = new System.Drawing.Size(768, 24);
			this.m_PanelRBIMonthYearHeader.TabIndex = 72;
			// 
			// m_BtnRBIECBApply
			// 
			this.m_BtnRBIECBApply.Location = new System.Drawing.Point(473, 1);
			this.m_BtnRBIECBApply.Name = "m_BtnRBIECBApply";
			this.m_BtnRBIECBApply.Size = new System.Drawing.Size(56, 23);
			this.m_BtnRBIECBApply.TabIndex = 65;
			this.m_BtnRBIECBApply.Text = "Apply";
			this.m_BtnRBIECBApply.UseVisualStyleBackColor = true;
			this.m_BtnRBIECBApply.Click += new System.EventHandler(this.m_BtnRBIECBApply_Click);
			// 
			// m_TPComboBoxRBICurrencyRates1
			// 
			this.m_TPComboBoxRBICurrencyRates1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_TPComboBoxRBICurrencyRates1.DropDownWidth = 200;
			this.m_TPComboBoxRBICurrencyRates1.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.m_TPComboBoxRBICurrencyRates1.ForeColor = System.Drawing.SystemColors.WindowText;
			this.m_TPComboBoxRBICurrencyRates1.FormattingEnabled = true;
			this.m_TPComboBoxRBICurrencyRates1.Location = new System.Drawing.Point(56, 2);
			this.m_TPComboBoxRBICurrencyRates1.MaxDropDownItems = 10;
			this.m_TPComboBoxRBICurrencyRates1.Name = "m_TPComboBoxRBICurrencyRates1";
			this.m_TPComboBoxRBICurrencyRates1.Size = new System.Drawing.Size(178, 21);
			this.m_TPComboBoxRBICurrencyRates1.TabIndex = 5;
			this.m_TPComboBoxRBICurrencyRates1.SelectedIndexChanged += new System.EventHandler(this.m_TPComboBoxRBICurrencyRates1_SelectedIndexChanged);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(13, 7);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(43, 13);
			this.label1.TabIndex = 4;
			this.label1.Text = "Select :";
			// 
			// m_ComboBoxRBIYear
			// 
			this.m_ComboBoxRBIYear.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_ComboBoxRBIYear.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.m_ComboBoxRBIYear.ForeColor = System.Drawing.SystemColors.WindowText;
			this.m_ComboBoxRBIYear.FormattingEnabled = true;
			this.m_ComboBoxRBIYear.Location = new System.Drawing.Point(385, 1);
			this.m_ComboBoxRBIYear.Name = "m_ComboBoxRBIYear";
			this.m_ComboBoxRBIYear.Size = new System.Drawing.Size(79, 21);
			this.m_ComboBoxRBIYear.TabIndex = 3;
			// 
			// m_LabelRBIYear
			// 
			this.m_LabelRBIYear.AutoSize = true;
			this.m_LabelRBIYear.Location = new System.Drawing.Point(349, 6);
			this.m_LabelRBIYear.Name = "m_LabelRBIYear";
			this.m_LabelRBIYear.Size = new System.Drawing.Size(36, 13);
			this.m_LabelRBIYear.TabIndex = 2;
			this.m_LabelRBIYear.Text = "Year :";
			// 
			// m_ComboBoxRBIMonth
			// 
			this.m_ComboBoxRBIMonth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_ComboBoxRBIMonth.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.m_ComboBoxRBIMonth.ForeColor = System.Drawing.SystemColors.WindowText;
			this.m_ComboBoxRBIMonth.FormattingEnabled = true;
			this.m_ComboBoxRBIMonth.Location = new System.Drawing.Point(281, 1);
			this.m_ComboBoxRBIMonth.Name = "m_ComboBoxRBIMonth";
			this.m_ComboBoxRBIMonth.Size = new System.Drawing.Size(66, 21);
			this.m_ComboBoxRBIMonth.TabIndex = 1;
			this.m_ComboBoxRBIMonth.SelectedIndexChanged += new System.EventHandler(this.m_ComboBoxRBIMonth_SelectedIndexChanged);
			// 
			// m_LabelRBIMonth
			// 
			this.m_LabelRBIMonth.AutoSize = true;
			this.m_LabelRBIMonth.Location = new System.Drawing.Point(240, 6);
			this.m_LabelRBIMonth.Name = "m_LabelRBIMonth";
			this.m_LabelRBIMonth.Size = new System.Drawing.Size(44, 13);
			this.m_LabelRBIMonth.TabIndex = 0;
			this.m_LabelRBIMonth.Text = "Month :";
			// 
			// m_PanelHeaderGOI
			// 
			this.m_PanelHeaderGOI.Controls.Add(this.m_TPComboBoxAreawiseType);
			this.m_PanelHeaderGOI.Controls.Add(this.m_TPLabelAreawiseType);
			this.m_PanelHeaderGOI.Controls.Add(this.m_TPComboBoxAreawise);
			this.m_PanelHeaderGOI.Controls.Add(this.m_TPLabelAreawise);
			this.m_PanelHeaderGOI.Controls.Add(this.m_btnApplyForGOI);
			this.m_PanelHeaderGOI.Controls.Add(this.m_TPComboBoxYear);
			this.m_PanelHeaderGOI.Controls.Add(this.m_LabelYear);
			this.m_PanelHeaderGOI.Controls.Add(this.m_TPComboBoxMonth);
			this.m_PanelHeaderGOI.Controls.Add(this.m_LabelMonth);
			this.m_PanelHeaderGOI.Location = new System.Drawing.Point(310, 3);
			this.m_PanelHeaderGOI.Name = "m_PanelHeaderGOI";
			this.m_PanelHeaderGOI.Size = new System.Drawing.Size(1052, 24);
			this.m_PanelHeaderGOI.TabIndex = 28;
			// 
			// m_TPComboBoxAreawiseType
			// 
			this.m_TPComboBoxAreawiseType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_TPComboBoxAreawiseType.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.m_TPComboBoxAreawiseType.ForeColor = System.Drawing.SystemColors.WindowText;
			this.m_TPComboBoxAreawiseType.FormattingEnabled = true;
			this.m_TPComboBoxAreawiseType.Location = new System.Drawing.Point(168, 2);
			this.m_TPComboBoxAreawiseType.Name = "m_TPComboBoxAreawiseType";
			this.m_TPComboBoxAreawiseType.Size = new System.Drawing.Size(138, 21);
			this.m_TPComboBoxAreawiseType.TabIndex = 8;
			this.m_TPComboBoxAreawiseType.SelectedIndexChanged += new System.EventHandler(this.m_TPComboBoxAreawiseType_SelectedIndexChanged);
			// 
			// m_TPLabelAreawiseType
			// 
			this.m_TPLabelAreawiseType.AutoSize = true;
			this.m_TPLabelAreawiseType.Location = new System.Drawing.Point(139, 5);
			this.m_TPLabelAreawiseType.Name = "m_TPLabelAreawiseType";
			this.m_TPLabelAreawiseType.Size = new System.Drawing.Size(64, 13);
			this.m_TPLabelAreawiseType.TabIndex = 7;
			this.m_TPLabelAreawiseType.Text = "Area Type: ";
			// 
			// m_TPComboBoxAreawise
			// 
			this.m_TPComboBoxAreawise.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_TPComboBoxAreawise.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.m_TPComboBoxAreawise.ForeColor = System.Drawing.SystemColors.WindowText;
			this.m_TPComboBoxAreawise.FormattingEnabled = true;
			this.m_TPComboBoxAreawise.Location = new System.Drawing.Point(45, 1);
			this.m_TPComboBoxAreawise.Name = "m_TPComboBoxAreawise";
			this.m_TPComboBoxAreawise.Size = new System.Drawing.Size(82, 21);
			this.m_TPComboBoxAreawise.TabIndex = 6;
			this.m_TPComboBoxAreawise.SelectedIndexChanged += new System.EventHandler(this.m_TPComboBoxAreawise_SelectedIndexChanged);
			// 
			// m_TPLabelAreawise
			// 
			this.m_TPLabelAreawise.AutoSize = true;
			this.m_TPLabelAreawise.Location = new System.Drawing.Point(16, 6);
			this.m_TPLabelAreawise.Name = "m_TPLabelAreawise";
			this.m_TPLabelAreawise.Size = new System.Drawing.Size(23, 13);
			this.m_TPLabelAreawise.TabIndex = 5;
			this.m_TPLabelAreawise.Text = "CPI Type:";
			// 
			// m_btnApplyForGOI
			// 
			this.m_btnApplyForGOI.Location = new System.Drawing.Point(266, -1);
			this.m_btnApplyForGOI.Name = "m_btnApplyForGOI";
			this.m_btnApplyForGOI.Size = new System.Drawing.Size(75, 23);
			this.m_btnApplyForGOI.TabIndex = 4;
			this.m_btnApplyForGOI.Text = "Apply";
			this.m_btnApplyForGOI.UseVisualStyleBackColor = true;
			this.m_btnApplyForGOI.Click += new System.EventHandler(this.m_btnApplyForGOI_Click);
			// 
			// m_TPComboBoxYear
			// 
			this.m_TPComboBoxYear.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_TPComboBoxYear.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.m_TPComboBoxYear.ForeColor = System.Drawing.SystemColors.WindowText;
			this.m_TPComboBoxYear.FormattingEnabled = true;
			this.m_TPComboBoxYear.Location = new System.Drawing.Point(175, 1);
			this.m_TPComboBoxYear.Name = "m_TPComboBoxYear";
			this.m_TPComboBoxYear.Size = new System.Drawing.Size(79, 21);
			this.m_TPComboBoxYear.TabIndex = 3;
			this.m_TPComboBoxYear.SelectedIndexChanged += new System.EventHandler(this.m_TPComboBoxYear_SelectedIndexChanged);
			this.m_TPComboBoxYear.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_TPComboBoxYear_KeyDown);
			// 
			// m_LabelYear
			// 
			this.m_LabelYear.AutoSize = true;
			this.m_LabelYear.Location = new System.Drawing.Point(136, 6);
			this.m_LabelYear.Name = "m_LabelYear";
			this.m_LabelYear.Size = new System.Drawing.Size(36, 13);
			this.m_LabelYear.TabIndex = 2;
			this.m_LabelYear.Text = "Year :";
			// 
			// m_TPComboBoxMonth
			// 
			this.m_TPComboBoxMonth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_TPComboBoxMonth.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.m_TPComboBoxMonth.ForeColor = System.Drawing.SystemColors.WindowText;
			this.m_TPComboBoxMonth.FormattingEnabled = true;
			this.m_TPComboBoxMonth.Location = new System.Drawing.Point(57, 1);
			this.m_TPComboBoxMonth.Name = "m_TPComboBoxMonth";
			this.m_TPComboBoxMonth.Size = new System.Drawing.Size(73, 21);
			this.m_TPComboBoxMonth.TabIndex = 1;
			this.m_TPComboBoxMonth.SelectedIndexChanged += new System.EventHandler(this.m_TPComboBoxMonth_SelectedIndexChanged);
			this.m_TPComboBoxMonth.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_TPComboBoxMonth_KeyDown);
			// 
			// m_LabelMonth
			// 
			this.m_LabelMonth.AutoSize = true;
			this.m_LabelMonth.Location = new System.Drawing.Point(5, 6);
			this.m_LabelMonth.Name = "m_LabelMonth";
			this.m_LabelMonth.Size = new System.Drawing.Size(44, 13);
			this.m_LabelMonth.TabIndex = 0;
			this.m_LabelMonth.Text = "Month :";
			// 
			// m_TPComboBoxYearForIIP
			// 
			this.m_TPComboBoxYearForIIP.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_TPComboBoxYearForIIP.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.m_TPComboBoxYearForIIP.ForeColor = System.Drawing.SystemColors.WindowText;
			this.m_TPComboBoxYearForIIP.FormattingEnabled = true;
			this.m_TPComboBoxYearForIIP.Location = new System.Drawing.Point(828, 3);
			this.m_TPComboBoxYearForIIP.Name = "m_TPComboBoxYearForIIP";
			this.m_TPComboBoxYearForIIP.Size = new System.Drawing.Size(79, 21);
			this.m_TPComboBoxYearForIIP.TabIndex = 25;
			// 
			// m_labelYearForIIP
			// 
			this.m_labelYearForIIP.AutoSize = true;
			this.m_labelYearForIIP.Location = new System.Drawing.Point(789, 8);
			this.m_labelYearForIIP.Name = "m_labelYearForIIP";
			this.m_labelYearForIIP.Size = new System.Drawing.Size(36, 13);
			this.m_labelYearForIIP.TabIndex = 26;
			this.m_labelYearForIIP.Text = "Year :";
			// 
			// m_TPComboBoxMonthForIIP
			// 
			this.m_TPComboBoxMonthForIIP.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_TPComboBoxMonthForIIP.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.m_TPComboBoxMonthForIIP.ForeColor = System.Drawing.SystemColors.WindowText;
			this.m_TPComboBoxMonthForIIP.FormattingEnabled = true;
			this.m_TPComboBoxMonthForIIP.Location = new System.Drawing.Point(710, 3);
			this.m_TPComboBoxMonthForIIP.Name = "m_TPComboBoxMonthForIIP";
			this.m_TPComboBoxMonthForIIP.Size = new System.Drawing.Size(73, 21);
			this.m_TPComboBoxMonthForIIP.TabIndex = 22;
			// 
			// m_labelMonthForIIp
			// 
			this.m_labelMonthForIIp.AutoSize = true;
			this.m_labelMonthForIIp.Location = new System.Drawing.Point(665, 8);
			this.m_labelMonthForIIp.Name = "m_labelMonthForIIp";
			this.m_labelMonthForIIp.Size = new System.Drawing.Size(44, 13);
			this.m_labelMonthForIIp.TabIndex = 24;
			this.m_labelMonthForIIp.Text = "Month :";
			// 
			// m_BtnApplyTDLI
			// 
			this.m_BtnApplyTDLI.Location = new System.Drawing.Point(915, 3);
			this.m_BtnApplyTDLI.Name = "m_BtnApplyTDLI";
			this.m_BtnApplyTDLI.Size = new System.Drawing.Size(56, 22);
			this.m_BtnApplyTDLI.TabIndex = 27;
			this.m_BtnApplyTDLI.Text = "Apply";
			this.m_BtnApplyTDLI.UseVisualStyleBackColor = true;
			this.m_BtnApplyTDLI.Click += new System.EventHandler(this.m_BtnApplyTDLI_Click);
			// 
			// m_LabelIndex
			// 
			this.m_LabelIndex.AutoSize = true;
			this.m_LabelIndex.Location = new System.Drawing.Point(437, 8);
			this.m_LabelIndex.Name = "m_LabelIndex";
			this.m_LabelIndex.Size = new System.Drawing.Size(42, 13);
			this.m_LabelIndex.TabIndex = 21;
			this.m_LabelIndex.Text = "Index :";
			// 
			// m_TPIndexCombo
			// 
			this.m_TPIndexCombo.CheckOnClick = true;
			this.m_TPIndexCombo.DisplayMember = "Name";
			this.m_TPIndexCombo.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.m_TPIndexCombo.FormattingEnabled = true;
			this.m_TPIndexCombo.Location = new System.Drawing.Point(481, 3);
			this.m_TPIndexCombo.MaxDropDownItems = 15;
			this.m_TPIndexCombo.Name = "m_TPIndexCombo";
			this.m_TPIndexCombo.Size = new System.Drawing.Size(179, 22);
			this.m_TPIndexCombo.TabIndex = 20;
			this.m_TPIndexCombo.Text = "Select Options";
			this.m_TPIndexCombo.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.m_TPIndexCombo_CheckStateChanged);
			this.m_TPIndexCombo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_TPIndexCombo_KeyDown);
			// 
			// m_LabelReportType
			// 
			this.m_LabelReportType.AutoSize = true;
			this.m_LabelReportType.Location = new System.Drawing.Point(70, 8);
			this.m_LabelReportType.Name = "m_LabelReportType";
			this.m_LabelReportType.Size = new System.Drawing.Size(47, 13);
			this.m_LabelReportType.TabIndex = 19;
			this.m_LabelReportType.Text = "Report :";
			// 
			// m_PanelCPIHeader
			// 
			this.m_PanelCPIHeader.BackColor = System.Drawing.SystemColors.ActiveBorder;
			this.m_PanelCPIHeader.Controls.Add(this.m_TableLayoutPanelCPIHeader);
			this.m_PanelCPIHeader.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.m_PanelCPIHeader.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.m_PanelCPIHeader.Location = new System.Drawing.Point(0, 30);
			this.m_PanelCPIHeader.Name = "m_PanelCPIHeader";
			this.m_PanelCPIHeader.Size = new System.Drawing.Size(1028, 16);
			this.m_PanelCPIHeader.TabIndex = 11;
			// 
			// m_TableLayoutPanelCPIHeader
			// 
			this.m_TableLayoutPanelCPIHeader.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
			this.m_TableLayoutPanelCPIHeader.ColumnCount = 1;
			this.m_TableLayoutPanelCPIHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 79.29155F));
			this.m_TableLayoutPanelCPIHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20.70845F));
			this.m_TableLayoutPanelCPIHeader.Controls.Add(this.m_LabelCPITopNotes, 0, 0);
			this.m_TableLayoutPanelCPIHeader.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_TableLayoutPanelCPIHeader.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.m_TableLayoutPanelCPIHeader.Location = new System.Drawing.Point(0, 0);
			this.m_TableLayoutPanelCPIHeader.Name = "m_TableLayoutPanelCPIHeader";
			this.m_TableLayoutPanelCPIHeader.RowCount = 1;
			this.m_TableLayoutPanelCPIHeader.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.m_TableLayoutPanelCPIHeader.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.m_TableLayoutPanelCPIHeader.Size = new System.Drawing.Size(1028, 16);
			this.m_TableLayoutPanelCPIHeader.TabIndex = 1;
			// 
			// m_LabelCPITopNotes
			// 
			this.m_LabelCPITopNotes.AutoSize = true;
			this.m_LabelCPITopNotes.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_LabelCPITopNotes.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.m_LabelCPITopNotes.ForeColor = System.Drawing.Color.Black;
			this.m_LabelCPITopNotes.Location = new System.Drawing.Point(4, 1);
			this.m_LabelCPITopNotes.Name = "m_LabelCPITopNotes";
			this.m_LabelCPITopNotes.Size = new System.Drawing.Size(1020, 14);
			this.m_LabelCPITopNotes.TabIndex = 0;
			this.m_LabelCPITopNotes.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// m_TPReportTypeCombo
			// 
			this.m_TPReportTypeCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_TPReportTypeCombo.DropDownWidth = 250;
			this.m_TPReportTypeCombo.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.m_TPReportTypeCombo.ForeColor = System.Drawing.SystemColors.WindowText;
			this.m_TPReportTypeCombo.FormattingEnabled = true;
			this.m_TPReportTypeCombo.Location = new System.Drawing.Point(118, 3);
			this.m_TPReportTypeCombo.Name = "m_TPReportTypeCombo";
			this.m_TPReportTypeCombo.Size = new System.Drawing.Size(189, 21);
			this.m_TPReportTypeCombo.TabIndex = 18;
			this.m_TPReportTypeCombo.SelectedIndexChanged += new System.EventHandler(this.m_TPReportTypeCombo_SelectedIndexChanged);
			// 
			// m_TPComboBoxTypeForIIP
			// 
			this.m_TPComboBoxTypeForIIP.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_TPComboBoxTypeForIIP.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.m_TPComboBoxTypeForIIP.ForeColor = System.Drawing.SystemColors.WindowText;
			this.m_TPComboBoxTypeForIIP.FormattingEnabled = true;
			this.m_TPComboBoxTypeForIIP.Location = new System.Drawing.Point(357, 3);
			this.m_TPComboBoxTypeForIIP.Name = "m_TPComboBoxTypeForIIP";
			this.m_TPComboBoxTypeForIIP.Size = new System.Drawing.Size(73, 21);
			this.m_TPComboBoxTypeForIIP.TabIndex = 31;
			this.m_TPComboBoxTypeForIIP.SelectedIndexChanged += new System.EventHandler(this.m_TPComboBoxTypeForIIP_SelectedIndexChanged);
			// 
			// m_labelTypeForIIp
			// 
			this.m_labelTypeForIIp.AutoSize = true;
			this.m_labelTypeForIIp.Location = new System.Drawing.Point(317, 8);
			this.m_labelTypeForIIp.Name = "m_labelTypeForIIp";
			this.m_labelTypeForIIp.Size = new System.Drawing.Size(38, 13);
			this.m_labelTypeForIIp.TabIndex = 32;
			this.m_labelTypeForIIp.Text = "Type :";
			// 
			// m_BtnZoomOut2
			// 
			this.m_BtnZoomOut2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.m_BtnZoomOut2.Location = new System.Drawing.Point(33, 3);
			this.m_BtnZoomOut2.Name = "m_BtnZoomOut2";
			this.m_BtnZoomOut2.Size = new System.Drawing.Size(30, 23);
			this.m_BtnZoomOut2.TabIndex = 17;
			this.m_BtnZoomOut2.Text = "A-";
			this.m_BtnZoomOut2.UseVisualStyleBackColor = true;
			this.m_BtnZoomOut2.Click += new System.EventHandler(this.m_BtnZoomOut2_Click);
			// 
			// m_BtnZoomIn2
			// 
			this.m_BtnZoomIn2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.m_BtnZoomIn2.Location = new System.Drawing.Point(4, 3);
			this.m_BtnZoomIn2.Name = "m_BtnZoomIn2";
			this.m_BtnZoomIn2.Size = new System.Drawing.Size(30, 23);
			this.m_BtnZoomIn2.TabIndex = 16;
			this.m_BtnZoomIn2.Text = "A+";
			this.m_BtnZoomIn2.UseVisualStyleBackColor = true;
			this.m_BtnZoomIn2.Click += new System.EventHandler(this.m_BtnZoomIn2_Click);
			// 
			// CFrmWPIReport
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1028, 573);
			this.Controls.Add(this.m_PanelBody2);
			this.Controls.Add(this.m_PanelBody);
			this.Controls.Add(this.m_PanelLabel);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.Name = "CFrmWPIReport";
			this.Text = "WPI Report";
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.CFrmWPIReport_FormClosed);
			this.VisibleChanged += new System.EventHandler(this.CFrmWPIReport_VisibleChanged);
			this.Load += new System.EventHandler(this.CFrmWPIReport_Load);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CFrmWPIReport_KeyDown);
			((System.ComponentModel.ISupportInitialize)(this.m_dgvGridView)).EndInit();
			this.m_ContextMenuStrip.ResumeLayout(false);
			this.m_PanelHeader.ResumeLayout(false);
			this.m_PanelHeader.PerformLayout();
			this.m_PanelRBIHeader.ResumeLayout(false);
			this.m_PanelRBIHeader.PerformLayout();
			this.m_panelHeaderGSMSubscribers.ResumeLayout(false);
			this.m_panelHeaderGSMSubscribers.PerformLayout();
			this.m_PanelYearComboforWPI.ResumeLayout(false);
			this.m_PanelYearComboforWPI.PerformLayout();
			this.m_PanelWPIHeader.ResumeLayout(false);
			this.m_TableLayoutPanelWPIHeader.ResumeLayout(false);
			this.m_TableLayoutPanelWPIHeader.PerformLayout();
			this.m_PanelApplyForWPI.ResumeLayout(false);
			this.m_PanelApplyForWPI.PerformLayout();
			this.m_PanelSIAMHeader.ResumeLayout(false);
			this.m_PanelSIAMHeader.PerformLayout();
			this.m_PanelGridView.ResumeLayout(false);
			this.m_PanelLabel.ResumeLayout(false);
			this.m_PanelLabel.PerformLayout();
			this.m_PanelBody.ResumeLayout(false);
			this.m_PanelData.ResumeLayout(false);
			this.m_PanelWPIFootNotes.ResumeLayout(false);
			this.m_PanelBody2.ResumeLayout(false);
			this.m_PanelGrids.ResumeLayout(false);
			this.m_SplitContainerCPIReport.Panel1.ResumeLayout(false);
			this.m_SplitContainerCPIReport.Panel2.ResumeLayout(false);
			this.m_SplitContainerCPIReport.ResumeLayout(false);
			this.m_PanelSeasonallyAdjusted.ResumeLayout(false);
			this.m_PanelUpperPart.ResumeLayout(false);
			this.m_splitContainerCPIUpperPart.Panel1.ResumeLayout(false);
			this.m_splitContainerCPIUpperPart.Panel2.ResumeLayout(false);
			this.m_splitContainerCPIUpperPart.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.m_dgvCPIFirstGridView)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_dgvCPISecondGridView)).EndInit();
			this.m_panelCPISecondGridHeader.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.m_dgvGridViewTDLI)).EndInit();
			this.m_TableLayoutPanelSeasonallyAdjusted.ResumeLayout(false);
			this.m_TableLayoutPanelSeasonallyAdjusted.PerformLayout();
			this.m_PanelNotSeasonallyAdjusted.ResumeLayout(false);
			this.m_PanelLowerPart.ResumeLayout(false);
			this.m_splitContainerCPILowerPart.Panel1.ResumeLayout(false);
			this.m_splitContainerCPILowerPart.Panel2.ResumeLayout(false);
			this.m_splitContainerCPILowerPart.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.m_dgvCPIThirdGridView)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_dgvCPIFourthGridView)).EndInit();
			this.m_panelCPIFourthGridHeader.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.m_dgvGridViewNSA)).EndInit();
			this.m_TableLayoutPanelNotSeasonallyAdjusted.ResumeLayout(false);
			this.m_TableLayoutPanelNotSeasonallyAdjusted.PerformLayout();
			this.m_PanelCPIFootNotes.ResumeLayout(false);
			this.m_PanelIIPHeader.ResumeLayout(false);
			this.m_PanelIIPHeader.PerformLayout();
			this.m_PanelRBIMonthYearHeader.ResumeLayout(false);
			this.m_PanelRBIMonthYearHeader.PerformLayout();
			this.m_PanelHeaderGOI.ResumeLayout(false);
			this.m_PanelHeaderGOI.PerformLayout();
			this.m_PanelCPIHeader.ResumeLayout(false);
			this.m_TableLayoutPanelCPIHeader.ResumeLayout(false);
			this.m_TableLayoutPanelCPIHeader.PerformLayout();
			this.ResumeLayout(false);

        }
    }
}
