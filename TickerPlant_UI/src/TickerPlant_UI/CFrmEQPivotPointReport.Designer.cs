using System.Windows.Forms;
namespace TickerPlant_UI
{
    public partial class CFrmEQPivotPointReport : frmUIBaseAsync
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CFrmEQPivotPointReport));
            this.m_dgvGridView = new FennoRel.DataGridViewControl();
            this.m_ContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.m_ToolStripMenuItemPrint = new System.Windows.Forms.ToolStripMenuItem();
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
            this.m_PanelGridView = new System.Windows.Forms.Panel();
            this.m_PanelHeader = new System.Windows.Forms.Panel();
            this.m_TextBoxScripNameFilter = new System.Windows.Forms.TextBox();
            this.cTickerPlantLabel1 = new FennoRel.CTickerPlantLabel();
            this.m_TPComboBoxPeriod = new FennoRel.CTickerPlantComboBox();
            this.m_LabelPeriod = new System.Windows.Forms.Label();
            this.m_SelectDateCheckBox = new System.Windows.Forms.CheckBox();
            this.m_LabelDate = new System.Windows.Forms.Label();
            this.m_DateTimePickerHistoricalDate = new FennoRel.CTickerPlantDateTimePicker();
            this.m_LabelPriceFilter = new FennoRel.CTickerPlantLabel();
            this.m_TextBoxPriceFilter = new FennoRel.CTickerPlantTextBoxStrikePrice();
            this.m_TextBoxVolumeFilter = new FennoRel.CLorvaDexTextBoxNumeric();
            this.m_LabelVolumeFilter = new FennoRel.CTickerPlantLabel();
            this.m_BtnMultipleSource = new System.Windows.Forms.Button();
            this.m_ButtonLinkUnlink = new FennoRel.CTickerPlantButton();
            this.m_TPComboBoxExchange = new FennoRel.CTickerPlantComboBox();
            this.m_TPComboBoxPortfolio = new FennoRel.CTickerPlantComboBox();
            this.m_TPComboBoxFormula = new FennoRel.CTickerPlantComboBox();
            this.m_BtnPortfolio = new System.Windows.Forms.Button();
            this.m_LabelPortfolio = new FennoRel.CTickerPlantLabel();
            this.m_BtnApply = new System.Windows.Forms.Button();
            this.m_btnZoomOut = new System.Windows.Forms.Button();
            this.m_btnZoomIn = new System.Windows.Forms.Button();
            this.m_LabelExchange = new System.Windows.Forms.Label();
            this.m_LabelFormula = new System.Windows.Forms.Label();
            this.m_PanelFooter = new System.Windows.Forms.Panel();
            this.m_GBPages = new System.Windows.Forms.GroupBox();
            this.m_BtnFirstPosition = new FennoRel.CTickerPlantButton();
            this.m_BtnLastPosition = new FennoRel.CTickerPlantButton();
            this.m_TextBoxCounter = new System.Windows.Forms.TextBox();
            this.m_BtnPrevious = new FennoRel.CTickerPlantButton();
            this.m_BtnNext = new FennoRel.CTickerPlantButton();
            this.m_ContextMenuStripPortfolio = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.m_MenuItemUserDefined = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemPreDefined = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ResetColorCheckBox = new System.Windows.Forms.CheckBox();
            this.cTickerPlantLabel2 = new FennoRel.CTickerPlantLabel();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridView)).BeginInit();
            this.m_ContextMenuStrip.SuspendLayout();
            this.m_PanelLabel.SuspendLayout();
            this.m_PanelBody.SuspendLayout();
            this.m_PanelGridView.SuspendLayout();
            this.m_PanelHeader.SuspendLayout();
            this.m_PanelFooter.SuspendLayout();
            this.m_GBPages.SuspendLayout();
            this.m_ContextMenuStripPortfolio.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_dgvGridView
            // 
            this.m_dgvGridView.AllowDrop = true;
            this.m_dgvGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dgvGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dgvGridView.EnableHeadersVisualStyles = false;
            this.m_dgvGridView.Location = new System.Drawing.Point(0, 0);
            this.m_dgvGridView.Name = "m_dgvGridView";
            this.m_dgvGridView.Size = new System.Drawing.Size(997, 206);
            this.m_dgvGridView.TabIndex = 16;
            this.m_dgvGridView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_dgvGridView_MouseDown);
            this.m_dgvGridView.MouseMove += new System.Windows.Forms.MouseEventHandler(this.m_dgvGridView_MouseMove);
            this.m_dgvGridView.DoubleClick += new System.EventHandler(this.m_dgvGridView_DoubleClick);
            this.m_dgvGridView.ColumnDisplayIndexChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.m_dgvGridView_ColumnDisplayIndexChanged);
            this.m_dgvGridView.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_dgvGridView_MouseUp);
            this.m_dgvGridView.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_dgvGridView_KeyPress);
            this.m_dgvGridView.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.m_dgvGridView_ColumnWidthChanged);
            this.m_dgvGridView.Sorted += new System.EventHandler(this.m_dgvGridView_Sorted);
            // 
            // m_ContextMenuStrip
            // 
            this.m_ContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemPrint,
            this.m_ToolStripMenuItemPrintPreview,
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
            this.m_ContextMenuStrip.Size = new System.Drawing.Size(200, 268);
            this.m_ContextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.m_ContextMenuStrip_Opening);
            // 
            // m_ToolStripMenuItemPrint
            // 
            this.m_ToolStripMenuItemPrint.Name = "m_ToolStripMenuItemPrint";
            this.m_ToolStripMenuItemPrint.Size = new System.Drawing.Size(199, 22);
            this.m_ToolStripMenuItemPrint.Text = "Print";
            this.m_ToolStripMenuItemPrint.Click += new System.EventHandler(this.m_ToolStripMenuItemPrint_Click);
            // 
            // m_ToolStripMenuItemPrintPreview
            // 
            this.m_ToolStripMenuItemPrintPreview.Name = "m_ToolStripMenuItemPrintPreview";
            this.m_ToolStripMenuItemPrintPreview.Size = new System.Drawing.Size(199, 22);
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
            this.m_ToolStripMenuItemCutObject.Click += new System.EventHandler(this.m_ToolStripMenuItemcutObject_Click);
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
            this.m_PanelBody.Size = new System.Drawing.Size(997, 262);
            this.m_PanelBody.TabIndex = 18;
            // 
            // m_PanelGridView
            // 
            this.m_PanelGridView.Controls.Add(this.m_dgvGridView);
            this.m_PanelGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_PanelGridView.Location = new System.Drawing.Point(0, 56);
            this.m_PanelGridView.Name = "m_PanelGridView";
            this.m_PanelGridView.Size = new System.Drawing.Size(997, 206);
            this.m_PanelGridView.TabIndex = 19;
            // 
            // m_PanelHeader
            // 
            this.m_PanelHeader.Controls.Add(this.cTickerPlantLabel2);
            this.m_PanelHeader.Controls.Add(this.m_ResetColorCheckBox);
            this.m_PanelHeader.Controls.Add(this.m_TextBoxScripNameFilter);
            this.m_PanelHeader.Controls.Add(this.cTickerPlantLabel1);
            this.m_PanelHeader.Controls.Add(this.m_TPComboBoxPeriod);
            this.m_PanelHeader.Controls.Add(this.m_LabelPeriod);
            this.m_PanelHeader.Controls.Add(this.m_SelectDateCheckBox);
            this.m_PanelHeader.Controls.Add(this.m_LabelDate);
            this.m_PanelHeader.Controls.Add(this.m_DateTimePickerHistoricalDate);
            this.m_PanelHeader.Controls.Add(this.m_LabelPriceFilter);
            this.m_PanelHeader.Controls.Add(this.m_TextBoxPriceFilter);
            this.m_PanelHeader.Controls.Add(this.m_TextBoxVolumeFilter);
            this.m_PanelHeader.Controls.Add(this.m_LabelVolumeFilter);
            this.m_PanelHeader.Controls.Add(this.m_BtnMultipleSource);
            this.m_PanelHeader.Controls.Add(this.m_ButtonLinkUnlink);
            this.m_PanelHeader.Controls.Add(this.m_TPComboBoxExchange);
            this.m_PanelHeader.Controls.Add(this.m_TPComboBoxPortfolio);
            this.m_PanelHeader.Controls.Add(this.m_TPComboBoxFormula);
            this.m_PanelHeader.Controls.Add(this.m_BtnPortfolio);
            this.m_PanelHeader.Controls.Add(this.m_LabelPortfolio);
            this.m_PanelHeader.Controls.Add(this.m_BtnApply);
            this.m_PanelHeader.Controls.Add(this.m_btnZoomOut);
            this.m_PanelHeader.Controls.Add(this.m_btnZoomIn);
            this.m_PanelHeader.Controls.Add(this.m_LabelExchange);
            this.m_PanelHeader.Controls.Add(this.m_LabelFormula);
            this.m_PanelHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_PanelHeader.Location = new System.Drawing.Point(0, 0);
            this.m_PanelHeader.Name = "m_PanelHeader";
            this.m_PanelHeader.Size = new System.Drawing.Size(997, 56);
            this.m_PanelHeader.TabIndex = 15;
            this.m_PanelHeader.Paint += new System.Windows.Forms.PaintEventHandler(this.m_PanelHeader_Paint);
            this.m_PanelHeader.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_PanelHeader_MouseUp);
            // 
            // m_TextBoxScripNameFilter
            // 
            this.m_TextBoxScripNameFilter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TextBoxScripNameFilter.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TextBoxScripNameFilter.Location = new System.Drawing.Point(614, 31);
            this.m_TextBoxScripNameFilter.MaxLength = 9;
            this.m_TextBoxScripNameFilter.Name = "m_TextBoxScripNameFilter";
            this.m_TextBoxScripNameFilter.Size = new System.Drawing.Size(102, 21);
            this.m_TextBoxScripNameFilter.TabIndex = 102;
            // 
            // cLorvaDexLabel1
            // 
            this.cTickerPlantLabel1.AutoSize = true;
            this.cTickerPlantLabel1.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.cTickerPlantLabel1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cTickerPlantLabel1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cTickerPlantLabel1.Location = new System.Drawing.Point(546, 36);
            this.cTickerPlantLabel1.Name = "cLorvaDexLabel1";
            this.cTickerPlantLabel1.Size = new System.Drawing.Size(60, 13);
            this.cTickerPlantLabel1.TabIndex = 101;
            this.cTickerPlantLabel1.Text = "Scrip Name";
            // 
            // m_TPComboBoxPeriod
            // 
            this.m_TPComboBoxPeriod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_TPComboBoxPeriod.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPComboBoxPeriod.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_TPComboBoxPeriod.FormattingEnabled = true;
            this.m_TPComboBoxPeriod.Location = new System.Drawing.Point(256, 6);
            this.m_TPComboBoxPeriod.Name = "m_TPComboBoxPeriod";
            this.m_TPComboBoxPeriod.Size = new System.Drawing.Size(121, 21);
            this.m_TPComboBoxPeriod.TabIndex = 100;
            // 
            // m_LabelPeriod
            // 
            this.m_LabelPeriod.AutoSize = true;
            this.m_LabelPeriod.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelPeriod.Location = new System.Drawing.Point(213, 9);
            this.m_LabelPeriod.Margin = new System.Windows.Forms.Padding(3);
            this.m_LabelPeriod.Name = "m_LabelPeriod";
            this.m_LabelPeriod.Size = new System.Drawing.Size(37, 13);
            this.m_LabelPeriod.TabIndex = 99;
            this.m_LabelPeriod.Text = "Period";
            // 
            // m_SelectDateCheckBox
            // 
            this.m_SelectDateCheckBox.AutoSize = true;
            this.m_SelectDateCheckBox.Location = new System.Drawing.Point(362, 36);
            this.m_SelectDateCheckBox.Name = "m_SelectDateCheckBox";
            this.m_SelectDateCheckBox.Size = new System.Drawing.Size(15, 14);
            this.m_SelectDateCheckBox.TabIndex = 98;
            this.m_SelectDateCheckBox.UseVisualStyleBackColor = true;
            this.m_SelectDateCheckBox.CheckedChanged += new System.EventHandler(this.m_SelectDateCheckBox_CheckedChanged);
            // 
            // m_LabelDate
            // 
            this.m_LabelDate.AutoSize = true;
            this.m_LabelDate.Location = new System.Drawing.Point(379, 37);
            this.m_LabelDate.Name = "m_LabelDate";
            this.m_LabelDate.Size = new System.Drawing.Size(36, 13);
            this.m_LabelDate.TabIndex = 97;
            this.m_LabelDate.Text = "Date :";
            // 
            // m_DateTimePickerHistoricalDate
            // 
            this.m_DateTimePickerHistoricalDate.CustomFormat = "dd-MMM-yyyy";
            this.m_DateTimePickerHistoricalDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.m_DateTimePickerHistoricalDate.Location = new System.Drawing.Point(415, 32);
            this.m_DateTimePickerHistoricalDate.Name = "m_DateTimePickerHistoricalDate";
            this.m_DateTimePickerHistoricalDate.Size = new System.Drawing.Size(120, 20);
            this.m_DateTimePickerHistoricalDate.TabIndex = 96;
            this.m_DateTimePickerHistoricalDate.ValueChanged += new System.EventHandler(this.m_DateTimePickerHistoricalDate_ValueChanged);
            // 
            // m_LabelPriceFilter
            // 
            this.m_LabelPriceFilter.AutoSize = true;
            this.m_LabelPriceFilter.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.m_LabelPriceFilter.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelPriceFilter.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelPriceFilter.Location = new System.Drawing.Point(88, 36);
            this.m_LabelPriceFilter.Name = "m_LabelPriceFilter";
            this.m_LabelPriceFilter.Size = new System.Drawing.Size(43, 13);
            this.m_LabelPriceFilter.TabIndex = 95;
            this.m_LabelPriceFilter.Text = "LTP >=";
            // 
            // m_TextBoxPriceFilter
            // 
            this.m_TextBoxPriceFilter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TextBoxPriceFilter.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TextBoxPriceFilter.Location = new System.Drawing.Point(134, 32);
            this.m_TextBoxPriceFilter.MaxLength = 9;
            this.m_TextBoxPriceFilter.Name = "m_TextBoxPriceFilter";
            this.m_TextBoxPriceFilter.Size = new System.Drawing.Size(67, 21);
            this.m_TextBoxPriceFilter.TabIndex = 94;
            // 
            // m_TextBoxVolumeFilter
            // 
            this.m_TextBoxVolumeFilter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TextBoxVolumeFilter.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TextBoxVolumeFilter.Location = new System.Drawing.Point(256, 31);
            this.m_TextBoxVolumeFilter.MaxLength = 9;
            this.m_TextBoxVolumeFilter.Name = "m_TextBoxVolumeFilter";
            this.m_TextBoxVolumeFilter.Size = new System.Drawing.Size(102, 21);
            this.m_TextBoxVolumeFilter.TabIndex = 93;
            // 
            // m_LabelVolumeFilter
            // 
            this.m_LabelVolumeFilter.AutoSize = true;
            this.m_LabelVolumeFilter.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.m_LabelVolumeFilter.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelVolumeFilter.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelVolumeFilter.Location = new System.Drawing.Point(206, 36);
            this.m_LabelVolumeFilter.Name = "m_LabelVolumeFilter";
            this.m_LabelVolumeFilter.Size = new System.Drawing.Size(44, 13);
            this.m_LabelVolumeFilter.TabIndex = 92;
            this.m_LabelVolumeFilter.Text = "Vol. >=";
            // 
            // m_BtnMultipleSource
            // 
            this.m_BtnMultipleSource.BackColor = System.Drawing.SystemColors.Info;
            this.m_BtnMultipleSource.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.m_BtnMultipleSource.Location = new System.Drawing.Point(4, 7);
            this.m_BtnMultipleSource.Name = "m_BtnMultipleSource";
            this.m_BtnMultipleSource.Size = new System.Drawing.Size(18, 18);
            this.m_BtnMultipleSource.TabIndex = 1;
            this.m_BtnMultipleSource.UseVisualStyleBackColor = false;
            this.m_BtnMultipleSource.Click += new System.EventHandler(this.m_BtnMultipleSource_Click);
            // 
            // m_ButtonLinkUnlink
            // 
            this.m_ButtonLinkUnlink.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_ButtonLinkUnlink.BackgroundImage = global::TickerPlant_UI.Properties.Resources.Link;
            this.m_ButtonLinkUnlink.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.m_ButtonLinkUnlink.Cursor = System.Windows.Forms.Cursors.Default;
            this.m_ButtonLinkUnlink.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_ButtonLinkUnlink.Location = new System.Drawing.Point(911, 7);
            this.m_ButtonLinkUnlink.Name = "m_ButtonLinkUnlink";
            this.m_ButtonLinkUnlink.Size = new System.Drawing.Size(30, 23);
            this.m_ButtonLinkUnlink.TabIndex = 90;
            this.m_ButtonLinkUnlink.UseVisualStyleBackColor = true;
            this.m_ButtonLinkUnlink.Click += new System.EventHandler(this.m_ButtonLinkUnlink_Click);
            // 
            // m_TPComboBoxExchange
            // 
            this.m_TPComboBoxExchange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_TPComboBoxExchange.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPComboBoxExchange.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_TPComboBoxExchange.FormattingEnabled = true;
            this.m_TPComboBoxExchange.Location = new System.Drawing.Point(147, 6);
            this.m_TPComboBoxExchange.Name = "m_TPComboBoxExchange";
            this.m_TPComboBoxExchange.Size = new System.Drawing.Size(60, 21);
            this.m_TPComboBoxExchange.TabIndex = 1;
            // 
            // m_TPComboBoxPortfolio
            // 
            this.m_TPComboBoxPortfolio.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.m_TPComboBoxPortfolio.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.m_TPComboBoxPortfolio.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_TPComboBoxPortfolio.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPComboBoxPortfolio.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_TPComboBoxPortfolio.FormattingEnabled = true;
            this.m_TPComboBoxPortfolio.Location = new System.Drawing.Point(738, 6);
            this.m_TPComboBoxPortfolio.Name = "m_TPComboBoxPortfolio";
            this.m_TPComboBoxPortfolio.Size = new System.Drawing.Size(107, 21);
            this.m_TPComboBoxPortfolio.TabIndex = 4;
            this.m_TPComboBoxPortfolio.MouseEnter += new System.EventHandler(this.m_TPComboBoxPortfolio_MouseEnter);
            // 
            // m_TPComboBoxFormula
            // 
            this.m_TPComboBoxFormula.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_TPComboBoxFormula.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPComboBoxFormula.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_TPComboBoxFormula.FormattingEnabled = true;
            this.m_TPComboBoxFormula.Location = new System.Drawing.Point(444, 7);
            this.m_TPComboBoxFormula.Name = "m_TPComboBoxFormula";
            this.m_TPComboBoxFormula.Size = new System.Drawing.Size(211, 21);
            this.m_TPComboBoxFormula.TabIndex = 2;
            // 
            // m_BtnPortfolio
            // 
            this.m_BtnPortfolio.BackColor = System.Drawing.SystemColors.Info;
            this.m_BtnPortfolio.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.m_BtnPortfolio.Image = global::TickerPlant_UI.Properties.Resources.buttonDown;
            this.m_BtnPortfolio.Location = new System.Drawing.Point(661, 7);
            this.m_BtnPortfolio.Name = "m_BtnPortfolio";
            this.m_BtnPortfolio.Size = new System.Drawing.Size(18, 18);
            this.m_BtnPortfolio.TabIndex = 3;
            this.m_BtnPortfolio.UseVisualStyleBackColor = false;
            this.m_BtnPortfolio.MouseClick += new System.Windows.Forms.MouseEventHandler(this.m_BtnPortfolio_MouseClick);
            // 
            // m_LabelPortfolio
            // 
            this.m_LabelPortfolio.AutoSize = true;
            this.m_LabelPortfolio.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.m_LabelPortfolio.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelPortfolio.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelPortfolio.Location = new System.Drawing.Point(685, 9);
            this.m_LabelPortfolio.Name = "m_LabelPortfolio";
            this.m_LabelPortfolio.Size = new System.Drawing.Size(47, 13);
            this.m_LabelPortfolio.TabIndex = 89;
            this.m_LabelPortfolio.Text = "Portfolio";
            // 
            // m_BtnApply
            // 
            this.m_BtnApply.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_BtnApply.Location = new System.Drawing.Point(851, 6);
            this.m_BtnApply.Name = "m_BtnApply";
            this.m_BtnApply.Size = new System.Drawing.Size(54, 23);
            this.m_BtnApply.TabIndex = 5;
            this.m_BtnApply.Text = " Apply";
            this.m_BtnApply.UseVisualStyleBackColor = true;
            this.m_BtnApply.Click += new System.EventHandler(this.m_BtnApply_Click);
            // 
            // m_btnZoomOut
            // 
            this.m_btnZoomOut.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_btnZoomOut.Location = new System.Drawing.Point(57, 5);
            this.m_btnZoomOut.Name = "m_btnZoomOut";
            this.m_btnZoomOut.Size = new System.Drawing.Size(30, 23);
            this.m_btnZoomOut.TabIndex = 7;
            this.m_btnZoomOut.Text = "A-";
            this.m_btnZoomOut.UseVisualStyleBackColor = true;
            this.m_btnZoomOut.Click += new System.EventHandler(this.m_btnZoomOut_Click);
            // 
            // m_btnZoomIn
            // 
            this.m_btnZoomIn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_btnZoomIn.Location = new System.Drawing.Point(25, 5);
            this.m_btnZoomIn.Name = "m_btnZoomIn";
            this.m_btnZoomIn.Size = new System.Drawing.Size(30, 23);
            this.m_btnZoomIn.TabIndex = 6;
            this.m_btnZoomIn.Text = "A+";
            this.m_btnZoomIn.UseVisualStyleBackColor = true;
            this.m_btnZoomIn.Click += new System.EventHandler(this.m_btnZoomIn_Click);
            // 
            // m_LabelExchange
            // 
            this.m_LabelExchange.AutoSize = true;
            this.m_LabelExchange.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelExchange.Location = new System.Drawing.Point(90, 10);
            this.m_LabelExchange.Margin = new System.Windows.Forms.Padding(3);
            this.m_LabelExchange.Name = "m_LabelExchange";
            this.m_LabelExchange.Size = new System.Drawing.Size(54, 13);
            this.m_LabelExchange.TabIndex = 0;
            this.m_LabelExchange.Text = TERMINAL_COLUMN_TOOL_TIP_EXCHANGE;
            // 
            // m_LabelFormula
            // 
            this.m_LabelFormula.AutoSize = true;
            this.m_LabelFormula.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelFormula.Location = new System.Drawing.Point(393, 9);
            this.m_LabelFormula.Margin = new System.Windows.Forms.Padding(3);
            this.m_LabelFormula.Name = "m_LabelFormula";
            this.m_LabelFormula.Size = new System.Drawing.Size(45, 13);
            this.m_LabelFormula.TabIndex = 4;
            this.m_LabelFormula.Text = TERMINAL_UIBASE_COLUMNINFO_FORMULA;
            // 
            // m_PanelFooter
            // 
            this.m_PanelFooter.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.m_PanelFooter.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_PanelFooter.Controls.Add(this.m_GBPages);
            this.m_PanelFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.m_PanelFooter.Location = new System.Drawing.Point(0, 289);
            this.m_PanelFooter.Name = "m_PanelFooter";
            this.m_PanelFooter.Size = new System.Drawing.Size(997, 27);
            this.m_PanelFooter.TabIndex = 19;
            // 
            // m_GBPages
            // 
            this.m_GBPages.Controls.Add(this.m_BtnFirstPosition);
            this.m_GBPages.Controls.Add(this.m_BtnLastPosition);
            this.m_GBPages.Controls.Add(this.m_TextBoxCounter);
            this.m_GBPages.Controls.Add(this.m_BtnPrevious);
            this.m_GBPages.Controls.Add(this.m_BtnNext);
            this.m_GBPages.Dock = System.Windows.Forms.DockStyle.Right;
            this.m_GBPages.Location = new System.Drawing.Point(779, 0);
            this.m_GBPages.Name = "m_GBPages";
            this.m_GBPages.Size = new System.Drawing.Size(214, 23);
            this.m_GBPages.TabIndex = 81;
            this.m_GBPages.TabStop = false;
            // 
            // m_BtnFirstPosition
            // 
            this.m_BtnFirstPosition.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_BtnFirstPosition.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_BtnFirstPosition.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.m_BtnFirstPosition.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_BtnFirstPosition.Image = global::TickerPlant_UI.Properties.Resources.buttonFirst;
            this.m_BtnFirstPosition.Location = new System.Drawing.Point(3, 2);
            this.m_BtnFirstPosition.Name = "m_BtnFirstPosition";
            this.m_BtnFirstPosition.Size = new System.Drawing.Size(20, 21);
            this.m_BtnFirstPosition.TabIndex = 82;
            this.m_BtnFirstPosition.TabStop = false;
            this.m_BtnFirstPosition.UseVisualStyleBackColor = true;
            this.m_BtnFirstPosition.Click += new System.EventHandler(this.m_BtnFirstPosition_Click);
            // 
            // m_BtnLastPosition
            // 
            this.m_BtnLastPosition.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_BtnLastPosition.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_BtnLastPosition.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.m_BtnLastPosition.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_BtnLastPosition.Image = global::TickerPlant_UI.Properties.Resources.buttonLast;
            this.m_BtnLastPosition.Location = new System.Drawing.Point(192, 2);
            this.m_BtnLastPosition.Name = "m_BtnLastPosition";
            this.m_BtnLastPosition.Size = new System.Drawing.Size(20, 21);
            this.m_BtnLastPosition.TabIndex = 83;
            this.m_BtnLastPosition.TabStop = false;
            this.m_BtnLastPosition.UseVisualStyleBackColor = true;
            this.m_BtnLastPosition.Click += new System.EventHandler(this.m_BtnLastPosition_Click);
            // 
            // m_TextBoxCounter
            // 
            this.m_TextBoxCounter.BackColor = System.Drawing.Color.White;
            this.m_TextBoxCounter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TextBoxCounter.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.m_TextBoxCounter.Location = new System.Drawing.Point(43, 2);
            this.m_TextBoxCounter.Name = "m_TextBoxCounter";
            this.m_TextBoxCounter.ReadOnly = true;
            this.m_TextBoxCounter.Size = new System.Drawing.Size(129, 20);
            this.m_TextBoxCounter.TabIndex = 6;
            this.m_TextBoxCounter.TabStop = false;
            this.m_TextBoxCounter.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // m_BtnPrevious
            // 
            this.m_BtnPrevious.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_BtnPrevious.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_BtnPrevious.FlatAppearance.BorderColor = System.Drawing.Color.Maroon;
            this.m_BtnPrevious.FlatAppearance.BorderSize = 2;
            this.m_BtnPrevious.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.m_BtnPrevious.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_BtnPrevious.Image = global::TickerPlant_UI.Properties.Resources.buttonPrevious;
            this.m_BtnPrevious.Location = new System.Drawing.Point(23, 2);
            this.m_BtnPrevious.Name = "m_BtnPrevious";
            this.m_BtnPrevious.Size = new System.Drawing.Size(20, 21);
            this.m_BtnPrevious.TabIndex = 8;
            this.m_BtnPrevious.TabStop = false;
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
            this.m_BtnNext.Image = global::TickerPlant_UI.Properties.Resources.buttonNext;
            this.m_BtnNext.Location = new System.Drawing.Point(172, 2);
            this.m_BtnNext.Name = "m_BtnNext";
            this.m_BtnNext.Size = new System.Drawing.Size(20, 21);
            this.m_BtnNext.TabIndex = 9;
            this.m_BtnNext.TabStop = false;
            this.m_BtnNext.UseVisualStyleBackColor = true;
            this.m_BtnNext.Click += new System.EventHandler(this.m_BtnNext_Click);
            // 
            // m_ContextMenuStripPortfolio
            // 
            this.m_ContextMenuStripPortfolio.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_MenuItemUserDefined,
            this.m_MenuItemPreDefined});
            this.m_ContextMenuStripPortfolio.Name = "m_ContextMenuStripPortfolio";
            this.m_ContextMenuStripPortfolio.Size = new System.Drawing.Size(142, 48);
            this.m_ContextMenuStripPortfolio.MouseLeave += new System.EventHandler(this.m_ContextMenuStripPortfolio_MouseLeave);
            // 
            // m_MenuItemUserDefined
            // 
            this.m_MenuItemUserDefined.CheckOnClick = true;
            this.m_MenuItemUserDefined.Name = "m_MenuItemUserDefined";
            this.m_MenuItemUserDefined.Size = new System.Drawing.Size(141, 22);
            this.m_MenuItemUserDefined.Text = "User Defined";
            this.m_MenuItemUserDefined.CheckedChanged += new System.EventHandler(this.m_MenuItemUserDefined_CheckedChanged);
            // 
            // m_MenuItemPreDefined
            // 
            this.m_MenuItemPreDefined.CheckOnClick = true;
            this.m_MenuItemPreDefined.Name = "m_MenuItemPreDefined";
            this.m_MenuItemPreDefined.Size = new System.Drawing.Size(141, 22);
            this.m_MenuItemPreDefined.Text = "Predefined";
            this.m_MenuItemPreDefined.CheckedChanged += new System.EventHandler(this.m_MenuItemPreDefined_CheckedChanged);
            // 
            // m_ResetColorCheckBox
            // 
            this.m_ResetColorCheckBox.AutoSize = true;
            this.m_ResetColorCheckBox.Location = new System.Drawing.Point(738, 36);
            this.m_ResetColorCheckBox.Name = "m_ResetColorCheckBox";
            this.m_ResetColorCheckBox.Size = new System.Drawing.Size(15, 14);
            this.m_ResetColorCheckBox.TabIndex = 103;
            this.m_ResetColorCheckBox.UseVisualStyleBackColor = true;
            this.m_ResetColorCheckBox.CheckedChanged += new System.EventHandler(this.m_ResetColorCheckBox_CheckedChanged);
            // 
            // cLorvaDexLabel2
            // 
            this.cTickerPlantLabel2.AutoSize = true;
            this.cTickerPlantLabel2.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.cTickerPlantLabel2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cTickerPlantLabel2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cTickerPlantLabel2.Location = new System.Drawing.Point(759, 34);
            this.cTickerPlantLabel2.Name = "cLorvaDexLabel2";
            this.cTickerPlantLabel2.Size = new System.Drawing.Size(63, 13);
            this.cTickerPlantLabel2.TabIndex = 104;
            this.cTickerPlantLabel2.Text = "Font Color";
            // 
            // CFrmEQPivotPointReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(997, 316);
            this.Controls.Add(this.m_PanelBody);
            this.Controls.Add(this.m_PanelFooter);
            this.Controls.Add(this.m_PanelLabel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "CFrmEQPivotPointReport";
            this.Text = "Equity - PivotPoint";
            this.Load += new System.EventHandler(this.CFrmEQPivotPointReport_Load);
            this.VisibleChanged += new System.EventHandler(this.CFrmEQPivotPointReport_VisibleChanged);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.CFrmEQPivotPointReport_FormClosed);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CFrmEQPivotPointReport_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridView)).EndInit();
            this.m_ContextMenuStrip.ResumeLayout(false);
            this.m_PanelLabel.ResumeLayout(false);
            this.m_PanelLabel.PerformLayout();
            this.m_PanelBody.ResumeLayout(false);
            this.m_PanelGridView.ResumeLayout(false);
            this.m_PanelHeader.ResumeLayout(false);
            this.m_PanelHeader.PerformLayout();
            this.m_PanelFooter.ResumeLayout(false);
            this.m_GBPages.ResumeLayout(false);
            this.m_GBPages.PerformLayout();
            this.m_ContextMenuStripPortfolio.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
