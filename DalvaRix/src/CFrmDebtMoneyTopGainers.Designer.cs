namespace DalvaRix
{
    partial class CFrmDebtMoneyTopGainers
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {

                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CFrmDebtMoneyTopGainers));
            this.m_PanelHeader = new System.Windows.Forms.Panel();
            this.m_btnZoomOut = new System.Windows.Forms.Button();
            this.m_btnZoomIn = new System.Windows.Forms.Button();
            this.m_PanelCCILPriceYield = new System.Windows.Forms.Panel();
            this.m_RadioButtonByYield = new System.Windows.Forms.RadioButton();
            this.m_RadioButtonByPrice = new System.Windows.Forms.RadioButton();
            this.m_TPComboBookIndicator = new FennoRel.CTickerPlantComboBox();
            this.m_LabelBookIndicator = new System.Windows.Forms.Label();
            this.m_TPComboInstrumentName = new FennoRel.CTickerPlantComboBox();
            this.m_LabelIntrumentName = new System.Windows.Forms.Label();
            this.m_TPComboIntrumentType = new FennoRel.CTickerPlantComboBox();
            this.m_LabelInstrumentType = new System.Windows.Forms.Label();
            this.m_TPComboBoxExchange = new FennoRel.CTickerPlantComboBox();
            this.m_LabelExchange = new System.Windows.Forms.Label();
            this.m_PanelGridView = new System.Windows.Forms.Panel();
            this.m_dgvGridView = new FennoRel.DataGridViewControl();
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
            this.m_PanelLabel = new System.Windows.Forms.Panel();
            this.m_TxtBoxLabel = new System.Windows.Forms.TextBox();
            this.m_PanelBody = new System.Windows.Forms.Panel();
            this.m_ToolStripMenuItemBondSensivityView = new System.Windows.Forms.ToolStripMenuItem();
            this.m_PanelHeader.SuspendLayout();
            this.m_PanelCCILPriceYield.SuspendLayout();
            this.m_PanelGridView.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridView)).BeginInit();
            this.m_ContextMenuStrip.SuspendLayout();
            this.m_PanelLabel.SuspendLayout();
            this.m_PanelBody.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_PanelHeader
            // 
            this.m_PanelHeader.Controls.Add(this.m_btnZoomOut);
            this.m_PanelHeader.Controls.Add(this.m_btnZoomIn);
            this.m_PanelHeader.Controls.Add(this.m_PanelCCILPriceYield);
            this.m_PanelHeader.Controls.Add(this.m_TPComboBookIndicator);
            this.m_PanelHeader.Controls.Add(this.m_LabelBookIndicator);
            this.m_PanelHeader.Controls.Add(this.m_TPComboInstrumentName);
            this.m_PanelHeader.Controls.Add(this.m_LabelIntrumentName);
            this.m_PanelHeader.Controls.Add(this.m_TPComboIntrumentType);
            this.m_PanelHeader.Controls.Add(this.m_LabelInstrumentType);
            this.m_PanelHeader.Controls.Add(this.m_TPComboBoxExchange);
            this.m_PanelHeader.Controls.Add(this.m_LabelExchange);
            this.m_PanelHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_PanelHeader.Location = new System.Drawing.Point(0, 0);
            this.m_PanelHeader.Name = "m_PanelHeader";
            this.m_PanelHeader.Size = new System.Drawing.Size(830, 33);
            this.m_PanelHeader.TabIndex = 0;
            this.m_PanelHeader.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_PanelHeader_MouseUp);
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
            // m_PanelCCILPriceYield
            // 
            this.m_PanelCCILPriceYield.Controls.Add(this.m_RadioButtonByYield);
            this.m_PanelCCILPriceYield.Controls.Add(this.m_RadioButtonByPrice);
            this.m_PanelCCILPriceYield.Location = new System.Drawing.Point(680, 3);
            this.m_PanelCCILPriceYield.Name = "m_PanelCCILPriceYield";
            this.m_PanelCCILPriceYield.Size = new System.Drawing.Size(147, 24);
            this.m_PanelCCILPriceYield.TabIndex = 23;
            this.m_PanelCCILPriceYield.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_PanelCCILPriceYield_MouseUp);
            // 
            // m_RadioButtonByYield
            // 
            this.m_RadioButtonByYield.AutoSize = true;
            this.m_RadioButtonByYield.Location = new System.Drawing.Point(76, 4);
            this.m_RadioButtonByYield.Name = "m_RadioButtonByYield";
            this.m_RadioButtonByYield.Size = new System.Drawing.Size(63, 17);
            this.m_RadioButtonByYield.TabIndex = 17;
            this.m_RadioButtonByYield.TabStop = true;
            this.m_RadioButtonByYield.Text = "By Yield";
            this.m_RadioButtonByYield.UseVisualStyleBackColor = true;
            this.m_RadioButtonByYield.CheckedChanged += new System.EventHandler(this.m_RadioButtonByYield_CheckedChanged);
            // 
            // m_RadioButtonByPrice
            // 
            this.m_RadioButtonByPrice.AutoSize = true;
            this.m_RadioButtonByPrice.Checked = true;
            this.m_RadioButtonByPrice.Location = new System.Drawing.Point(5, 4);
            this.m_RadioButtonByPrice.Name = "m_RadioButtonByPrice";
            this.m_RadioButtonByPrice.Size = new System.Drawing.Size(64, 17);
            this.m_RadioButtonByPrice.TabIndex = 16;
            this.m_RadioButtonByPrice.TabStop = true;
            this.m_RadioButtonByPrice.Text = "By Price";
            this.m_RadioButtonByPrice.UseVisualStyleBackColor = true;
            this.m_RadioButtonByPrice.CheckedChanged += new System.EventHandler(this.m_RadioButtonByPrice_CheckedChanged);
            // 
            // m_TPComboBookIndicator
            // 
            this.m_TPComboBookIndicator.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_TPComboBookIndicator.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPComboBookIndicator.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_TPComboBookIndicator.FormattingEnabled = true;
            this.m_TPComboBookIndicator.Location = new System.Drawing.Point(594, 6);
            this.m_TPComboBookIndicator.Name = "m_TPComboBookIndicator";
            this.m_TPComboBookIndicator.Size = new System.Drawing.Size(83, 21);
            this.m_TPComboBookIndicator.TabIndex = 7;
            this.m_TPComboBookIndicator.SelectedIndexChanged += new System.EventHandler(this.m_TPComboBookIndicator_SelectedIndexChanged);
            // 
            // m_LabelBookIndicator
            // 
            this.m_LabelBookIndicator.AutoSize = true;
            this.m_LabelBookIndicator.Location = new System.Drawing.Point(515, 8);
            this.m_LabelBookIndicator.Name = "m_LabelBookIndicator";
            this.m_LabelBookIndicator.Size = new System.Drawing.Size(76, 13);
            this.m_LabelBookIndicator.TabIndex = 6;
            this.m_LabelBookIndicator.Text = "Book Indicator";
            // 
            // m_TPComboInstrumentName
            // 
            this.m_TPComboInstrumentName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_TPComboInstrumentName.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPComboInstrumentName.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_TPComboInstrumentName.FormattingEnabled = true;
            this.m_TPComboInstrumentName.Location = new System.Drawing.Point(464, 6);
            this.m_TPComboInstrumentName.Name = "m_TPComboInstrumentName";
            this.m_TPComboInstrumentName.Size = new System.Drawing.Size(44, 21);
            this.m_TPComboInstrumentName.TabIndex = 5;
            this.m_TPComboInstrumentName.SelectedIndexChanged += new System.EventHandler(this.m_TPComboInstrumentName_SelectedIndexChanged);
            // 
            // m_LabelIntrumentName
            // 
            this.m_LabelIntrumentName.AutoSize = true;
            this.m_LabelIntrumentName.Location = new System.Drawing.Point(377, 8);
            this.m_LabelIntrumentName.Name = "m_LabelIntrumentName";
            this.m_LabelIntrumentName.Size = new System.Drawing.Size(87, 13);
            this.m_LabelIntrumentName.TabIndex = 4;
            this.m_LabelIntrumentName.Text = "Instrument Name";
            // 
            // m_TPComboIntrumentType
            // 
            this.m_TPComboIntrumentType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_TPComboIntrumentType.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPComboIntrumentType.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_TPComboIntrumentType.FormattingEnabled = true;
            this.m_TPComboIntrumentType.Location = new System.Drawing.Point(289, 6);
            this.m_TPComboIntrumentType.Name = "m_TPComboIntrumentType";
            this.m_TPComboIntrumentType.Size = new System.Drawing.Size(81, 21);
            this.m_TPComboIntrumentType.TabIndex = 3;
            this.m_TPComboIntrumentType.SelectedIndexChanged += new System.EventHandler(this.m_TPComboIntrumentType_SelectedIndexChanged);
            // 
            // m_LabelInstrumentType
            // 
            this.m_LabelInstrumentType.AutoSize = true;
            this.m_LabelInstrumentType.Location = new System.Drawing.Point(203, 8);
            this.m_LabelInstrumentType.Name = "m_LabelInstrumentType";
            this.m_LabelInstrumentType.Size = new System.Drawing.Size(83, 13);
            this.m_LabelInstrumentType.TabIndex = 2;
            this.m_LabelInstrumentType.Text = "Instrument Type";
            // 
            // m_TPComboBoxExchange
            // 
            this.m_TPComboBoxExchange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_TPComboBoxExchange.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPComboBoxExchange.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_TPComboBoxExchange.FormattingEnabled = true;
            this.m_TPComboBoxExchange.Location = new System.Drawing.Point(127, 6);
            this.m_TPComboBoxExchange.Name = "m_TPComboBoxExchange";
            this.m_TPComboBoxExchange.Size = new System.Drawing.Size(69, 21);
            this.m_TPComboBoxExchange.TabIndex = 1;
            this.m_TPComboBoxExchange.SelectedIndexChanged += new System.EventHandler(this.m_TPComboBoxExchange_SelectedIndexChanged);
            // 
            // m_LabelExchange
            // 
            this.m_LabelExchange.AutoSize = true;
            this.m_LabelExchange.Location = new System.Drawing.Point(69, 8);
            this.m_LabelExchange.Name = "m_LabelExchange";
            this.m_LabelExchange.Size = new System.Drawing.Size(55, 13);
            this.m_LabelExchange.TabIndex = 0;
            this.m_LabelExchange.Text = "Exchange";
            // 
            // m_PanelGridView
            // 
            this.m_PanelGridView.Controls.Add(this.m_dgvGridView);
            this.m_PanelGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_PanelGridView.Location = new System.Drawing.Point(0, 33);
            this.m_PanelGridView.Name = "m_PanelGridView";
            this.m_PanelGridView.Size = new System.Drawing.Size(830, 184);
            this.m_PanelGridView.TabIndex = 1;
            // 
            // m_dgvGridView
            // 
            this.m_dgvGridView.AllowDrop = true;
            this.m_dgvGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dgvGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dgvGridView.EnableHeadersVisualStyles = false;
            this.m_dgvGridView.Location = new System.Drawing.Point(0, 0);
            this.m_dgvGridView.Name = "m_dgvGridView";
            this.m_dgvGridView.Size = new System.Drawing.Size(830, 184);
            this.m_dgvGridView.TabIndex = 0;
            this.m_dgvGridView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_dgvGridView_MouseDown);
            this.m_dgvGridView.MouseMove += new System.Windows.Forms.MouseEventHandler(this.m_dgvGridView_MouseMove);
            this.m_dgvGridView.ColumnDisplayIndexChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.m_dgvGridView_ColumnDisplayIndexChanged);
            this.m_dgvGridView.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_dgvGridView_MouseUp);
            this.m_dgvGridView.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.m_dgvGridView_ColumnWidthChanged);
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
            this.m_ToolStripMenuItemBondSensivityView,
            this.m_ToolStripMenuItemExportToMarketWatch,
            this.m_ToolStripMenuItemGetQuote,
            this.m_ToolStripMenuItemTimeAndSales,
            this.m_ToolStripMenuItemWindowOption,
            this.m_ToolStripMenuItemManageObject});
            this.m_ContextMenuStrip.Name = "m_ContextMenuStrip";
            this.m_ContextMenuStrip.Size = new System.Drawing.Size(200, 356);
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
            this.m_ToolStripMenuItemSaveColumnProfile.Enabled = false;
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
            this.m_ToolStripMenuItemExportExcel.Size = new System.Drawing.Size(199, 22);
            this.m_ToolStripMenuItemExportExcel.Text = "Export Excel";
            this.m_ToolStripMenuItemExportExcel.Click += new System.EventHandler(this.exportToExcelToolStripMenuItem_Click);
            // 
            // m_ToolStripMenuItemChart
            // 
            this.m_ToolStripMenuItemChart.Name = "m_ToolStripMenuItemChart";
            this.m_ToolStripMenuItemChart.ShortcutKeys = ((System.Windows.Forms.Keys)(System.Windows.Forms.Keys.F6));
            this.m_ToolStripMenuItemChart.Size = new System.Drawing.Size(199, 22);
            this.m_ToolStripMenuItemChart.Text = "Chart";
            this.m_ToolStripMenuItemChart.Click += new System.EventHandler(this.m_ToolStripMenuItemChart_Click);
            // 
            // m_ToolStripMenuItemExportToMarketWatch
            // 
            this.m_ToolStripMenuItemExportToMarketWatch.Enabled = false;
            this.m_ToolStripMenuItemExportToMarketWatch.Name = "m_ToolStripMenuItemExportToMarketWatch";
            this.m_ToolStripMenuItemExportToMarketWatch.Size = new System.Drawing.Size(199, 22);
            this.m_ToolStripMenuItemExportToMarketWatch.Text = "Export To MarketWatch";
            this.m_ToolStripMenuItemExportToMarketWatch.Click += new System.EventHandler(this.m_ToolStripMenuItemExportToMarketWatch_Click);
            // 
            // m_ToolStripMenuItemGetQuote
            // 
            this.m_ToolStripMenuItemGetQuote.Name = "m_ToolStripMenuItemGetQuote";
            this.m_ToolStripMenuItemGetQuote.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.H | System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Alt)));
            this.m_ToolStripMenuItemGetQuote.Size = new System.Drawing.Size(199, 22);
            this.m_ToolStripMenuItemGetQuote.Text = "Get Quote";
            this.m_ToolStripMenuItemGetQuote.Click += new System.EventHandler(this.m_ToolStripMenuItemGetQuote_Click);
            // 
            // m_ToolStripMenuItemTimeAndSales
            // 
            this.m_ToolStripMenuItemTimeAndSales.Name = "m_ToolStripMenuItemTimeAndSales";
            this.m_ToolStripMenuItemTimeAndSales.ShortcutKeys = ((System.Windows.Forms.Keys)(System.Windows.Forms.Keys.F2));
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
            this.m_PanelLabel.Size = new System.Drawing.Size(830, 22);
            this.m_PanelLabel.TabIndex = 2;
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
            this.m_TxtBoxLabel.Size = new System.Drawing.Size(830, 27);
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
            this.m_PanelBody.Location = new System.Drawing.Point(0, 22);
            this.m_PanelBody.Name = "m_PanelBody";
            this.m_PanelBody.Size = new System.Drawing.Size(830, 217);
            this.m_PanelBody.TabIndex = 3;
            // 
            // m_ToolStripMenuItemBondSensivityView
            // 
            this.m_ToolStripMenuItemBondSensivityView.Name = "m_ToolStripMenuItemBondSensivityView";
            this.m_ToolStripMenuItemBondSensivityView.Size = new System.Drawing.Size(199, 22);
            this.m_ToolStripMenuItemBondSensivityView.Text = "Bond Sensitivity View";
            this.m_ToolStripMenuItemBondSensivityView.Click += new System.EventHandler(this.m_ToolStripMenuItemBondSensivityView_Click);
            // 
            // CFrmDebtMoneyTopGainers
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(830, 239);
            this.Controls.Add(this.m_PanelBody);
            this.Controls.Add(this.m_PanelLabel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "CFrmDebtMoneyTopGainers";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FI & MM - Top Gainers";
            this.Load += new System.EventHandler(this.CFrmDebtMoneyTopGainers_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.CFrmDebtMoneyTopGainers_FormClosed);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CFrmDebtMoneyTopGainers_KeyDown);
            this.m_PanelHeader.ResumeLayout(false);
            this.m_PanelHeader.PerformLayout();
            this.m_PanelCCILPriceYield.ResumeLayout(false);
            this.m_PanelCCILPriceYield.PerformLayout();
            this.m_PanelGridView.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridView)).EndInit();
            this.m_ContextMenuStrip.ResumeLayout(false);
            this.m_PanelLabel.ResumeLayout(false);
            this.m_PanelLabel.PerformLayout();
            this.m_PanelBody.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private string m_strExchangeName = "";
        public string m_strFormName = "CFrmDebtMoneyTopGainers";
        
        private System.Data.DataSet m_objDataSet = new System.Data.DataSet();
        private System.Windows.Forms.Panel m_PanelHeader;
        private System.Windows.Forms.Panel m_PanelGridView;
        private System.Windows.Forms.Label m_LabelExchange;
        private System.Windows.Forms.Label m_LabelInstrumentType;
        private FennoRel.CTickerPlantComboBox m_TPComboBoxExchange;
        private FennoRel.CTickerPlantComboBox m_TPComboIntrumentType;        
        private System.Windows.Forms.Label m_LabelIntrumentName;
        
        private System.Windows.Forms.Label m_LabelBookIndicator;
        private FennoRel.CTickerPlantComboBox m_TPComboInstrumentName;        
        private FennoRel.CTickerPlantComboBox m_TPComboBookIndicator;
        private FennoRel.DataGridViewControl m_dgvGridView;

        private int m_nCurrentFont = 0;

        private System.Windows.Forms.ContextMenuStrip m_ContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemPrintPreview;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemPint;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemVisualSettings;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemExportExcel;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemSelectField;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemSaveColumnProfile;

        private string m_strLastUpdateTime = "";
        private System.Windows.Forms.Panel m_PanelCCILPriceYield;
        private System.Windows.Forms.RadioButton m_RadioButtonByYield;
        private System.Windows.Forms.RadioButton m_RadioButtonByPrice;

        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBars;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBarNone;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBarHorizontal;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBarVertical;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBarBoth;

        private TickerPlant_UI.tagInfoFeedRequestStructure m_stRequestStructure;

        

        private string m_strSegmentId = "";
        
        private int m_nSegmentID = 0;
        private int m_nMsgType = 1;
        private string m_strViewType = "CompactChart";

        private TickerPlant_UI.CUIVisualSettings m_objUIVisualSettings;

        private TickerPlant_UI.CFrmUISelectFields m_objFrmUISelectFields;

        private System.Collections.ArrayList m_objKeyArrayList = new System.Collections.ArrayList();
        private System.Collections.ArrayList m_objArrayKeyCollection = new System.Collections.ArrayList();

        private System.Windows.Forms.Button m_btnZoomOut;
        private System.Windows.Forms.Button m_btnZoomIn;

        private string m_strTitle = " FI&MM - Top Gainers ";
        private System.Drawing.Size l_ObjRestoreSize;
        private System.Drawing.Point l_objLocation;

        public string LORVADEX_BOOK_INDICATOR_REGULAR_VALUE = "RGLR";
        public string LORVADEX_BOOK_INDICATOR_ODDLOT_VALUE = "ODDX";
        public string LORVADEX_BOOK_INDICATOR_WIREGULAR_VALUE = "WI REGULAR";
        public string LORVADEX_BOOK_INDICATOR_WIODDLOT_VALUE = "WI ODDLOT";

        private System.Windows.Forms.Panel m_PanelLabel;
        private System.Windows.Forms.TextBox m_TxtBoxLabel;
        private System.Windows.Forms.Panel m_PanelBody;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemChart;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemExportToMarketWatch;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemGetQuote;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemTimeAndSales;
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
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemManageObject;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemCopyObject;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemCutObject;

        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemBondSensivityView;
    }
}
