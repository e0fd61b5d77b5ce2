namespace TickerPlant_UI {
    public partial class CFrmFWDRateCalculator : frmUIBaseAsync,IGeneralUIWindow {
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle17 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle18 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle19 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle20 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle21 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle22 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle23 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle24 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle25 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CFrmFWDRateCalculator));
            this.m_ContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.m_ToolStripMenuItemPint = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemPrintPreview = new System.Windows.Forms.ToolStripMenuItem();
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
            this.m_ToolStripMenuItembrokenFwd = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemfwdFwd = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemExportExcel = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemWindowOption = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemMaximize = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemRestore = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemMinimize = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemClose = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.selectFieldsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dataGridViewImageColumn1 = new System.Windows.Forms.DataGridViewImageColumn();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_PanelLabel = new System.Windows.Forms.Panel();
            this.m_TxtBoxLabel = new System.Windows.Forms.TextBox();
            this.dataGridViewImageColumn2 = new System.Windows.Forms.DataGridViewImageColumn();
            this.m_PanelHeader = new System.Windows.Forms.Panel();
            this.m_checkBoxMid = new System.Windows.Forms.CheckBox();
            this.m_TPComboBoxFormat = new FennoRel.CTickerPlantComboBox();
            this.m_LabelFormat = new System.Windows.Forms.Label();
            this.m_TPComboBoxMonthRates = new FennoRel.CTickerPlantComboBox();
            this.m_btnZoomOut = new System.Windows.Forms.Button();
            this.m_btnZoomIn = new System.Windows.Forms.Button();
            this.m_TPComboBoxCurrencyName = new FennoRel.CTickerPlantComboBox();
            this.m_LabelCurrencyName = new System.Windows.Forms.Label();
            this.m_PanelBody = new System.Windows.Forms.Panel();
            this.m_SplitContainerMain = new System.Windows.Forms.SplitContainer();
            this.m_dgvGridView = new System.Windows.Forms.DataGridView();
            this.m_splitContainerCalculation = new System.Windows.Forms.SplitContainer();
            this.monthCalendar1 = new System.Windows.Forms.MonthCalendar();
            this.m_dgvGridViewCalculator = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewImageColumn();
            this.Date = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Days = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SPOT_RATE_BID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SPOT_RATE_ASK = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SWAP_POINT_BID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SWAP_POINT_ASK = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FORWARD_RATE_BID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FORWARD_RATE_ASK = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_dgvGridViewForwards = new System.Windows.Forms.DataGridView();
            this.BaseDateSymbolsColumn = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.BaseDateImageColumn = new System.Windows.Forms.DataGridViewImageColumn();
            this.BaseDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FF1OutrightBid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FF1OutrightAsk = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ForwardDateSymbolsCoulmn = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.ForwardDateImageColumn = new System.Windows.Forms.DataGridViewImageColumn();
            this.ForwardDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FF2OutrightBid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FF2OutrightAsk = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DaysColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FFBid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FFAsk = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FFOutrightBid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FFOutrightAsk = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SpotBid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SpotAsk = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FF1Bid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FF1Ask = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FF2Bid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FF2Ask = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_ContextMenuStrip.SuspendLayout();
            this.m_PanelLabel.SuspendLayout();
            this.m_PanelHeader.SuspendLayout();
            this.m_PanelBody.SuspendLayout();
            this.m_SplitContainerMain.Panel1.SuspendLayout();
            this.m_SplitContainerMain.Panel2.SuspendLayout();
            this.m_SplitContainerMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridView)).BeginInit();
            this.m_splitContainerCalculation.Panel1.SuspendLayout();
            this.m_splitContainerCalculation.Panel2.SuspendLayout();
            this.m_splitContainerCalculation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridViewCalculator)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridViewForwards)).BeginInit();
            this.SuspendLayout();
            // 
            // m_ContextMenuStrip
            // 
            this.m_ContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemPint,
            this.m_ToolStripMenuItemPrintPreview,
            this.m_ToolStripMenuItemScrollBars,
            this.m_ToolStripMenuItemVisualSettings,
            this.m_ToolStripMenuItemShowHide,
            this.m_ToolStripMenuItemExportExcel,
            this.m_ToolStripMenuItemWindowOption,
            this.m_ToolStripMenuItemDelete,
            this.selectFieldsToolStripMenuItem});
            this.m_ContextMenuStrip.Name = "m_ContextMenuStrip";
            this.m_ContextMenuStrip.Size = new System.Drawing.Size(179, 202);
            this.m_ContextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.m_ContextMenuStrip_Opening);
            // 
            // m_ToolStripMenuItemPint
            // 
            this.m_ToolStripMenuItemPint.Name = "m_ToolStripMenuItemPint";
            this.m_ToolStripMenuItemPint.Size = new System.Drawing.Size(178, 22);
            this.m_ToolStripMenuItemPint.Text = "Print";
            this.m_ToolStripMenuItemPint.Click += new System.EventHandler(this.m_ToolStripMenuItemPint_Click);
            // 
            // m_ToolStripMenuItemPrintPreview
            // 
            this.m_ToolStripMenuItemPrintPreview.Name = "m_ToolStripMenuItemPrintPreview";
            this.m_ToolStripMenuItemPrintPreview.Size = new System.Drawing.Size(178, 22);
            this.m_ToolStripMenuItemPrintPreview.Text = "Print Preview";
            this.m_ToolStripMenuItemPrintPreview.Click += new System.EventHandler(this.m_ToolStripMenuItemPrintPreview_Click);
            // 
            // m_ToolStripMenuItemScrollBars
            // 
            this.m_ToolStripMenuItemScrollBars.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemScrollBarNone,
            this.m_ToolStripMenuItemScrollBarHorizontal,
            this.m_ToolStripMenuItemScrollBarVertical,
            this.m_ToolStripMenuItemScrollBarBoth});
            this.m_ToolStripMenuItemScrollBars.Name = "m_ToolStripMenuItemScrollBars";
            this.m_ToolStripMenuItemScrollBars.Size = new System.Drawing.Size(178, 22);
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
            this.m_ToolStripMenuItemVisualSettings.Size = new System.Drawing.Size(178, 22);
            this.m_ToolStripMenuItemVisualSettings.Text = "Visual Settings";
            this.m_ToolStripMenuItemVisualSettings.Click += new System.EventHandler(this.m_ToolStripMenuItemVisualSettings_Click);
            // 
            // m_ToolStripMenuItemShowHide
            // 
            this.m_ToolStripMenuItemShowHide.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemHeader,
            this.m_ToolStripMenuItemTitle,
            this.m_ToolStripMenuItemFloat,
            this.m_ToolStripMenuItemLabel,
            this.m_ToolStripMenuItembrokenFwd,
            this.m_ToolStripMenuItemfwdFwd});
            this.m_ToolStripMenuItemShowHide.Name = "m_ToolStripMenuItemShowHide";
            this.m_ToolStripMenuItemShowHide.Size = new System.Drawing.Size(178, 22);
            this.m_ToolStripMenuItemShowHide.Text = "Show/Hide";
            // 
            // m_ToolStripMenuItemHeader
            // 
            this.m_ToolStripMenuItemHeader.Checked = true;
            this.m_ToolStripMenuItemHeader.CheckOnClick = true;
            this.m_ToolStripMenuItemHeader.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_ToolStripMenuItemHeader.Name = "m_ToolStripMenuItemHeader";
            this.m_ToolStripMenuItemHeader.Size = new System.Drawing.Size(138, 22);
            this.m_ToolStripMenuItemHeader.Text = "Header";
            this.m_ToolStripMenuItemHeader.CheckedChanged += new System.EventHandler(this.m_ToolStripMenuItemHeader_CheckedChanged);
            // 
            // m_ToolStripMenuItemTitle
            // 
            this.m_ToolStripMenuItemTitle.Checked = true;
            this.m_ToolStripMenuItemTitle.CheckOnClick = true;
            this.m_ToolStripMenuItemTitle.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_ToolStripMenuItemTitle.Name = "m_ToolStripMenuItemTitle";
            this.m_ToolStripMenuItemTitle.Size = new System.Drawing.Size(138, 22);
            this.m_ToolStripMenuItemTitle.Text = TERMINAL_COLUMN_DISPLAY_NAME_TITLE;
            this.m_ToolStripMenuItemTitle.CheckedChanged += new System.EventHandler(this.m_ToolStripMenuItemTitle_CheckedChanged);
            // 
            // m_ToolStripMenuItemFloat
            // 
            this.m_ToolStripMenuItemFloat.CheckOnClick = true;
            this.m_ToolStripMenuItemFloat.Name = "m_ToolStripMenuItemFloat";
            this.m_ToolStripMenuItemFloat.Size = new System.Drawing.Size(138, 22);
            this.m_ToolStripMenuItemFloat.Text = "Float";
            this.m_ToolStripMenuItemFloat.CheckedChanged += new System.EventHandler(this.m_ToolStripMenuItemFloat_CheckedChanged);
            // 
            // m_ToolStripMenuItemLabel
            // 
            this.m_ToolStripMenuItemLabel.Checked = true;
            this.m_ToolStripMenuItemLabel.CheckOnClick = true;
            this.m_ToolStripMenuItemLabel.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_ToolStripMenuItemLabel.Name = "m_ToolStripMenuItemLabel";
            this.m_ToolStripMenuItemLabel.Size = new System.Drawing.Size(138, 22);
            this.m_ToolStripMenuItemLabel.Text = "Label";
            this.m_ToolStripMenuItemLabel.CheckedChanged += new System.EventHandler(this.m_ToolStripMenuItemLabel_CheckedChanged);
            // 
            // m_ToolStripMenuItembrokenFwd
            // 
            this.m_ToolStripMenuItembrokenFwd.Checked = true;
            this.m_ToolStripMenuItembrokenFwd.CheckOnClick = true;
            this.m_ToolStripMenuItembrokenFwd.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_ToolStripMenuItembrokenFwd.Name = "m_ToolStripMenuItembrokenFwd";
            this.m_ToolStripMenuItembrokenFwd.Size = new System.Drawing.Size(138, 22);
            this.m_ToolStripMenuItembrokenFwd.Text = "Broken-Fwd";
            this.m_ToolStripMenuItembrokenFwd.CheckedChanged += new System.EventHandler(this.m_ToolStripMenuItembrokenFwd_CheckedChanged);
            // 
            // m_ToolStripMenuItemfwdFwd
            // 
            this.m_ToolStripMenuItemfwdFwd.Checked = true;
            this.m_ToolStripMenuItemfwdFwd.CheckOnClick = true;
            this.m_ToolStripMenuItemfwdFwd.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_ToolStripMenuItemfwdFwd.Name = "m_ToolStripMenuItemfwdFwd";
            this.m_ToolStripMenuItemfwdFwd.Size = new System.Drawing.Size(138, 22);
            this.m_ToolStripMenuItemfwdFwd.Text = "Fwd-Fwds";
            this.m_ToolStripMenuItemfwdFwd.CheckedChanged += new System.EventHandler(this.m_ToolStripMenuItemfwdFwd_CheckedChanged);
            // 
            // m_ToolStripMenuItemExportExcel
            // 
            this.m_ToolStripMenuItemExportExcel.Name = "m_ToolStripMenuItemExportExcel";
            this.m_ToolStripMenuItemExportExcel.Size = new System.Drawing.Size(178, 22);
            this.m_ToolStripMenuItemExportExcel.Text = "Export Excel";
            this.m_ToolStripMenuItemExportExcel.Click += new System.EventHandler(this.exportToExcelToolStripMenuItem_Click);
            // 
            // m_ToolStripMenuItemWindowOption
            // 
            this.m_ToolStripMenuItemWindowOption.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemMaximize,
            this.m_ToolStripMenuItemRestore,
            this.m_ToolStripMenuItemMinimize,
            this.m_ToolStripMenuItemClose});
            this.m_ToolStripMenuItemWindowOption.Name = "m_ToolStripMenuItemWindowOption";
            this.m_ToolStripMenuItemWindowOption.Size = new System.Drawing.Size(178, 22);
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
            // m_ToolStripMenuItemDelete
            // 
            this.m_ToolStripMenuItemDelete.Name = "m_ToolStripMenuItemDelete";
            this.m_ToolStripMenuItemDelete.Size = new System.Drawing.Size(178, 22);
            this.m_ToolStripMenuItemDelete.Text = "Delete";
            this.m_ToolStripMenuItemDelete.Click += new System.EventHandler(this.m_ToolStripMenuItemDelete_Click);
            // 
            // selectFieldsToolStripMenuItem
            // 
            this.selectFieldsToolStripMenuItem.Name = "selectFieldsToolStripMenuItem";
            this.selectFieldsToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F)));
            this.selectFieldsToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.selectFieldsToolStripMenuItem.Text = "Select Fields";
            this.selectFieldsToolStripMenuItem.Click += new System.EventHandler(this.selectFieldsToolStripMenuItem_Click);
            // 
            // dataGridViewImageColumn1
            // 
            this.dataGridViewImageColumn1.HeaderText = "";
            this.dataGridViewImageColumn1.Name = "dataGridViewImageColumn1";
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.HeaderText = "DATE";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.HeaderText = "DAYS";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.HeaderText = "SpotRateBid";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.HeaderText = "SpotRateAsk";
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            // 
            // dataGridViewTextBoxColumn5
            // 
            this.dataGridViewTextBoxColumn5.HeaderText = "SwapPointBid";
            this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            // 
            // dataGridViewTextBoxColumn6
            // 
            this.dataGridViewTextBoxColumn6.HeaderText = "SwapPointAsk";
            this.dataGridViewTextBoxColumn6.Name = "dataGridViewTextBoxColumn6";
            // 
            // dataGridViewTextBoxColumn7
            // 
            this.dataGridViewTextBoxColumn7.HeaderText = "FWDRateBid";
            this.dataGridViewTextBoxColumn7.Name = "dataGridViewTextBoxColumn7";
            // 
            // dataGridViewTextBoxColumn8
            // 
            this.dataGridViewTextBoxColumn8.HeaderText = "FWDRateAsk";
            this.dataGridViewTextBoxColumn8.Name = "dataGridViewTextBoxColumn8";
            // 
            // m_PanelLabel
            // 
            this.m_PanelLabel.Controls.Add(this.m_TxtBoxLabel);
            this.m_PanelLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_PanelLabel.Location = new System.Drawing.Point(0, 0);
            this.m_PanelLabel.Name = "m_PanelLabel";
            this.m_PanelLabel.Size = new System.Drawing.Size(870, 23);
            this.m_PanelLabel.TabIndex = 3;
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
            this.m_TxtBoxLabel.Size = new System.Drawing.Size(870, 27);
            this.m_TxtBoxLabel.TabIndex = 0;
            this.m_TxtBoxLabel.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.m_TxtBoxLabel.TextChanged += new System.EventHandler(this.m_TxtBoxLabel_TextChanged);
            this.m_TxtBoxLabel.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_TxtBoxLabel_KeyDown);
            this.m_TxtBoxLabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_TxtBoxLabel_MouseDown);
            this.m_TxtBoxLabel.LostFocus += new System.EventHandler(this.m_TxtBoxLabel_LostFocus);
            // 
            // dataGridViewImageColumn2
            // 
            this.dataGridViewImageColumn2.HeaderText = "";
            this.dataGridViewImageColumn2.Name = "dataGridViewImageColumn2";
            this.dataGridViewImageColumn2.Width = 35;
            // 
            // m_PanelHeader
            // 
            this.m_PanelHeader.Controls.Add(this.m_checkBoxMid);
            this.m_PanelHeader.Controls.Add(this.m_TPComboBoxFormat);
            this.m_PanelHeader.Controls.Add(this.m_LabelFormat);
            this.m_PanelHeader.Controls.Add(this.m_TPComboBoxMonthRates);
            this.m_PanelHeader.Controls.Add(this.m_btnZoomOut);
            this.m_PanelHeader.Controls.Add(this.m_btnZoomIn);
            this.m_PanelHeader.Controls.Add(this.m_TPComboBoxCurrencyName);
            this.m_PanelHeader.Controls.Add(this.m_LabelCurrencyName);
            this.m_PanelHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_PanelHeader.Location = new System.Drawing.Point(0, 23);
            this.m_PanelHeader.Name = "m_PanelHeader";
            this.m_PanelHeader.Size = new System.Drawing.Size(870, 28);
            this.m_PanelHeader.TabIndex = 5;
            // 
            // m_checkBoxMid
            // 
            this.m_checkBoxMid.AutoSize = true;
            this.m_checkBoxMid.Location = new System.Drawing.Point(554, 6);
            this.m_checkBoxMid.Name = "m_checkBoxMid";
            this.m_checkBoxMid.Size = new System.Drawing.Size(67, 17);
            this.m_checkBoxMid.TabIndex = 7;
            this.m_checkBoxMid.Text = TERMINAL_COLUMN_MID;
            this.m_checkBoxMid.UseVisualStyleBackColor = true;
            this.m_checkBoxMid.Visible = false;
            this.m_checkBoxMid.CheckedChanged += new System.EventHandler(this.m_checkBoxMid_CheckedChanged);
            // 
            // m_TPComboBoxFormat
            // 
            this.m_TPComboBoxFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_TPComboBoxFormat.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPComboBoxFormat.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_TPComboBoxFormat.FormattingEnabled = true;
            this.m_TPComboBoxFormat.Location = new System.Drawing.Point(425, 4);
            this.m_TPComboBoxFormat.Name = "m_TPComboBoxFormat";
            this.m_TPComboBoxFormat.Size = new System.Drawing.Size(100, 21);
            this.m_TPComboBoxFormat.TabIndex = 15;
            this.m_TPComboBoxFormat.SelectedIndexChanged += new System.EventHandler(this.m_TPComboBoxFormat_SelectedIndexChanged);
            // 
            // m_LabelFormat
            // 
            this.m_LabelFormat.AutoSize = true;
            this.m_LabelFormat.Location = new System.Drawing.Point(348, 8);
            this.m_LabelFormat.Name = "m_LabelFormat";
            this.m_LabelFormat.Size = new System.Drawing.Size(77, 13);
            this.m_LabelFormat.TabIndex = 14;
            this.m_LabelFormat.Text = "Quote Format :";
            // 
            // m_TPComboBoxMonthRates
            // 
            this.m_TPComboBoxMonthRates.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_TPComboBoxMonthRates.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPComboBoxMonthRates.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_TPComboBoxMonthRates.FormattingEnabled = true;
            this.m_TPComboBoxMonthRates.Location = new System.Drawing.Point(234, 4);
            this.m_TPComboBoxMonthRates.Name = "m_TPComboBoxMonthRates";
            this.m_TPComboBoxMonthRates.Size = new System.Drawing.Size(112, 21);
            this.m_TPComboBoxMonthRates.TabIndex = 13;
            this.m_TPComboBoxMonthRates.SelectedIndexChanged += new System.EventHandler(this.m_TPComboBoxMonthRates_SelectedIndexChanged);
            // 
            // m_btnZoomOut
            // 
            this.m_btnZoomOut.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_btnZoomOut.Location = new System.Drawing.Point(34, 2);
            this.m_btnZoomOut.Name = "m_btnZoomOut";
            this.m_btnZoomOut.Size = new System.Drawing.Size(30, 23);
            this.m_btnZoomOut.TabIndex = 11;
            this.m_btnZoomOut.Text = "A-";
            this.m_btnZoomOut.UseVisualStyleBackColor = true;
            this.m_btnZoomOut.Click += new System.EventHandler(this.m_btnZoomOut_Click);
            // 
            // m_btnZoomIn
            // 
            this.m_btnZoomIn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_btnZoomIn.Location = new System.Drawing.Point(4, 2);
            this.m_btnZoomIn.Name = "m_btnZoomIn";
            this.m_btnZoomIn.Size = new System.Drawing.Size(30, 23);
            this.m_btnZoomIn.TabIndex = 10;
            this.m_btnZoomIn.Text = "A+";
            this.m_btnZoomIn.UseVisualStyleBackColor = true;
            this.m_btnZoomIn.Click += new System.EventHandler(this.m_btnZoomIn_Click);
            // 
            // m_TPComboBoxCurrencyName
            // 
            this.m_TPComboBoxCurrencyName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_TPComboBoxCurrencyName.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPComboBoxCurrencyName.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_TPComboBoxCurrencyName.FormattingEnabled = true;
            this.m_TPComboBoxCurrencyName.Location = new System.Drawing.Point(157, 4);
            this.m_TPComboBoxCurrencyName.Name = "m_TPComboBoxCurrencyName";
            this.m_TPComboBoxCurrencyName.Size = new System.Drawing.Size(74, 21);
            this.m_TPComboBoxCurrencyName.TabIndex = 1;
            this.m_TPComboBoxCurrencyName.SelectedIndexChanged += new System.EventHandler(this.m_TPComboBoxCurrencyName_SelectedIndexChanged);
            // 
            // m_LabelCurrencyName
            // 
            this.m_LabelCurrencyName.AutoSize = true;
            this.m_LabelCurrencyName.Location = new System.Drawing.Point(70, 8);
            this.m_LabelCurrencyName.Name = "m_LabelCurrencyName";
            this.m_LabelCurrencyName.Size = new System.Drawing.Size(86, 13);
            this.m_LabelCurrencyName.TabIndex = 0;
            this.m_LabelCurrencyName.Text = "Currency Name :";
            // 
            // m_PanelBody
            // 
            this.m_PanelBody.Controls.Add(this.m_SplitContainerMain);
            this.m_PanelBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_PanelBody.Location = new System.Drawing.Point(0, 51);
            this.m_PanelBody.Name = "m_PanelBody";
            this.m_PanelBody.Size = new System.Drawing.Size(870, 472);
            this.m_PanelBody.TabIndex = 6;
            // 
            // m_SplitContainerMain
            // 
            this.m_SplitContainerMain.AccessibleRole = System.Windows.Forms.AccessibleRole.PageTabList;
            this.m_SplitContainerMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_SplitContainerMain.Location = new System.Drawing.Point(0, 0);
            this.m_SplitContainerMain.Name = "m_SplitContainerMain";
            this.m_SplitContainerMain.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // m_SplitContainerMain.Panel1
            // 
            this.m_SplitContainerMain.Panel1.Controls.Add(this.m_dgvGridView);
            this.m_SplitContainerMain.Panel1MinSize = 10;
            // 
            // m_SplitContainerMain.Panel2
            // 
            this.m_SplitContainerMain.Panel2.Controls.Add(this.m_splitContainerCalculation);
            this.m_SplitContainerMain.Panel2MinSize = 10;
            this.m_SplitContainerMain.Size = new System.Drawing.Size(870, 472);
            this.m_SplitContainerMain.SplitterDistance = 250;
            this.m_SplitContainerMain.SplitterWidth = 2;
            this.m_SplitContainerMain.TabIndex = 6;
            this.m_SplitContainerMain.SplitterMoving += new System.Windows.Forms.SplitterCancelEventHandler(this.m_SplitContainerMain_SplitterMoving);
            // 
            // m_dgvGridView
            // 
            this.m_dgvGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dgvGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dgvGridView.EnableHeadersVisualStyles = false;
            this.m_dgvGridView.Location = new System.Drawing.Point(0, 0);
            this.m_dgvGridView.Name = "m_dgvGridView";
            this.m_dgvGridView.Size = new System.Drawing.Size(870, 250);
            this.m_dgvGridView.TabIndex = 12;
            this.m_dgvGridView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_dgvGridView_MouseDown);
            this.m_dgvGridView.MouseMove += new System.Windows.Forms.MouseEventHandler(this.m_dgvGridView_MouseMove);
            this.m_dgvGridView.ColumnDisplayIndexChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.m_dgvGridView_ColumnDisplayIndexChanged);
            this.m_dgvGridView.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_dgvGridView_CellEnter);
            this.m_dgvGridView.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.m_dgvGridView_ColumnWidthChanged);
            // 
            // m_splitContainerCalculation
            // 
            this.m_splitContainerCalculation.AccessibleRole = System.Windows.Forms.AccessibleRole.PageTabList;
            this.m_splitContainerCalculation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_splitContainerCalculation.Location = new System.Drawing.Point(0, 0);
            this.m_splitContainerCalculation.Name = "m_splitContainerCalculation";
            this.m_splitContainerCalculation.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // m_splitContainerCalculation.Panel1
            // 
            this.m_splitContainerCalculation.Panel1.Controls.Add(this.monthCalendar1);
            this.m_splitContainerCalculation.Panel1.Controls.Add(this.m_dgvGridViewCalculator);
            this.m_splitContainerCalculation.Panel1MinSize = 10;
            // 
            // m_splitContainerCalculation.Panel2
            // 
            this.m_splitContainerCalculation.Panel2.Controls.Add(this.m_dgvGridViewForwards);
            this.m_splitContainerCalculation.Panel2MinSize = 10;
            this.m_splitContainerCalculation.Size = new System.Drawing.Size(870, 220);
            this.m_splitContainerCalculation.SplitterDistance = 57;
            this.m_splitContainerCalculation.SplitterWidth = 2;
            this.m_splitContainerCalculation.TabIndex = 17;
            // 
            // monthCalendar1
            // 
            this.monthCalendar1.Location = new System.Drawing.Point(72, 2);
            this.monthCalendar1.Name = "monthCalendar1";
            this.monthCalendar1.TabIndex = 17;
            // 
            // m_dgvGridViewCalculator
            // 
            this.m_dgvGridViewCalculator.AllowUserToAddRows = false;
            this.m_dgvGridViewCalculator.AllowUserToDeleteRows = false;
            this.m_dgvGridViewCalculator.AllowUserToResizeRows = false;
            this.m_dgvGridViewCalculator.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dgvGridViewCalculator.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Date,
            this.Days,
            this.SPOT_RATE_BID,
            this.SPOT_RATE_ASK,
            this.SWAP_POINT_BID,
            this.SWAP_POINT_ASK,
            this.FORWARD_RATE_BID,
            this.FORWARD_RATE_ASK});
            this.m_dgvGridViewCalculator.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dgvGridViewCalculator.EnableHeadersVisualStyles = false;
            this.m_dgvGridViewCalculator.Location = new System.Drawing.Point(0, 0);
            this.m_dgvGridViewCalculator.MultiSelect = false;
            this.m_dgvGridViewCalculator.Name = "m_dgvGridViewCalculator";
            this.m_dgvGridViewCalculator.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.m_dgvGridViewCalculator.Size = new System.Drawing.Size(870, 57);
            this.m_dgvGridViewCalculator.TabIndex = 16;
            this.m_dgvGridViewCalculator.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_dgvGridViewCalculator_MouseDown);
            this.m_dgvGridViewCalculator.MouseMove += new System.Windows.Forms.MouseEventHandler(this.m_dgvGridViewCalculator_MouseMove);
            this.m_dgvGridViewCalculator.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_dgvGridViewCalculator_CellClick);
            this.m_dgvGridViewCalculator.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_dgvGridViewCalculator_KeyDown);
            this.m_dgvGridViewCalculator.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_dgvGridViewCalculator_CellEnter);
            // 
            // Column1
            // 
            this.Column1.HeaderText = "";
            this.Column1.Image = global::TickerPlant_UI.Properties.Resources.calbtn;
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.Width = 35;
            // 
            // Date
            // 
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.Date.DefaultCellStyle = dataGridViewCellStyle7;
            this.Date.HeaderText = "Date";
            this.Date.Name = "Date";
            this.Date.ReadOnly = true;
            this.Date.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Date.ToolTipText = "Forward Date or Custom Date";
            this.Date.Width = 75;
            // 
            // Days
            // 
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Days.DefaultCellStyle = dataGridViewCellStyle8;
            this.Days.HeaderText = "Days";
            this.Days.Name = "Days";
            this.Days.ReadOnly = true;
            this.Days.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Days.ToolTipText = "No. of days";
            this.Days.Width = 35;
            // 
            // SPOT_RATE_BID
            // 
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.SPOT_RATE_BID.DefaultCellStyle = dataGridViewCellStyle9;
            this.SPOT_RATE_BID.HeaderText = "SpotRateBid";
            this.SPOT_RATE_BID.Name = "SPOT_RATE_BID";
            this.SPOT_RATE_BID.ReadOnly = true;
            this.SPOT_RATE_BID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.SPOT_RATE_BID.ToolTipText = "Spot Rate Bid";
            this.SPOT_RATE_BID.Width = 80;
            // 
            // SPOT_RATE_ASK
            // 
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.SPOT_RATE_ASK.DefaultCellStyle = dataGridViewCellStyle10;
            this.SPOT_RATE_ASK.HeaderText = "SpotRateAsk";
            this.SPOT_RATE_ASK.Name = "SPOT_RATE_ASK";
            this.SPOT_RATE_ASK.ReadOnly = true;
            this.SPOT_RATE_ASK.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.SPOT_RATE_ASK.ToolTipText = "Spot Rate Ask";
            this.SPOT_RATE_ASK.Width = 80;
            // 
            // SWAP_POINT_BID
            // 
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.SWAP_POINT_BID.DefaultCellStyle = dataGridViewCellStyle11;
            this.SWAP_POINT_BID.HeaderText = "SwapPointBid";
            this.SWAP_POINT_BID.Name = "SWAP_POINT_BID";
            this.SWAP_POINT_BID.ReadOnly = true;
            this.SWAP_POINT_BID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.SWAP_POINT_BID.ToolTipText = "Swap Point Bid";
            this.SWAP_POINT_BID.Width = 80;
            // 
            // SWAP_POINT_ASK
            // 
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.SWAP_POINT_ASK.DefaultCellStyle = dataGridViewCellStyle12;
            this.SWAP_POINT_ASK.HeaderText = "SwapPointAsk";
            this.SWAP_POINT_ASK.Name = "SWAP_POINT_ASK";
            this.SWAP_POINT_ASK.ReadOnly = true;
            this.SWAP_POINT_ASK.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.SWAP_POINT_ASK.ToolTipText = "Swap Point Ask";
            this.SWAP_POINT_ASK.Width = 80;
            // 
            // FORWARD_RATE_BID
            // 
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.FORWARD_RATE_BID.DefaultCellStyle = dataGridViewCellStyle13;
            this.FORWARD_RATE_BID.HeaderText = TERMINAL_COLUMN_DISPLAY_NAME_FWDOUTRIGHTBID;
            this.FORWARD_RATE_BID.Name = "FORWARD_RATE_BID";
            this.FORWARD_RATE_BID.ReadOnly = true;
            this.FORWARD_RATE_BID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.FORWARD_RATE_BID.ToolTipText = "Forward Outright Bid";
            this.FORWARD_RATE_BID.Width = 90;
            // 
            // FORWARD_RATE_ASK
            // 
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.FORWARD_RATE_ASK.DefaultCellStyle = dataGridViewCellStyle14;
            this.FORWARD_RATE_ASK.HeaderText = TERMINAL_COLUMN_DISPLAY_NAME_FWDOUTRIGHTASK;
            this.FORWARD_RATE_ASK.Name = "FORWARD_RATE_ASK";
            this.FORWARD_RATE_ASK.ReadOnly = true;
            this.FORWARD_RATE_ASK.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.FORWARD_RATE_ASK.ToolTipText = "Forward Outright Ask";
            this.FORWARD_RATE_ASK.Width = 90;
            // 
            // m_dgvGridViewForwards
            // 
            this.m_dgvGridViewForwards.AllowUserToAddRows = false;
            this.m_dgvGridViewForwards.AllowUserToDeleteRows = false;
            this.m_dgvGridViewForwards.AllowUserToResizeRows = false;
            this.m_dgvGridViewForwards.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dgvGridViewForwards.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.BaseDateSymbolsColumn,
            this.BaseDateImageColumn,
            this.BaseDate,
            this.FF1OutrightBid,
            this.FF1OutrightAsk,
            this.ForwardDateSymbolsCoulmn,
            this.ForwardDateImageColumn,
            this.ForwardDate,
            this.FF2OutrightBid,
            this.FF2OutrightAsk,
            this.DaysColumn,
            this.FFBid,
            this.FFAsk,
            this.FFOutrightBid,
            this.FFOutrightAsk,
            this.SpotBid,
            this.SpotAsk,
            this.FF1Bid,
            this.FF1Ask,
            this.FF2Bid,
            this.FF2Ask});
            this.m_dgvGridViewForwards.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dgvGridViewForwards.EnableHeadersVisualStyles = false;
            this.m_dgvGridViewForwards.Location = new System.Drawing.Point(0, 0);
            this.m_dgvGridViewForwards.Name = "m_dgvGridViewForwards";
            this.m_dgvGridViewForwards.Size = new System.Drawing.Size(870, 161);
            this.m_dgvGridViewForwards.TabIndex = 13;
            this.m_dgvGridViewForwards.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_dgvGridViewForwards_MouseDown);
            this.m_dgvGridViewForwards.CellLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_dgvGridViewForwards_CellLeave);
            this.m_dgvGridViewForwards.MouseMove += new System.Windows.Forms.MouseEventHandler(this.m_dgvGridViewForwards_MouseMove);
            this.m_dgvGridViewForwards.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_dgvGridViewForwards_CellClick);
            this.m_dgvGridViewForwards.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.m_dgvGridViewForwards_EditingControlShowing);
            this.m_dgvGridViewForwards.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_dgvGridViewForwards_KeyDown);
            this.m_dgvGridViewForwards.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_dgvGridViewForwards_CellEnter);
            this.m_dgvGridViewForwards.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.m_dgvGridViewForwards_DataError);
            // 
            // BaseDateSymbolsColumn
            // 
            this.BaseDateSymbolsColumn.HeaderText = "Symbols";
            this.BaseDateSymbolsColumn.Name = "BaseDateSymbolsColumn";
            this.BaseDateSymbolsColumn.ReadOnly = false;
            this.BaseDateSymbolsColumn.ToolTipText = "Symbols for Forward Date 1";
            // 
            // BaseDateImageColumn
            // 
            this.BaseDateImageColumn.HeaderText = "";
            this.BaseDateImageColumn.Image = global::TickerPlant_UI.Properties.Resources.calbtn;
            this.BaseDateImageColumn.Name = "BaseDateImageColumn";
            this.BaseDateImageColumn.Width = 35;
            // 
            // BaseDate
            // 
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.BaseDate.DefaultCellStyle = dataGridViewCellStyle15;
            this.BaseDate.HeaderText = "FwdDate1";
            this.BaseDate.Name = "BaseDate";
            this.BaseDate.ReadOnly = true;
            this.BaseDate.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.BaseDate.ToolTipText = "Forward Date 1";
            this.BaseDate.Width = 75;
            // 
            // FF1OutrightBid
            // 
            dataGridViewCellStyle16.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.FF1OutrightBid.DefaultCellStyle = dataGridViewCellStyle16;
            this.FF1OutrightBid.HeaderText = "FwdOutrightBid1";
            this.FF1OutrightBid.Name = "FF1OutrightBid";
            this.FF1OutrightBid.ReadOnly = true;
            this.FF1OutrightBid.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.FF1OutrightBid.ToolTipText = "Forward Outright Bid for Forward Date 1";
            // 
            // FF1OutrightAsk
            // 
            dataGridViewCellStyle17.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.FF1OutrightAsk.DefaultCellStyle = dataGridViewCellStyle17;
            this.FF1OutrightAsk.HeaderText = "FwdOutrightAsk1";
            this.FF1OutrightAsk.Name = "FF1OutrightAsk";
            this.FF1OutrightAsk.ReadOnly = true;
            this.FF1OutrightAsk.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.FF1OutrightAsk.ToolTipText = "Forward Outright Ask for Forward Date 1";
            // 
            // ForwardDateSymbolsCoulmn
            // 
            this.ForwardDateSymbolsCoulmn.HeaderText = "Symbols";
            this.ForwardDateSymbolsCoulmn.Name = "ForwardDateSymbolsCoulmn";
            this.ForwardDateSymbolsCoulmn.ReadOnly = false;
            this.ForwardDateSymbolsCoulmn.ToolTipText = "Symbols for Forward Date 2";
            // 
            // ForwardDateImageColumn
            // 
            this.ForwardDateImageColumn.HeaderText = "";
            this.ForwardDateImageColumn.Image = global::TickerPlant_UI.Properties.Resources.calbtn;
            this.ForwardDateImageColumn.Name = "ForwardDateImageColumn";
            this.ForwardDateImageColumn.Width = 35;
            // 
            // ForwardDate
            // 
            dataGridViewCellStyle18.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.ForwardDate.DefaultCellStyle = dataGridViewCellStyle18;
            this.ForwardDate.HeaderText = "FwdDate2";
            this.ForwardDate.Name = "ForwardDate";
            this.ForwardDate.ReadOnly = true;
            this.ForwardDate.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ForwardDate.ToolTipText = "Forward Date 2";
            this.ForwardDate.Width = 75;
            // 
            // FF2OutrightBid
            // 
            dataGridViewCellStyle19.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.FF2OutrightBid.DefaultCellStyle = dataGridViewCellStyle19;
            this.FF2OutrightBid.HeaderText = "FwdOutrightBid2";
            this.FF2OutrightBid.Name = "FF2OutrightBid";
            this.FF2OutrightBid.ReadOnly = true;
            this.FF2OutrightBid.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.FF2OutrightBid.ToolTipText = "Forward Outright Bid for Forward Date 2";
            // 
            // FF2OutrightAsk
            // 
            dataGridViewCellStyle20.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.FF2OutrightAsk.DefaultCellStyle = dataGridViewCellStyle20;
            this.FF2OutrightAsk.HeaderText = "FwdOutrightAsk2";
            this.FF2OutrightAsk.Name = "FF2OutrightAsk";
            this.FF2OutrightAsk.ReadOnly = true;
            this.FF2OutrightAsk.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.FF2OutrightAsk.ToolTipText = "Forward Outright Ask for Forward Date 2";
            // 
            // DaysColumn
            // 
            dataGridViewCellStyle21.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.DaysColumn.DefaultCellStyle = dataGridViewCellStyle21;
            this.DaysColumn.HeaderText = "Days";
            this.DaysColumn.Name = "DaysColumn";
            this.DaysColumn.ReadOnly = true;
            this.DaysColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.DaysColumn.ToolTipText = "No. of days between Forward date 1 and Forward date 2";
            this.DaysColumn.Width = 35;
            // 
            // FFBid
            // 
            dataGridViewCellStyle22.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.FFBid.DefaultCellStyle = dataGridViewCellStyle22;
            this.FFBid.HeaderText = "FFBid";
            this.FFBid.Name = "FFBid";
            this.FFBid.ReadOnly = true;
            this.FFBid.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.FFBid.ToolTipText = "Forward – Forwards Bid";
            this.FFBid.Width = 75;
            // 
            // FFAsk
            // 
            dataGridViewCellStyle23.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.FFAsk.DefaultCellStyle = dataGridViewCellStyle23;
            this.FFAsk.HeaderText = "FFAsk";
            this.FFAsk.Name = "FFAsk";
            this.FFAsk.ReadOnly = true;
            this.FFAsk.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.FFAsk.ToolTipText = "Forward – Forwards Ask";
            this.FFAsk.Width = 75;
            // 
            // FFOutrightBid
            // 
            dataGridViewCellStyle24.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.FFOutrightBid.DefaultCellStyle = dataGridViewCellStyle24;
            this.FFOutrightBid.HeaderText = "FFOutrightBid";
            this.FFOutrightBid.Name = "FFOutrightBid";
            this.FFOutrightBid.ReadOnly = true;
            this.FFOutrightBid.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.FFOutrightBid.ToolTipText = "Forward – Forwards Outright Bid";
            // 
            // FFOutrightAsk
            // 
            dataGridViewCellStyle25.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.FFOutrightAsk.DefaultCellStyle = dataGridViewCellStyle25;
            this.FFOutrightAsk.HeaderText = "FFOutrightAsk";
            this.FFOutrightAsk.Name = "FFOutrightAsk";
            this.FFOutrightAsk.ReadOnly = true;
            this.FFOutrightAsk.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.FFOutrightAsk.ToolTipText = "Forward – Forwards Outright Ask";
            // 
            // SpotBid
            // 
            this.SpotBid.HeaderText = "SpotBid";
            this.SpotBid.Name = "SpotBid";
            this.SpotBid.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.SpotBid.Visible = false;
            // 
            // SpotAsk
            // 
            this.SpotAsk.HeaderText = "SpotAsk";
            this.SpotAsk.Name = "SpotAsk";
            this.SpotAsk.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.SpotAsk.Visible = false;
            // 
            // FF1Bid
            // 
            this.FF1Bid.HeaderText = "FF1Bid";
            this.FF1Bid.Name = "FF1Bid";
            this.FF1Bid.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.FF1Bid.Visible = false;
            // 
            // FF1Ask
            // 
            this.FF1Ask.HeaderText = "FF1Ask";
            this.FF1Ask.Name = "FF1Ask";
            this.FF1Ask.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.FF1Ask.Visible = false;
            // 
            // FF2Bid
            // 
            this.FF2Bid.HeaderText = "FF2Bid";
            this.FF2Bid.Name = "FF2Bid";
            this.FF2Bid.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.FF2Bid.Visible = false;
            // 
            // FF2Ask
            // 
            this.FF2Ask.HeaderText = "FF2Ask";
            this.FF2Ask.Name = "FF2Ask";
            this.FF2Ask.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.FF2Ask.Visible = false;
            // 
            // CFrmFWDRateCalculator
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(870, 523);
            this.Controls.Add(this.m_PanelBody);
            this.Controls.Add(this.m_PanelHeader);
            this.Controls.Add(this.m_PanelLabel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "CFrmFWDRateCalculator";
            this.Text = "FWD-Rate Calc - USDINR";
            this.Load += new System.EventHandler(this.CFrmFWDRateCalculator_Load);
            this.Activated += new System.EventHandler(this.CFrmFWDRateCalculator_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CFrmFWDRateCalculator_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CFrmFWDRateCalculator_KeyDown);
            this.m_ContextMenuStrip.ResumeLayout(false);
            this.m_PanelLabel.ResumeLayout(false);
            this.m_PanelLabel.PerformLayout();
            this.m_PanelHeader.ResumeLayout(false);
            this.m_PanelHeader.PerformLayout();
            this.m_PanelBody.ResumeLayout(false);
            this.m_SplitContainerMain.Panel1.ResumeLayout(false);
            this.m_SplitContainerMain.Panel2.ResumeLayout(false);
            this.m_SplitContainerMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridView)).EndInit();
            this.m_splitContainerCalculation.Panel1.ResumeLayout(false);
            this.m_splitContainerCalculation.Panel2.ResumeLayout(false);
            this.m_splitContainerCalculation.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridViewCalculator)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridViewForwards)).EndInit();
            this.ResumeLayout(false);

        }



    }
}
