#pragma warning disable 1591

namespace TickerPlant_UI
{
    partial class CFrmCommodityTrends
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CFrmCommodityTrends));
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
            this.manageObjectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemCopyObject = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemCutObject = new System.Windows.Forms.ToolStripMenuItem();
            this.m_PanelLabel = new System.Windows.Forms.Panel();
            this.m_TxtBoxLabel = new System.Windows.Forms.TextBox();
            this.m_PanelBody = new System.Windows.Forms.Panel();
            this.m_PanelGridView = new System.Windows.Forms.Panel();
            this.m_dgvGridView = new System.Windows.Forms.DataGridView();
            this.m_PanelHeader = new System.Windows.Forms.Panel();
            this.m_btnZoomOut = new System.Windows.Forms.Button();
            this.m_btnZoomIn = new System.Windows.Forms.Button();
            this.m_panelUpdateTime = new System.Windows.Forms.Panel();
            this.m_TPComboBoxTrends = new FennoRel.CTickerPlantComboBox();
            this.m_labelTrends = new System.Windows.Forms.Label();
            this.m_LabelNoofRecordsUpdatePanel = new System.Windows.Forms.Label();
            this.m_TPTextBoxNoOfRecordsUpdatePanel = new FennoRel.CLorvaDexTextBoxNumeric();
            this.m_panelINstrumentName = new System.Windows.Forms.Panel();
            this.m_TPComboBoxTrendsPnlInst = new FennoRel.CTickerPlantComboBox();
            this.m_labelTrendsPnlInst = new System.Windows.Forms.Label();
            this.m_LabelNoOfRecordsPanelInst = new System.Windows.Forms.Label();
            this.m_TPtextBoxNoOfRecordsPanelInst = new FennoRel.CLorvaDexTextBoxNumeric();
            this.m_TPcomboBoxTradingTypePanelInst = new FennoRel.CTickerPlantComboBox();
            this.m_LabelTradingTypePanelInst = new System.Windows.Forms.Label();
            this.m_TPcomboBoxInstrumentpanel = new FennoRel.CTickerPlantComboBox();
            this.m_LabelInstrumentNamePanel = new System.Windows.Forms.Label();
            this.m_panelTradingType = new System.Windows.Forms.Panel();
            this.m_TPComboBoxTrendsPnlTrading = new FennoRel.CTickerPlantComboBox();
            this.m_labelTrendsPnlTrading = new System.Windows.Forms.Label();
            this.m_LabelNoOfRecordsPanelTrading = new System.Windows.Forms.Label();
            this.m_TPtextBoxNoOfRecordsPanelTrading = new FennoRel.CLorvaDexTextBoxNumeric();
            this.m_TPcomboBoxTradingTypePanelTrading = new FennoRel.CTickerPlantComboBox();
            this.m_LabelTradingTypePanelTrading = new System.Windows.Forms.Label();
            this.m_LabelExchange = new System.Windows.Forms.Label();
            this.m_TPComboBoxExchange = new FennoRel.CTickerPlantComboBox();
            this.m_LabelInstrument = new System.Windows.Forms.Label();
            this.m_TPComboBoxInstrument = new FennoRel.CTickerPlantComboBox();
            this.m_ButtonLinkUnlink = new FennoRel.CTickerPlantButton();
            this.m_ContextMenuStrip.SuspendLayout();
            this.m_PanelLabel.SuspendLayout();
            this.m_PanelBody.SuspendLayout();
            this.m_PanelGridView.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridView)).BeginInit();
            this.m_PanelHeader.SuspendLayout();
            this.m_panelUpdateTime.SuspendLayout();
            this.m_panelINstrumentName.SuspendLayout();
            this.m_panelTradingType.SuspendLayout();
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
            this.m_ToolStripMenuItemChart,
            this.m_ToolStripMenuItemExportToMarketWatch,
            this.m_ToolStripMenuItemGetQuote,
            this.m_ToolStripMenuItemTimeAndSales,
            this.m_ToolStripMenuItemWindowOption,
            this.manageObjectToolStripMenuItem});
            this.m_ContextMenuStrip.Name = "m_ContextMenuStrip";
            this.m_ContextMenuStrip.Size = new System.Drawing.Size(200, 312);
            this.m_ContextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.m_ContextMenuStrip_Opening);
            // 
            // m_ToolStripMenuItemPint
            // 
            this.m_ToolStripMenuItemPint.Name = "m_ToolStripMenuItemPint";
            this.m_ToolStripMenuItemPint.Size = new System.Drawing.Size(199, 22);
            this.m_ToolStripMenuItemPint.Text = "Print";
            this.m_ToolStripMenuItemPint.Click += new System.EventHandler(this.m_ToolStripMenuItemPrint_Click);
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
            this.m_ToolStripMenuItemSelectField.Enabled = false;
            this.m_ToolStripMenuItemSelectField.Name = "m_ToolStripMenuItemSelectField";
            this.m_ToolStripMenuItemSelectField.Size = new System.Drawing.Size(199, 22);
            this.m_ToolStripMenuItemSelectField.Text = "Select Fields";
            this.m_ToolStripMenuItemSelectField.Click += new System.EventHandler(this.m_MenuItemSelectFields_Click);
            // 
            // m_ToolStripMenuItemSaveColumnProfile
            // 
            this.m_ToolStripMenuItemSaveColumnProfile.Name = "m_ToolStripMenuItemSaveColumnProfile";
            this.m_ToolStripMenuItemSaveColumnProfile.Size = new System.Drawing.Size(199, 22);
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
            this.m_ToolStripMenuItemTitle.Text = global::TickerPlant_UI.Properties.Resources.TERMINAL_COLUMN_DISPLAY_NAME_TITLE;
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
            this.m_ToolStripMenuItemExportExcel.Click += new System.EventHandler(this.exportToExcelToolStripMenuItem_Click);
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
            // manageObjectToolStripMenuItem
            // 
            this.manageObjectToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemCopyObject,
            this.m_ToolStripMenuItemCutObject});
            this.manageObjectToolStripMenuItem.Name = "manageObjectToolStripMenuItem";
            this.manageObjectToolStripMenuItem.Size = new System.Drawing.Size(199, 22);
            this.manageObjectToolStripMenuItem.Text = "Manage Object";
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
            this.m_PanelLabel.Size = new System.Drawing.Size(1055, 24);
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
            this.m_TxtBoxLabel.Size = new System.Drawing.Size(1055, 27);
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
            this.m_PanelBody.Location = new System.Drawing.Point(0, 24);
            this.m_PanelBody.Name = "m_PanelBody";
            this.m_PanelBody.Size = new System.Drawing.Size(1055, 242);
            this.m_PanelBody.TabIndex = 13;
            // 
            // m_PanelGridView
            // 
            this.m_PanelGridView.Controls.Add(this.m_dgvGridView);
            this.m_PanelGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_PanelGridView.Location = new System.Drawing.Point(0, 32);
            this.m_PanelGridView.Name = "m_PanelGridView";
            this.m_PanelGridView.Size = new System.Drawing.Size(1055, 210);
            this.m_PanelGridView.TabIndex = 13;
            // 
            // m_dgvGridView
            // 
            this.m_dgvGridView.AllowDrop = true;
            this.m_dgvGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dgvGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dgvGridView.EnableHeadersVisualStyles = false;
            this.m_dgvGridView.Location = new System.Drawing.Point(0, 0);
            this.m_dgvGridView.Name = "m_dgvGridView";
            this.m_dgvGridView.Size = new System.Drawing.Size(1055, 210);
            this.m_dgvGridView.TabIndex = 11;
            this.m_dgvGridView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_dgvGridView_MouseDown);
            this.m_dgvGridView.MouseMove += new System.Windows.Forms.MouseEventHandler(this.m_dgvGridView_MouseMove);
            this.m_dgvGridView.DoubleClick += new System.EventHandler(this.m_dgvGridView_DoubleClick);
            this.m_dgvGridView.ColumnDisplayIndexChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.m_dgvGridView_ColumnDisplayIndexChanged);
            this.m_dgvGridView.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_dgvGridView_MouseUp);
            this.m_dgvGridView.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_dgvGridView_KeyPress);
            this.m_dgvGridView.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.m_dgvGridView_ColumnWidthChanged);
            // 
            // m_PanelHeader
            // 
            this.m_PanelHeader.Controls.Add(this.m_ButtonLinkUnlink);
            this.m_PanelHeader.Controls.Add(this.m_btnZoomOut);
            this.m_PanelHeader.Controls.Add(this.m_btnZoomIn);
            this.m_PanelHeader.Controls.Add(this.m_panelUpdateTime);
            this.m_PanelHeader.Controls.Add(this.m_panelINstrumentName);
            this.m_PanelHeader.Controls.Add(this.m_panelTradingType);
            this.m_PanelHeader.Controls.Add(this.m_LabelExchange);
            this.m_PanelHeader.Controls.Add(this.m_TPComboBoxExchange);
            this.m_PanelHeader.Controls.Add(this.m_LabelInstrument);
            this.m_PanelHeader.Controls.Add(this.m_TPComboBoxInstrument);
            this.m_PanelHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_PanelHeader.Location = new System.Drawing.Point(0, 0);
            this.m_PanelHeader.Name = "m_PanelHeader";
            this.m_PanelHeader.Size = new System.Drawing.Size(1355, 32);
            this.m_PanelHeader.TabIndex = 10;
            this.m_PanelHeader.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_PanelHeader_MouseUp);
            // 
            // m_btnZoomOut
            // 
            this.m_btnZoomOut.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_btnZoomOut.Location = new System.Drawing.Point(33, 5);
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
            this.m_btnZoomIn.Location = new System.Drawing.Point(4, 5);
            this.m_btnZoomIn.Name = "m_btnZoomIn";
            this.m_btnZoomIn.Size = new System.Drawing.Size(30, 23);
            this.m_btnZoomIn.TabIndex = 16;
            this.m_btnZoomIn.Text = "A+";
            this.m_btnZoomIn.UseVisualStyleBackColor = true;
            this.m_btnZoomIn.Click += new System.EventHandler(this.m_btnZoomIn_Click);
            // 
            // m_panelUpdateTime
            // 
            this.m_panelUpdateTime.Controls.Add(this.m_TPComboBoxTrends);
            this.m_panelUpdateTime.Controls.Add(this.m_labelTrends);
            this.m_panelUpdateTime.Controls.Add(this.m_LabelNoofRecordsUpdatePanel);
            this.m_panelUpdateTime.Controls.Add(this.m_TPTextBoxNoOfRecordsUpdatePanel);
            this.m_panelUpdateTime.Location = new System.Drawing.Point(338, 1);
            this.m_panelUpdateTime.Name = "m_panelUpdateTime";
            this.m_panelUpdateTime.Size = new System.Drawing.Size(334, 28);
            this.m_panelUpdateTime.TabIndex = 18;
            // 
            // m_TPComboBoxTrends
            // 
            this.m_TPComboBoxTrends.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_TPComboBoxTrends.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPComboBoxTrends.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_TPComboBoxTrends.FormattingEnabled = true;
            this.m_TPComboBoxTrends.Location = new System.Drawing.Point(47, 4);
            this.m_TPComboBoxTrends.Name = "m_TPComboBoxTrends";
            this.m_TPComboBoxTrends.Size = new System.Drawing.Size(151, 21);
            this.m_TPComboBoxTrends.TabIndex = 27;
            this.m_TPComboBoxTrends.SelectedIndexChanged += new System.EventHandler(this.m_TPComboBoxTrends_SelectedIndexChanged);
            // 
            // m_labelTrends
            // 
            this.m_labelTrends.AutoSize = true;
            this.m_labelTrends.Location = new System.Drawing.Point(4, 7);
            this.m_labelTrends.Name = "m_labelTrends";
            this.m_labelTrends.Size = new System.Drawing.Size(40, 13);
            this.m_labelTrends.TabIndex = 26;
            this.m_labelTrends.Text = "Trends";
            // 
            // m_LabelNoofRecordsUpdatePanel
            // 
            this.m_LabelNoofRecordsUpdatePanel.AutoSize = true;
            this.m_LabelNoofRecordsUpdatePanel.Location = new System.Drawing.Point(203, 9);
            this.m_LabelNoofRecordsUpdatePanel.Name = "m_LabelNoofRecordsUpdatePanel";
            this.m_LabelNoofRecordsUpdatePanel.Size = new System.Drawing.Size(82, 13);
            this.m_LabelNoofRecordsUpdatePanel.TabIndex = 9;
            this.m_LabelNoofRecordsUpdatePanel.Text = "No of Record(s)";
            // 
            // m_TPTextBoxNoOfRecordsUpdatePanel
            // 
            this.m_TPTextBoxNoOfRecordsUpdatePanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TPTextBoxNoOfRecordsUpdatePanel.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPTextBoxNoOfRecordsUpdatePanel.Location = new System.Drawing.Point(293, 5);
            this.m_TPTextBoxNoOfRecordsUpdatePanel.MaxLength = 3;
            this.m_TPTextBoxNoOfRecordsUpdatePanel.Name = "m_TPTextBoxNoOfRecordsUpdatePanel";
            this.m_TPTextBoxNoOfRecordsUpdatePanel.Size = new System.Drawing.Size(36, 21);
            this.m_TPTextBoxNoOfRecordsUpdatePanel.TabIndex = 10;
            this.m_TPTextBoxNoOfRecordsUpdatePanel.Text = "15";
            this.m_TPTextBoxNoOfRecordsUpdatePanel.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_TPTextBoxNoOfRecordsUpdatePanel_KeyDown);
            // 
            // m_panelINstrumentName
            // 
            this.m_panelINstrumentName.Controls.Add(this.m_TPComboBoxTrendsPnlInst);
            this.m_panelINstrumentName.Controls.Add(this.m_labelTrendsPnlInst);
            this.m_panelINstrumentName.Controls.Add(this.m_LabelNoOfRecordsPanelInst);
            this.m_panelINstrumentName.Controls.Add(this.m_TPtextBoxNoOfRecordsPanelInst);
            this.m_panelINstrumentName.Controls.Add(this.m_TPcomboBoxTradingTypePanelInst);
            this.m_panelINstrumentName.Controls.Add(this.m_LabelTradingTypePanelInst);
            this.m_panelINstrumentName.Controls.Add(this.m_TPcomboBoxInstrumentpanel);
            this.m_panelINstrumentName.Controls.Add(this.m_LabelInstrumentNamePanel);
            this.m_panelINstrumentName.Location = new System.Drawing.Point(338, 2);
            this.m_panelINstrumentName.Name = "m_panelINstrumentName";
            this.m_panelINstrumentName.Size = new System.Drawing.Size(671, 28);
            this.m_panelINstrumentName.TabIndex = 9;
            // 
            // m_TPComboBoxTrendsPnlInst
            // 
            this.m_TPComboBoxTrendsPnlInst.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_TPComboBoxTrendsPnlInst.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPComboBoxTrendsPnlInst.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_TPComboBoxTrendsPnlInst.FormattingEnabled = true;
            this.m_TPComboBoxTrendsPnlInst.Location = new System.Drawing.Point(391, 4);
            this.m_TPComboBoxTrendsPnlInst.Name = "m_TPComboBoxTrendsPnlInst";
            this.m_TPComboBoxTrendsPnlInst.Size = new System.Drawing.Size(151, 21);
            this.m_TPComboBoxTrendsPnlInst.TabIndex = 27;
            this.m_TPComboBoxTrendsPnlInst.SelectedIndexChanged += new System.EventHandler(this.m_TPComboBoxTrendsPnlInst_SelectedIndexChanged);
            // 
            // m_labelTrendsPnlInst
            // 
            this.m_labelTrendsPnlInst.AutoSize = true;
            this.m_labelTrendsPnlInst.Location = new System.Drawing.Point(348, 7);
            this.m_labelTrendsPnlInst.Name = "m_labelTrendsPnlInst";
            this.m_labelTrendsPnlInst.Size = new System.Drawing.Size(40, 13);
            this.m_labelTrendsPnlInst.TabIndex = 26;
            this.m_labelTrendsPnlInst.Text = "Trends";
            // 
            // m_LabelNoOfRecordsPanelInst
            // 
            this.m_LabelNoOfRecordsPanelInst.AutoSize = true;
            this.m_LabelNoOfRecordsPanelInst.Location = new System.Drawing.Point(545, 8);
            this.m_LabelNoOfRecordsPanelInst.Name = "m_LabelNoOfRecordsPanelInst";
            this.m_LabelNoOfRecordsPanelInst.Size = new System.Drawing.Size(82, 13);
            this.m_LabelNoOfRecordsPanelInst.TabIndex = 19;
            this.m_LabelNoOfRecordsPanelInst.Text = "No of Record(s)";
            // 
            // m_TPtextBoxNoOfRecordsPanelInst
            // 
            this.m_TPtextBoxNoOfRecordsPanelInst.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TPtextBoxNoOfRecordsPanelInst.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPtextBoxNoOfRecordsPanelInst.Location = new System.Drawing.Point(631, 4);
            this.m_TPtextBoxNoOfRecordsPanelInst.MaxLength = 3;
            this.m_TPtextBoxNoOfRecordsPanelInst.Name = "m_TPtextBoxNoOfRecordsPanelInst";
            this.m_TPtextBoxNoOfRecordsPanelInst.Size = new System.Drawing.Size(36, 21);
            this.m_TPtextBoxNoOfRecordsPanelInst.TabIndex = 20;
            this.m_TPtextBoxNoOfRecordsPanelInst.Text = "15";
            this.m_TPtextBoxNoOfRecordsPanelInst.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_TPtextBoxNoOfRecordsPanelInst_KeyDown);
            // 
            // m_TPcomboBoxTradingTypePanelInst
            // 
            this.m_TPcomboBoxTradingTypePanelInst.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_TPcomboBoxTradingTypePanelInst.DropDownWidth = 120;
            this.m_TPcomboBoxTradingTypePanelInst.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPcomboBoxTradingTypePanelInst.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_TPcomboBoxTradingTypePanelInst.FormattingEnabled = true;
            this.m_TPcomboBoxTradingTypePanelInst.Location = new System.Drawing.Point(253, 4);
            this.m_TPcomboBoxTradingTypePanelInst.Name = "m_TPcomboBoxTradingTypePanelInst";
            this.m_TPcomboBoxTradingTypePanelInst.Size = new System.Drawing.Size(92, 21);
            this.m_TPcomboBoxTradingTypePanelInst.TabIndex = 18;
            this.m_TPcomboBoxTradingTypePanelInst.SelectedIndexChanged += new System.EventHandler(this.m_TPcomboBoxTradingTypePanelInst_SelectedIndexChanged);
            // 
            // m_LabelTradingTypePanelInst
            // 
            this.m_LabelTradingTypePanelInst.AutoSize = true;
            this.m_LabelTradingTypePanelInst.Location = new System.Drawing.Point(179, 8);
            this.m_LabelTradingTypePanelInst.Name = "m_LabelTradingTypePanelInst";
            this.m_LabelTradingTypePanelInst.Size = new System.Drawing.Size(70, 13);
            this.m_LabelTradingTypePanelInst.TabIndex = 17;
            this.m_LabelTradingTypePanelInst.Text = "Trading Type";
            // 
            // m_TPcomboBoxInstrumentpanel
            // 
            this.m_TPcomboBoxInstrumentpanel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_TPcomboBoxInstrumentpanel.DropDownWidth = 100;
            this.m_TPcomboBoxInstrumentpanel.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPcomboBoxInstrumentpanel.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_TPcomboBoxInstrumentpanel.FormattingEnabled = true;
            this.m_TPcomboBoxInstrumentpanel.Location = new System.Drawing.Point(92, 4);
            this.m_TPcomboBoxInstrumentpanel.Name = "m_TPcomboBoxInstrumentpanel";
            this.m_TPcomboBoxInstrumentpanel.Size = new System.Drawing.Size(84, 21);
            this.m_TPcomboBoxInstrumentpanel.TabIndex = 1;
            this.m_TPcomboBoxInstrumentpanel.SelectedIndexChanged += new System.EventHandler(this.m_TPcomboBoxInstrumentpanel_SelectedIndexChanged);
            // 
            // m_LabelInstrumentNamePanel
            // 
            this.m_LabelInstrumentNamePanel.AutoSize = true;
            this.m_LabelInstrumentNamePanel.Location = new System.Drawing.Point(4, 8);
            this.m_LabelInstrumentNamePanel.Name = "m_LabelInstrumentNamePanel";
            this.m_LabelInstrumentNamePanel.Size = new System.Drawing.Size(87, 13);
            this.m_LabelInstrumentNamePanel.TabIndex = 0;
            this.m_LabelInstrumentNamePanel.Text = "Instrument Name";
            // 
            // m_panelTradingType
            // 
            this.m_panelTradingType.Controls.Add(this.m_TPComboBoxTrendsPnlTrading);
            this.m_panelTradingType.Controls.Add(this.m_labelTrendsPnlTrading);
            this.m_panelTradingType.Controls.Add(this.m_LabelNoOfRecordsPanelTrading);
            this.m_panelTradingType.Controls.Add(this.m_TPtextBoxNoOfRecordsPanelTrading);
            this.m_panelTradingType.Controls.Add(this.m_TPcomboBoxTradingTypePanelTrading);
            this.m_panelTradingType.Controls.Add(this.m_LabelTradingTypePanelTrading);
            this.m_panelTradingType.Location = new System.Drawing.Point(338, 1);
            this.m_panelTradingType.Name = "m_panelTradingType";
            this.m_panelTradingType.Size = new System.Drawing.Size(591, 28);
            this.m_panelTradingType.TabIndex = 10;
            // 
            // m_TPComboBoxTrendsPnlTrading
            // 
            this.m_TPComboBoxTrendsPnlTrading.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_TPComboBoxTrendsPnlTrading.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPComboBoxTrendsPnlTrading.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_TPComboBoxTrendsPnlTrading.FormattingEnabled = true;
            this.m_TPComboBoxTrendsPnlTrading.Location = new System.Drawing.Point(218, 5);
            this.m_TPComboBoxTrendsPnlTrading.Name = "m_TPComboBoxTrendsPnlTrading";
            this.m_TPComboBoxTrendsPnlTrading.Size = new System.Drawing.Size(151, 21);
            this.m_TPComboBoxTrendsPnlTrading.TabIndex = 27;
            this.m_TPComboBoxTrendsPnlTrading.SelectedIndexChanged += new System.EventHandler(this.m_TPComboBoxTrendsPnlTrading_SelectedIndexChanged);
            // 
            // m_labelTrendsPnlTrading
            // 
            this.m_labelTrendsPnlTrading.AutoSize = true;
            this.m_labelTrendsPnlTrading.Location = new System.Drawing.Point(175, 8);
            this.m_labelTrendsPnlTrading.Name = "m_labelTrendsPnlTrading";
            this.m_labelTrendsPnlTrading.Size = new System.Drawing.Size(40, 13);
            this.m_labelTrendsPnlTrading.TabIndex = 26;
            this.m_labelTrendsPnlTrading.Text = "Trends";
            // 
            // m_LabelNoOfRecordsPanelTrading
            // 
            this.m_LabelNoOfRecordsPanelTrading.AutoSize = true;
            this.m_LabelNoOfRecordsPanelTrading.Location = new System.Drawing.Point(374, 9);
            this.m_LabelNoOfRecordsPanelTrading.Name = "m_LabelNoOfRecordsPanelTrading";
            this.m_LabelNoOfRecordsPanelTrading.Size = new System.Drawing.Size(82, 13);
            this.m_LabelNoOfRecordsPanelTrading.TabIndex = 13;
            this.m_LabelNoOfRecordsPanelTrading.Text = "No of Record(s)";
            // 
            // m_TPtextBoxNoOfRecordsPanelTrading
            // 
            this.m_TPtextBoxNoOfRecordsPanelTrading.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TPtextBoxNoOfRecordsPanelTrading.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPtextBoxNoOfRecordsPanelTrading.Location = new System.Drawing.Point(464, 6);
            this.m_TPtextBoxNoOfRecordsPanelTrading.MaxLength = 3;
            this.m_TPtextBoxNoOfRecordsPanelTrading.Name = "m_TPtextBoxNoOfRecordsPanelTrading";
            this.m_TPtextBoxNoOfRecordsPanelTrading.Size = new System.Drawing.Size(36, 21);
            this.m_TPtextBoxNoOfRecordsPanelTrading.TabIndex = 14;
            this.m_TPtextBoxNoOfRecordsPanelTrading.Text = "15";
            this.m_TPtextBoxNoOfRecordsPanelTrading.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_TPtextBoxNoOfRecordsPanelTrading_KeyDown);
            // 
            // m_TPcomboBoxTradingTypePanelTrading
            // 
            this.m_TPcomboBoxTradingTypePanelTrading.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_TPcomboBoxTradingTypePanelTrading.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPcomboBoxTradingTypePanelTrading.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_TPcomboBoxTradingTypePanelTrading.FormattingEnabled = true;
            this.m_TPcomboBoxTradingTypePanelTrading.Location = new System.Drawing.Point(82, 5);
            this.m_TPcomboBoxTradingTypePanelTrading.Name = "m_TPcomboBoxTradingTypePanelTrading";
            this.m_TPcomboBoxTradingTypePanelTrading.Size = new System.Drawing.Size(92, 21);
            this.m_TPcomboBoxTradingTypePanelTrading.TabIndex = 1;
            this.m_TPcomboBoxTradingTypePanelTrading.SelectedIndexChanged += new System.EventHandler(this.m_TPcomboBoxTradingTypePanelTrading_SelectedIndexChanged);
            // 
            // m_LabelTradingTypePanelTrading
            // 
            this.m_LabelTradingTypePanelTrading.AutoSize = true;
            this.m_LabelTradingTypePanelTrading.Location = new System.Drawing.Point(8, 9);
            this.m_LabelTradingTypePanelTrading.Name = "m_LabelTradingTypePanelTrading";
            this.m_LabelTradingTypePanelTrading.Size = new System.Drawing.Size(70, 13);
            this.m_LabelTradingTypePanelTrading.TabIndex = 0;
            this.m_LabelTradingTypePanelTrading.Text = "Trading Type";
            // 
            // m_LabelExchange
            // 
            this.m_LabelExchange.AutoSize = true;
            this.m_LabelExchange.Location = new System.Drawing.Point(64, 9);
            this.m_LabelExchange.Margin = new System.Windows.Forms.Padding(30);
            this.m_LabelExchange.Name = "m_LabelExchange";
            this.m_LabelExchange.Size = new System.Drawing.Size(55, 13);
            this.m_LabelExchange.TabIndex = 1;
            this.m_LabelExchange.Text = global::TickerPlant_UI.Properties.Resources.TERMINAL_COLUMN_TOOL_TIP_EXCHANGE;
            // 
            // m_TPComboBoxExchange
            // 
            this.m_TPComboBoxExchange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_TPComboBoxExchange.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPComboBoxExchange.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_TPComboBoxExchange.FormattingEnabled = true;
            this.m_TPComboBoxExchange.Location = new System.Drawing.Point(122, 6);
            this.m_TPComboBoxExchange.Name = "m_TPComboBoxExchange";
            this.m_TPComboBoxExchange.Size = new System.Drawing.Size(68, 21);
            this.m_TPComboBoxExchange.TabIndex = 2;
            this.m_TPComboBoxExchange.SelectedIndexChanged += new System.EventHandler(this.m_TPComboBoxExchange_SelectedIndexChanged);
            // 
            // m_LabelInstrument
            // 
            this.m_LabelInstrument.AutoSize = true;
            this.m_LabelInstrument.Location = new System.Drawing.Point(193, 9);
            this.m_LabelInstrument.Name = "m_LabelInstrument";
            this.m_LabelInstrument.Size = new System.Drawing.Size(56, 13);
            this.m_LabelInstrument.TabIndex = 3;
            this.m_LabelInstrument.Text = "Instrument";
            // 
            // m_TPComboBoxInstrument
            // 
            this.m_TPComboBoxInstrument.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_TPComboBoxInstrument.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPComboBoxInstrument.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_TPComboBoxInstrument.FormattingEnabled = true;
            this.m_TPComboBoxInstrument.Location = new System.Drawing.Point(253, 5);
            this.m_TPComboBoxInstrument.Name = "m_TPComboBoxInstrument";
            this.m_TPComboBoxInstrument.Size = new System.Drawing.Size(82, 21);
            this.m_TPComboBoxInstrument.TabIndex = 4;
            this.m_TPComboBoxInstrument.SelectedIndexChanged += new System.EventHandler(this.m_TPComboBoxInstrument_SelectedIndexChanged);
            // 
            // m_ButtonLinkUnlink
            // 
            this.m_ButtonLinkUnlink.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_ButtonLinkUnlink.BackgroundImage = global::TickerPlant_UI.Properties.Resources.Link;
            this.m_ButtonLinkUnlink.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.m_ButtonLinkUnlink.Cursor = System.Windows.Forms.Cursors.Default;
            this.m_ButtonLinkUnlink.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_ButtonLinkUnlink.Location = new System.Drawing.Point(680, 4);
            this.m_ButtonLinkUnlink.Name = "m_ButtonLinkUnlink";
            this.m_ButtonLinkUnlink.Size = new System.Drawing.Size(30, 23);
            this.m_ButtonLinkUnlink.TabIndex = 19;
            this.m_ButtonLinkUnlink.UseVisualStyleBackColor = true;
            this.m_ButtonLinkUnlink.Click += new System.EventHandler(this.m_ButtonLinkUnlink_Click);
            // 
            // CFrmCommodityTrends
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1055, 266);
            this.Controls.Add(this.m_PanelBody);
            this.Controls.Add(this.m_PanelLabel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "CFrmCommodityTrends";
            this.Text = "Commodity - Trends";
            this.Load += new System.EventHandler(this.CFrmCommodityTrends_Load);
            this.VisibleChanged += new System.EventHandler(this.CFrmCommodityTrends_VisibleChanged);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.CFrmCommodityTrends_FormClosed);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CFrmCommodityTrends_KeyDown);
            this.m_ContextMenuStrip.ResumeLayout(false);
            this.m_PanelLabel.ResumeLayout(false);
            this.m_PanelLabel.PerformLayout();
            this.m_PanelBody.ResumeLayout(false);
            this.m_PanelGridView.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridView)).EndInit();
            this.m_PanelHeader.ResumeLayout(false);
            this.m_PanelHeader.PerformLayout();
            this.m_panelUpdateTime.ResumeLayout(false);
            this.m_panelUpdateTime.PerformLayout();
            this.m_panelINstrumentName.ResumeLayout(false);
            this.m_panelINstrumentName.PerformLayout();
            this.m_panelTradingType.ResumeLayout(false);
            this.m_panelTradingType.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
