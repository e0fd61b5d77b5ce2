namespace TickerPlant_UI
{
    public partial class CFrmOptionStrategyDetails : frmUIBaseAsync, IGeneralUIWindow
    {
        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.m_ContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.m_ToolStripMenuItemPint = new System.Windows.Forms.ToolStripMenuItem();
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
            this.m_ToolStripMenuItemWindowOption = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemMaximize = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemRestore = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemMinimize = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemClose = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.m_btnZoomOut = new System.Windows.Forms.Button();
            this.m_btnZoomIn = new System.Windows.Forms.Button();
            this.m_StrategyNameGroupBox = new System.Windows.Forms.GroupBox();
            this.m_dgvStrategy = new FennoRel.DataGridViewControl();
            this.m_btnRefresh = new FennoRel.CTickerPlantButton();
            this.m_lblSpotRate = new FennoRel.CTickerPlantLabel();
            this.m_pnlMain = new System.Windows.Forms.Panel();
            this.m_pnlPayOff = new System.Windows.Forms.Panel();
            this.m_groupBoxPayOff = new System.Windows.Forms.GroupBox();
            this.m_dgvPayOff = new FennoRel.DataGridViewControl();
            this.m_zedGraphControl = new ZedGraph.ZedGraphControl();
            this.m_pnlFilterMain = new System.Windows.Forms.Panel();
            this.m_lblLabel = new FennoRel.CTickerPlantLabel();
            this.m_pnlWhatIF = new System.Windows.Forms.Panel();
            this.m_TPUpDownDays = new System.Windows.Forms.NumericUpDown();
            this.m_TPUpDownIV = new System.Windows.Forms.NumericUpDown();
            this.m_dgvWhatIf = new FennoRel.DataGridViewControl();
            this.m_btnApply = new FennoRel.CTickerPlantButton();
            this.m_lblDays = new FennoRel.CTickerPlantLabel();
            this.m_lblIV = new FennoRel.CTickerPlantLabel();
            this.m_TPUpDownSpot = new System.Windows.Forms.NumericUpDown();
            this.m_lblWIfSpot = new FennoRel.CTickerPlantLabel();
            this.m_ButtonDisplaySymbolBox = new System.Windows.Forms.Button();
            this.m_lblTest = new FennoRel.CTickerPlantLabel();
            this.m_ContextMenuStrip.SuspendLayout();
            this.m_StrategyNameGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvStrategy)).BeginInit();
            this.m_pnlMain.SuspendLayout();
            this.m_pnlPayOff.SuspendLayout();
            this.m_groupBoxPayOff.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvPayOff)).BeginInit();
            this.m_pnlFilterMain.SuspendLayout();
            this.m_pnlWhatIF.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_TPUpDownDays)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_TPUpDownIV)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvWhatIf)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_TPUpDownSpot)).BeginInit();
            this.SuspendLayout();
            // 
            // m_ContextMenuStrip
            // 
            this.m_ContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemPint,
            this.m_ToolStripMenuItemPrintPreview,
            this.m_ToolStripMenuItemSelectField,
            this.m_ToolStripMenuItemScrollBars,
            this.m_ToolStripMenuItemVisualSettings,
            this.m_ToolStripMenuItemShowHide,
            this.m_ToolStripMenuItemExportExcel,
            this.m_ToolStripMenuItemWindowOption});
            this.m_ContextMenuStrip.Name = "m_ContextMenuStrip";
            this.m_ContextMenuStrip.Size = new System.Drawing.Size(159, 180);
            this.m_ContextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.m_ContextMenuStrip_Opening);
            // 
            // m_ToolStripMenuItemPint
            // 
            this.m_ToolStripMenuItemPint.Name = "m_ToolStripMenuItemPint";
            this.m_ToolStripMenuItemPint.Size = new System.Drawing.Size(158, 22);
            this.m_ToolStripMenuItemPint.Text = "Print";
            this.m_ToolStripMenuItemPint.Visible = false;
            // 
            // m_ToolStripMenuItemPrintPreview
            // 
            this.m_ToolStripMenuItemPrintPreview.Name = "m_ToolStripMenuItemPrintPreview";
            this.m_ToolStripMenuItemPrintPreview.Size = new System.Drawing.Size(158, 22);
            this.m_ToolStripMenuItemPrintPreview.Text = "Print Preview";
            this.m_ToolStripMenuItemPrintPreview.Visible = false;
            // 
            // m_ToolStripMenuItemSelectField
            // 
            this.m_ToolStripMenuItemSelectField.Name = "m_ToolStripMenuItemSelectField";
            this.m_ToolStripMenuItemSelectField.Size = new System.Drawing.Size(158, 22);
            this.m_ToolStripMenuItemSelectField.Text = "Select Fields";
            this.m_ToolStripMenuItemSelectField.Click += new System.EventHandler(this.m_ToolStripMenuItemSelectField_Click);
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
            this.m_ToolStripMenuItemScrollBars.Visible = false;
            // 
            // m_ToolStripMenuItemScrollBarNone
            // 
            this.m_ToolStripMenuItemScrollBarNone.Name = "m_ToolStripMenuItemScrollBarNone";
            this.m_ToolStripMenuItemScrollBarNone.Size = new System.Drawing.Size(129, 22);
            this.m_ToolStripMenuItemScrollBarNone.Text = "None";

            this.m_ToolStripMenuItemScrollBarHorizontal.Name = "m_ToolStripMenuItemScrollBarHorizontal";
            this.m_ToolStripMenuItemScrollBarHorizontal.Size = new System.Drawing.Size(129, 22);
            this.m_ToolStripMenuItemScrollBarHorizontal.Text = "Horizontal";
            // 
            // m_ToolStripMenuItemScrollBarVertical
            // 
            this.m_ToolStripMenuItemScrollBarVertical.Name = "m_ToolStripMenuItemScrollBarVertical";
            this.m_ToolStripMenuItemScrollBarVertical.Size = new System.Drawing.Size(129, 22);
            this.m_ToolStripMenuItemScrollBarVertical.Text = "Vertical";
            // 
            // m_ToolStripMenuItemScrollBarBoth
            // 
            this.m_ToolStripMenuItemScrollBarBoth.Name = "m_ToolStripMenuItemScrollBarBoth";
            this.m_ToolStripMenuItemScrollBarBoth.Size = new System.Drawing.Size(129, 22);
            this.m_ToolStripMenuItemScrollBarBoth.Text = "Both";
            // 
            // m_ToolStripMenuItemVisualSettings
            // 
            this.m_ToolStripMenuItemVisualSettings.Name = "m_ToolStripMenuItemVisualSettings";
            this.m_ToolStripMenuItemVisualSettings.Size = new System.Drawing.Size(158, 22);
            this.m_ToolStripMenuItemVisualSettings.Text = "Visual Settings";
            this.m_ToolStripMenuItemVisualSettings.Visible = false;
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
            this.m_ToolStripMenuItemShowHide.Visible = false;
            // 
            // m_ToolStripMenuItemHeader
            // 
            this.m_ToolStripMenuItemHeader.Checked = true;
            this.m_ToolStripMenuItemHeader.CheckOnClick = true;
            this.m_ToolStripMenuItemHeader.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_ToolStripMenuItemHeader.Name = "m_ToolStripMenuItemHeader";
            this.m_ToolStripMenuItemHeader.Size = new System.Drawing.Size(112, 22);
            this.m_ToolStripMenuItemHeader.Text = "Header";
            // 
            // m_ToolStripMenuItemTitle
            // 
            this.m_ToolStripMenuItemTitle.Checked = true;
            this.m_ToolStripMenuItemTitle.CheckOnClick = true;
            this.m_ToolStripMenuItemTitle.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_ToolStripMenuItemTitle.Name = "m_ToolStripMenuItemTitle";
            this.m_ToolStripMenuItemTitle.Size = new System.Drawing.Size(112, 22);
            this.m_ToolStripMenuItemTitle.Text = TERMINAL_COLUMN_DISPLAY_NAME_TITLE;
            // 
            // m_ToolStripMenuItemFloat
            // 
            this.m_ToolStripMenuItemFloat.CheckOnClick = true;
            this.m_ToolStripMenuItemFloat.Name = "m_ToolStripMenuItemFloat";
            this.m_ToolStripMenuItemFloat.Size = new System.Drawing.Size(112, 22);
            this.m_ToolStripMenuItemFloat.Text = "Float";
            // 
            // m_ToolStripMenuItemLabel
            // 
            this.m_ToolStripMenuItemLabel.Checked = true;
            this.m_ToolStripMenuItemLabel.CheckOnClick = true;
            this.m_ToolStripMenuItemLabel.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_ToolStripMenuItemLabel.Name = "m_ToolStripMenuItemLabel";
            this.m_ToolStripMenuItemLabel.Size = new System.Drawing.Size(112, 22);
            this.m_ToolStripMenuItemLabel.Text = "Label";
            // 
            // m_ToolStripMenuItemExportExcel
            // 
            this.m_ToolStripMenuItemExportExcel.Name = "m_ToolStripMenuItemExportExcel";
            this.m_ToolStripMenuItemExportExcel.Size = new System.Drawing.Size(158, 22);
            this.m_ToolStripMenuItemExportExcel.Text = "Export Excel";
            this.m_ToolStripMenuItemExportExcel.Visible = false;
            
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
            this.m_ToolStripMenuItemMaximize.Size = new System.Drawing.Size(124, 22);
            this.m_ToolStripMenuItemMaximize.Text = "Maximize";
            // 
            // m_ToolStripMenuItemRestore
            // 
            this.m_ToolStripMenuItemRestore.Name = "m_ToolStripMenuItemRestore";
            this.m_ToolStripMenuItemRestore.Size = new System.Drawing.Size(124, 22);
            this.m_ToolStripMenuItemRestore.Text = "Restore";
            // 
            // m_ToolStripMenuItemMinimize
            // 
            this.m_ToolStripMenuItemMinimize.Name = "m_ToolStripMenuItemMinimize";
            this.m_ToolStripMenuItemMinimize.Size = new System.Drawing.Size(124, 22);
            this.m_ToolStripMenuItemMinimize.Text = "Minimize";
            // 
            // m_ToolStripMenuItemClose
            // 
            this.m_ToolStripMenuItemClose.Name = "m_ToolStripMenuItemClose";
            this.m_ToolStripMenuItemClose.Size = new System.Drawing.Size(124, 22);
            this.m_ToolStripMenuItemClose.Text = "Close";
            // 
            // m_ToolStripMenuItemDelete
            // 
            this.m_ToolStripMenuItemDelete.Enabled = false;
            this.m_ToolStripMenuItemDelete.Name = "m_ToolStripMenuItemDelete";
            this.m_ToolStripMenuItemDelete.Size = new System.Drawing.Size(158, 22);
            this.m_ToolStripMenuItemDelete.Text = "Delete";
            
            // 
            // m_btnZoomOut
            // 
            this.m_btnZoomOut.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_btnZoomOut.Location = new System.Drawing.Point(42, 2);
            this.m_btnZoomOut.Name = "m_btnZoomOut";
            this.m_btnZoomOut.Size = new System.Drawing.Size(30, 23);
            this.m_btnZoomOut.TabIndex = 110;
            this.m_btnZoomOut.Text = "A-";
            this.m_btnZoomOut.UseVisualStyleBackColor = true;
            this.m_btnZoomOut.Click += new System.EventHandler(this.m_btnZoomOut_Click);
            // 
            // m_btnZoomIn
            // 
            this.m_btnZoomIn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_btnZoomIn.Location = new System.Drawing.Point(12, 2);
            this.m_btnZoomIn.Name = "m_btnZoomIn";
            this.m_btnZoomIn.Size = new System.Drawing.Size(30, 23);
            this.m_btnZoomIn.TabIndex = 109;
            this.m_btnZoomIn.Text = "A+";
            this.m_btnZoomIn.UseVisualStyleBackColor = true;
            this.m_btnZoomIn.Click += new System.EventHandler(this.m_btnZoomIn_Click);
            
            // m_StrategyNameGroupBox
            // 
            this.m_StrategyNameGroupBox.Controls.Add(this.m_dgvStrategy);
            this.m_StrategyNameGroupBox.Controls.Add(this.m_btnRefresh);
            this.m_StrategyNameGroupBox.Controls.Add(this.m_lblSpotRate);
            this.m_StrategyNameGroupBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_StrategyNameGroupBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_StrategyNameGroupBox.Location = new System.Drawing.Point(0, 0);
            this.m_StrategyNameGroupBox.Name = "m_StrategyNameGroupBox";
            this.m_StrategyNameGroupBox.Size = new System.Drawing.Size(706, 179);
            this.m_StrategyNameGroupBox.TabIndex = 1;
            this.m_StrategyNameGroupBox.TabStop = false;
            this.m_StrategyNameGroupBox.Text = TERMINAL_COLUMN_STRATEGY_NAME;
            // 
            // m_dgvStrategy
            // 
            this.m_dgvStrategy.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dgvStrategy.ContextMenuStrip = this.m_ContextMenuStrip;
            this.m_dgvStrategy.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.m_dgvStrategy.Location = new System.Drawing.Point(3, 36);
            this.m_dgvStrategy.Margin = new System.Windows.Forms.Padding(5);
            this.m_dgvStrategy.Name = "m_dgvStrategy";
            this.m_dgvStrategy.Size = new System.Drawing.Size(700, 140);
            this.m_dgvStrategy.TabIndex = 118;
            // 
            // m_btnRefresh
            // 
            this.m_btnRefresh.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_btnRefresh.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_btnRefresh.Location = new System.Drawing.Point(493, 10);
            this.m_btnRefresh.Name = "m_btnRefresh";
            this.m_btnRefresh.Size = new System.Drawing.Size(70, 25);
            this.m_btnRefresh.TabIndex = 116;
            this.m_btnRefresh.Text = "Refresh";
            this.m_btnRefresh.UseVisualStyleBackColor = true;
            this.m_btnRefresh.Click += new System.EventHandler(this.m_btnRefresh_Click);
            // 
            // m_lblSpotRate
            // 
            this.m_lblSpotRate.AutoSize = true;
            this.m_lblSpotRate.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.m_lblSpotRate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_lblSpotRate.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_lblSpotRate.Location = new System.Drawing.Point(8, 17);
            this.m_lblSpotRate.Name = "m_lblSpotRate";
            this.m_lblSpotRate.Size = new System.Drawing.Size(78, 14);
            this.m_lblSpotRate.TabIndex = 105;
            this.m_lblSpotRate.Text = "Spot Price :";
            
            // 
            // m_pnlMain
            // 
            this.m_pnlMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_pnlMain.Controls.Add(this.m_pnlPayOff);
            this.m_pnlMain.Controls.Add(this.m_pnlFilterMain);
            this.m_pnlMain.Controls.Add(this.m_StrategyNameGroupBox);
            this.m_pnlMain.Location = new System.Drawing.Point(4, 29);
            this.m_pnlMain.Name = "m_pnlMain";
            this.m_pnlMain.Size = new System.Drawing.Size(706, 554);
            this.m_pnlMain.TabIndex = 111;
            // 
            // m_pnlPayOff
            // 
            this.m_pnlPayOff.Controls.Add(this.m_groupBoxPayOff);
            this.m_pnlPayOff.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_pnlPayOff.Location = new System.Drawing.Point(0, 374);
            this.m_pnlPayOff.Name = "m_pnlPayOff";
            this.m_pnlPayOff.Size = new System.Drawing.Size(706, 180);
            this.m_pnlPayOff.TabIndex = 111;
            // 
            // m_groupBoxPayOff
            // 
            this.m_groupBoxPayOff.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_groupBoxPayOff.Controls.Add(this.m_dgvPayOff);
            this.m_groupBoxPayOff.Controls.Add(this.m_zedGraphControl);
            this.m_groupBoxPayOff.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_groupBoxPayOff.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_groupBoxPayOff.Location = new System.Drawing.Point(0, 0);
            this.m_groupBoxPayOff.Name = "m_groupBoxPayOff";
            this.m_groupBoxPayOff.Size = new System.Drawing.Size(706, 180);
            this.m_groupBoxPayOff.TabIndex = 112;
            this.m_groupBoxPayOff.TabStop = false;
            this.m_groupBoxPayOff.Text = "Pay Off";
            // 
            // m_dgvPayOff
            // 
            this.m_dgvPayOff.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.m_dgvPayOff.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dgvPayOff.Location = new System.Drawing.Point(3, 16);
            this.m_dgvPayOff.Margin = new System.Windows.Forms.Padding(6);
            this.m_dgvPayOff.Name = "m_dgvPayOff";
            this.m_dgvPayOff.Size = new System.Drawing.Size(190, 160);
            this.m_dgvPayOff.TabIndex = 1;
            // 
            // m_zedGraphControl
            // 
            this.m_zedGraphControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_zedGraphControl.IsShowCursorValues = true;
            this.m_zedGraphControl.Location = new System.Drawing.Point(198, 16);
            this.m_zedGraphControl.Name = "m_zedGraphControl";
            this.m_zedGraphControl.ScrollGrace = 0;
            this.m_zedGraphControl.ScrollMaxX = 0;
            this.m_zedGraphControl.ScrollMaxY = 0;
            this.m_zedGraphControl.ScrollMaxY2 = 0;
            this.m_zedGraphControl.ScrollMinX = 0;
            this.m_zedGraphControl.ScrollMinY = 0;
            this.m_zedGraphControl.ScrollMinY2 = 0;
            this.m_zedGraphControl.Size = new System.Drawing.Size(500, 155);
            this.m_zedGraphControl.TabIndex = 3;
            // 
            // m_pnlFilterMain
            // 
            this.m_pnlFilterMain.Controls.Add(this.m_lblLabel);
            this.m_pnlFilterMain.Controls.Add(this.m_pnlWhatIF);
            this.m_pnlFilterMain.Controls.Add(this.m_ButtonDisplaySymbolBox);
            this.m_pnlFilterMain.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_pnlFilterMain.Location = new System.Drawing.Point(0, 179);
            this.m_pnlFilterMain.Name = "m_pnlFilterMain";
            this.m_pnlFilterMain.Size = new System.Drawing.Size(706, 195);
            this.m_pnlFilterMain.TabIndex = 110;

            // 
            // m_lblLabel
            // 
            this.m_lblLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_lblLabel.AutoSize = true;
            this.m_lblLabel.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.m_lblLabel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_lblLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_lblLabel.Location = new System.Drawing.Point(27, 4);
            this.m_lblLabel.Name = "m_lblLabel";
            this.m_lblLabel.Size = new System.Drawing.Size(99, 13);
            this.m_lblLabel.TabIndex = 113;
            this.m_lblLabel.Text = "What If Analysis";
            // 
            // m_pnlWhatIF
            // 
            this.m_pnlWhatIF.Controls.Add(this.m_TPUpDownDays);
            this.m_pnlWhatIF.Controls.Add(this.m_TPUpDownIV);
            this.m_pnlWhatIF.Controls.Add(this.m_dgvWhatIf);
            this.m_pnlWhatIF.Controls.Add(this.m_btnApply);
            this.m_pnlWhatIF.Controls.Add(this.m_lblDays);
            this.m_pnlWhatIF.Controls.Add(this.m_lblIV);
            this.m_pnlWhatIF.Controls.Add(this.m_TPUpDownSpot);
            this.m_pnlWhatIF.Controls.Add(this.m_lblWIfSpot);
            this.m_pnlWhatIF.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.m_pnlWhatIF.Location = new System.Drawing.Point(0, 19);
            this.m_pnlWhatIF.Name = "m_pnlWhatIF";
            this.m_pnlWhatIF.Size = new System.Drawing.Size(706, 176);
            this.m_pnlWhatIF.TabIndex = 112;
            this.m_pnlWhatIF.Visible = false;
            // 
            // m_TPUpDownDays
            // 
            this.m_TPUpDownDays.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TPUpDownDays.DecimalPlaces = 4;
            this.m_TPUpDownDays.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPUpDownDays.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_TPUpDownDays.Increment = new decimal(new int[] {
            1,
            0,
            0,
            262144});
            this.m_TPUpDownDays.Location = new System.Drawing.Point(431, 8);
            this.m_TPUpDownDays.Name = "m_TPUpDownDays";
            this.m_TPUpDownDays.Size = new System.Drawing.Size(65, 21);
            this.m_TPUpDownDays.TabIndex = 118;
            // 
            // m_TPUpDownIV
            // 
            this.m_TPUpDownIV.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TPUpDownIV.DecimalPlaces = 2;
            this.m_TPUpDownIV.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPUpDownIV.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_TPUpDownIV.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.m_TPUpDownIV.Location = new System.Drawing.Point(260, 8);
            this.m_TPUpDownIV.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.m_TPUpDownIV.Name = "m_TPUpDownIV";
            this.m_TPUpDownIV.Size = new System.Drawing.Size(51, 21);
            this.m_TPUpDownIV.TabIndex = 117;
            // 
            // m_dgvWhatIf
            // 
            this.m_dgvWhatIf.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dgvWhatIf.ContextMenuStrip = this.m_ContextMenuStrip;
            this.m_dgvWhatIf.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.m_dgvWhatIf.Location = new System.Drawing.Point(0, 36);
            this.m_dgvWhatIf.Margin = new System.Windows.Forms.Padding(5);
            this.m_dgvWhatIf.Name = "m_dgvWhatIf";
            this.m_dgvWhatIf.Size = new System.Drawing.Size(706, 140);
            this.m_dgvWhatIf.TabIndex = 116;
            // 
            // m_btnApply
            // 
            this.m_btnApply.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_btnApply.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_btnApply.Location = new System.Drawing.Point(501, 5);
            this.m_btnApply.Name = "m_btnApply";
            this.m_btnApply.Size = new System.Drawing.Size(70, 25);
            this.m_btnApply.TabIndex = 115;
            this.m_btnApply.Text = "Apply";
            this.m_btnApply.UseVisualStyleBackColor = true;
            this.m_btnApply.Click += new System.EventHandler(this.m_btnApply_Click);
            // 
            // m_lblDays
            // 
            this.m_lblDays.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_lblDays.AutoSize = true;
            this.m_lblDays.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.m_lblDays.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_lblDays.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_lblDays.Location = new System.Drawing.Point(324, 10);
            this.m_lblDays.Name = "m_lblDays";
            this.m_lblDays.Size = new System.Drawing.Size(104, 13);
            this.m_lblDays.TabIndex = 114;
            this.m_lblDays.Text = "Day(s) to Expiry :";
            // 
            // m_lblIV
            // 
            this.m_lblIV.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_lblIV.AutoSize = true;
            this.m_lblIV.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.m_lblIV.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_lblIV.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_lblIV.Location = new System.Drawing.Point(211, 10);
            this.m_lblIV.Name = "m_lblIV";
            this.m_lblIV.Size = new System.Drawing.Size(48, 13);
            this.m_lblIV.TabIndex = 113;
            this.m_lblIV.Text = "IV(%) :";
            // 
            // m_TPUpDownSpot
            // 
            this.m_TPUpDownSpot.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TPUpDownSpot.DecimalPlaces = 4;
            this.m_TPUpDownSpot.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPUpDownSpot.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_TPUpDownSpot.Increment = new decimal(new int[] {
            1,
            0,
            0,
            262144});
            this.m_TPUpDownSpot.Location = new System.Drawing.Point(89, 8);
            this.m_TPUpDownSpot.Maximum = new decimal(new int[] {
            999999,
            0,
            0,
            0});
            this.m_TPUpDownSpot.Name = "m_TPUpDownSpot";
            this.m_TPUpDownSpot.Size = new System.Drawing.Size(106, 21);
            this.m_TPUpDownSpot.TabIndex = 112;
            this.m_TPUpDownSpot.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // m_lblWIfSpot
            // 
            this.m_lblWIfSpot.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_lblWIfSpot.AutoSize = true;
            this.m_lblWIfSpot.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.m_lblWIfSpot.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_lblWIfSpot.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_lblWIfSpot.Location = new System.Drawing.Point(1, 10);
            this.m_lblWIfSpot.Name = "m_lblWIfSpot";
            this.m_lblWIfSpot.Size = new System.Drawing.Size(87, 13);
            this.m_lblWIfSpot.TabIndex = 111;
            this.m_lblWIfSpot.Text = "What If SPOT :";
            // 
            // m_ButtonDisplaySymbolBox
            // 

            this.m_ButtonDisplaySymbolBox.BackColor = System.Drawing.SystemColors.Control;
            this.m_ButtonDisplaySymbolBox.BackgroundImage = ((System.Drawing.Image)(TickerPlant_UI.Properties.Resources.toggle_expand));
            this.m_ButtonDisplaySymbolBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.m_ButtonDisplaySymbolBox.Location = new System.Drawing.Point(7, 3);
            this.m_ButtonDisplaySymbolBox.Name = "m_ButtonDisplaySymbolBox";
            this.m_ButtonDisplaySymbolBox.Size = new System.Drawing.Size(16, 16);
            this.m_ButtonDisplaySymbolBox.TabIndex = 111;
            this.m_ButtonDisplaySymbolBox.TabStop = false;
            this.m_ButtonDisplaySymbolBox.UseVisualStyleBackColor = false;
            this.m_ButtonDisplaySymbolBox.Click += new System.EventHandler(this.m_ButtonDisplaySymbolBox_Click);
            // 
            // m_lblTest
            // 
            this.m_lblTest.AutoSize = true;
            this.m_lblTest.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.m_lblTest.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_lblTest.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_lblTest.Location = new System.Drawing.Point(445, 12);
            this.m_lblTest.Name = "m_lblTest";
            this.m_lblTest.Size = new System.Drawing.Size(40, 14);
            this.m_lblTest.TabIndex = 112;
            this.m_lblTest.Text = "Days:";
            this.m_lblTest.Visible = false;
            // 
            // CFrmOptionStrategyDetails
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(714, 586);
            this.Controls.Add(this.m_lblTest);
            this.Controls.Add(this.m_pnlMain);
            this.Controls.Add(this.m_btnZoomOut);
            this.Controls.Add(this.m_btnZoomIn);
            this.KeyPreview = true;
            this.Name = "CFrmOptionStrategyDetails";
            this.Text = "Option Strategy Details";
            this.Load += new System.EventHandler(this.FrmOptionStrategyDetails_Load);
            this.Shown += new System.EventHandler(this.FrmOptionStrategyDetails_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmOptionStrategyDetails_KeyDown);
            this.m_ContextMenuStrip.ResumeLayout(false);
            this.m_StrategyNameGroupBox.ResumeLayout(false);
            this.m_StrategyNameGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvStrategy)).EndInit();
            this.m_pnlMain.ResumeLayout(false);
            this.m_pnlPayOff.ResumeLayout(false);
            this.m_groupBoxPayOff.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvPayOff)).EndInit();
            this.m_pnlFilterMain.ResumeLayout(false);
            this.m_pnlFilterMain.PerformLayout();
            this.m_pnlWhatIF.ResumeLayout(false);
            this.m_pnlWhatIF.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_TPUpDownDays)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_TPUpDownIV)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvWhatIf)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_TPUpDownSpot)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
