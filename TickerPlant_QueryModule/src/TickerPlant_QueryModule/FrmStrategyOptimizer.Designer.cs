namespace TickerPlant_QueryModule
    {
    /// <summary>
    /// Strategy Optimizer
    /// </summary>
    public partial class FrmStrategyOptimizer : TickerPlant_UI.frmUIBaseAsync
        {
        #region " WindowsXP Designer generated code "
        /// <summary>
        /// void InitializeComponent() method

        /// </summary>
        private void InitializeComponent()
            {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmStrategyOptimizer));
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
            this.m_ContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.m_ToolStripMenuItemSelectField = new System.Windows.Forms.ToolStripMenuItem();
            this.m_toolstrimMenuItemAlwaysOnTop = new System.Windows.Forms.ToolStripMenuItem();
            this.m_PanelLabel = new System.Windows.Forms.Panel();
            this.m_TextBoxLabel = new System.Windows.Forms.TextBox();
            this.m_panelBody = new System.Windows.Forms.Panel();
            this.m_panelGrid = new System.Windows.Forms.Panel();
            this.m_PagingDataGridView = new FennoRel.TickerPlantPagingDataGridView();
            this.m_panelHeader = new System.Windows.Forms.Panel();
            this.grpAdditionalSettings = new System.Windows.Forms.GroupBox();
            this.m_chkTargetProfit = new System.Windows.Forms.CheckBox();
            this.m_txtTargetProfit = new FennoRel.CLorvaDexTextBoxDecimal();
            this.m_txtNoActivity = new FennoRel.CLorvaDexTextBoxNumeric();
            this.m_txtMinProfit = new FennoRel.CLorvaDexTextBoxDecimal();
            this.m_chkNoActivity = new System.Windows.Forms.CheckBox();
            this.m_txtSlipPer = new FennoRel.CLorvaDexTextBoxDecimal();
            this.m_lblMinProfit = new FennoRel.CTickerPlantLabel();
            this.m_chkTrailingStopLoss = new System.Windows.Forms.CheckBox();
            this.m_txtMinSlipRate = new FennoRel.CLorvaDexTextBoxDecimal();
            this.m_chkStopLoss = new System.Windows.Forms.CheckBox();
            this.m_txtStopLoss = new FennoRel.CLorvaDexTextBoxDecimal();
            this.m_txtTrailingStopLoss = new FennoRel.CLorvaDexTextBoxDecimal();
            this.m_chkSlipPer = new System.Windows.Forms.CheckBox();
            this.lblMinSlipRate = new System.Windows.Forms.Label();
            this.m_lblDateTime = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.m_Const2ComboBox = new System.Windows.Forms.ComboBox();
            this.m_Const1ComboBox = new System.Windows.Forms.ComboBox();
            this.cTickerPlantLabel3 = new FennoRel.CTickerPlantLabel();
            this.cTickerPlantLabel2 = new FennoRel.CTickerPlantLabel();
            this.cTickerPlantLabel27 = new FennoRel.CTickerPlantLabel();
            this.m_txtStepsEnLngC2 = new FennoRel.CLorvaDexTextBoxDecimal();
            this.cTickerPlantLabel28 = new FennoRel.CTickerPlantLabel();
            this.m_txtMaxEnLngC2 = new FennoRel.CLorvaDexTextBoxNumeric();
            this.cTickerPlantLabel29 = new FennoRel.CTickerPlantLabel();
            this.m_txtMinEnLngC2 = new FennoRel.CLorvaDexTextBoxNumeric();
            this.cTickerPlantLabel18 = new FennoRel.CTickerPlantLabel();
            this.m_txtStepsEnLngC1 = new FennoRel.CLorvaDexTextBoxDecimal();
            this.cTickerPlantLabel23 = new FennoRel.CTickerPlantLabel();
            this.m_txtMaxEnLngC1 = new FennoRel.CLorvaDexTextBoxNumeric();
            this.cTickerPlantLabel25 = new FennoRel.CTickerPlantLabel();
            this.m_txtMinEnLngC1 = new FennoRel.CLorvaDexTextBoxNumeric();
            this.m_grpBoxShortSetting = new System.Windows.Forms.GroupBox();
            this.m_ParameterShortExitComboBox = new FennoRel.CTickerPlantComboBox();
            this.m_ShortExitComboBox = new FennoRel.CTickerPlantComboBox();
            this.cTickerPlantLabel13 = new FennoRel.CTickerPlantLabel();
            this.cTickerPlantLabel14 = new FennoRel.CTickerPlantLabel();
            this.m_ParameterShortEnterComboBox = new FennoRel.CTickerPlantComboBox();
            this.m_ShortEnterComboBox = new FennoRel.CTickerPlantComboBox();
            this.cTickerPlantLabel16 = new FennoRel.CTickerPlantLabel();
            this.cTickerPlantLabel17 = new FennoRel.CTickerPlantLabel();
            this.m_ButtonLinkUnlink = new FennoRel.CTickerPlantButton();
            this.m_BtnBuilder = new System.Windows.Forms.Button();
            this.m_BtnApply = new System.Windows.Forms.Button();
            this.m_BtnZoomOut = new System.Windows.Forms.Button();
            this.m_BtnZoomIn = new System.Windows.Forms.Button();
            this.m_ToDateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.cTickerPlantLabel22 = new FennoRel.CTickerPlantLabel();
            this.m_FromDateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.cTickerPlantLabel21 = new FennoRel.CTickerPlantLabel();
            this.m_TPComboBoxDuration = new FennoRel.CTickerPlantComboBox();
            this.m_MinuteTextBox = new FennoRel.CLorvaDexTextBoxNumeric();
            this.cTickerPlantLabel19 = new FennoRel.CTickerPlantLabel();
            this.m_grpBoxLongSetting = new System.Windows.Forms.GroupBox();
            this.grpType = new System.Windows.Forms.GroupBox();
            this.m_lblLong = new System.Windows.Forms.Label();
            this.m_lblShort = new System.Windows.Forms.Label();
            this.m_chkLongSetting = new System.Windows.Forms.CheckBox();
            this.m_chkShortSetting = new System.Windows.Forms.CheckBox();
            this.m_ParameterExitComboBox = new FennoRel.CTickerPlantComboBox();
            this.m_LongExitComboBox = new FennoRel.CTickerPlantComboBox();
            this.cTickerPlantLabel8 = new FennoRel.CTickerPlantLabel();
            this.m_ParameterEnterComboBox = new FennoRel.CTickerPlantComboBox();
            this.m_StrategyEnterComboBox = new FennoRel.CTickerPlantComboBox();
            this.cTickerPlantLabelEnterLong = new FennoRel.CTickerPlantLabel();
            this.m_ContextMenuStrip.SuspendLayout();
            this.m_PanelLabel.SuspendLayout();
            this.m_panelBody.SuspendLayout();
            this.m_panelGrid.SuspendLayout();
            this.m_panelHeader.SuspendLayout();
            this.grpAdditionalSettings.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.m_grpBoxShortSetting.SuspendLayout();
            this.m_grpBoxLongSetting.SuspendLayout();
            this.grpType.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_ToolStripMenuItemPrint
            // 
            this.m_ToolStripMenuItemPrint.Name = "m_ToolStripMenuItemPrint";
            this.m_ToolStripMenuItemPrint.Size = new System.Drawing.Size(155, 22);
            this.m_ToolStripMenuItemPrint.Text = "Print";
            this.m_ToolStripMenuItemPrint.Click += new System.EventHandler(this.m_ToolStripMenuItemPrint_Click);
            // 
            // m_ToolStripMenuItemPrintPreview
            // 
            this.m_ToolStripMenuItemPrintPreview.Name = "m_ToolStripMenuItemPrintPreview";
            this.m_ToolStripMenuItemPrintPreview.Size = new System.Drawing.Size(155, 22);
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
            this.m_ToolStripMenuItemScrollBars.Size = new System.Drawing.Size(155, 22);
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
            this.m_ToolStripMenuItemVisualSettings.Size = new System.Drawing.Size(155, 22);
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
            this.m_ToolStripMenuItemShowHide.Size = new System.Drawing.Size(155, 22);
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
            this.m_ToolStripMenuItemFloat.Click += new System.EventHandler(this.m_ToolStripMenuItemFloat_Click);
            // 
            // m_ToolStripMenuItemLabel
            // 
            this.m_ToolStripMenuItemLabel.CheckOnClick = true;
            this.m_ToolStripMenuItemLabel.Name = "m_ToolStripMenuItemLabel";
            this.m_ToolStripMenuItemLabel.Size = new System.Drawing.Size(112, 22);
            this.m_ToolStripMenuItemLabel.Text = "Label";
            this.m_ToolStripMenuItemLabel.CheckedChanged += new System.EventHandler(this.m_ToolStripMenuItemLabel_CheckedChanged);
            // 
            // m_ToolStripMenuItemExportExcel
            // 
            this.m_ToolStripMenuItemExportExcel.Name = "m_ToolStripMenuItemExportExcel";
            this.m_ToolStripMenuItemExportExcel.Size = new System.Drawing.Size(155, 22);
            this.m_ToolStripMenuItemExportExcel.Text = "Export Excel";
            this.m_ToolStripMenuItemExportExcel.Click += new System.EventHandler(this.m_ToolStripMenuItemExportExcel_Click);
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
            this.m_toolstrimMenuItemAlwaysOnTop});
            this.m_ContextMenuStrip.Name = "m_ContextMenuStrip";
            this.m_ContextMenuStrip.Size = new System.Drawing.Size(156, 180);
            // 
            // m_ToolStripMenuItemSelectField
            // 
            this.m_ToolStripMenuItemSelectField.Name = "m_ToolStripMenuItemSelectField";
            this.m_ToolStripMenuItemSelectField.Size = new System.Drawing.Size(155, 22);
            this.m_ToolStripMenuItemSelectField.Text = "Select Fields";
            this.m_ToolStripMenuItemSelectField.Click += new System.EventHandler(this.m_ToolStripMenuItemSelectField_Click);
            // 
            // m_toolstrimMenuItemAlwaysOnTop
            // 
            this.m_toolstrimMenuItemAlwaysOnTop.Checked = true;
            this.m_toolstrimMenuItemAlwaysOnTop.CheckOnClick = true;
            this.m_toolstrimMenuItemAlwaysOnTop.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_toolstrimMenuItemAlwaysOnTop.Name = "m_toolstrimMenuItemAlwaysOnTop";
            this.m_toolstrimMenuItemAlwaysOnTop.Size = new System.Drawing.Size(155, 22);
            this.m_toolstrimMenuItemAlwaysOnTop.Text = "Always on Top ";
            this.m_toolstrimMenuItemAlwaysOnTop.CheckedChanged += new System.EventHandler(this.m_toolstrimMenuItemAlwaysOnTop_CheckedChanged);
            this.m_toolstrimMenuItemAlwaysOnTop.Click += new System.EventHandler(this.m_toolstrimMenuItemAlwaysOnTop_Click);
            // 
            // m_PanelLabel
            // 
            this.m_PanelLabel.Controls.Add(this.m_TextBoxLabel);
            this.m_PanelLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_PanelLabel.Location = new System.Drawing.Point(0, 0);
            this.m_PanelLabel.Name = "m_PanelLabel";
            this.m_PanelLabel.Size = new System.Drawing.Size(813, 24);
            this.m_PanelLabel.TabIndex = 1;
            // 
            // m_TextBoxLabel
            // 
            this.m_TextBoxLabel.BackColor = System.Drawing.SystemColors.Highlight;
            this.m_TextBoxLabel.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.m_TextBoxLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TextBoxLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_TextBoxLabel.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.m_TextBoxLabel.Location = new System.Drawing.Point(0, 0);
            this.m_TextBoxLabel.Name = "m_TextBoxLabel";
            this.m_TextBoxLabel.Size = new System.Drawing.Size(813, 21);
            this.m_TextBoxLabel.TabIndex = 2;
            this.m_TextBoxLabel.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.m_TextBoxLabel.TextChanged += new System.EventHandler(this.m_TxtBoxLabel_TextChanged);
            this.m_TextBoxLabel.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_TextBoxLabel_KeyDown);
            this.m_TextBoxLabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_TextBoxLabel_MouseDown);
            this.m_TextBoxLabel.LostFocus += new System.EventHandler(this.m_TxtBoxLabel_LostFocus);
            // 
            // m_panelBody
            // 
            this.m_panelBody.Controls.Add(this.m_panelGrid);
            this.m_panelBody.Controls.Add(this.m_panelHeader);
            this.m_panelBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_panelBody.Location = new System.Drawing.Point(0, 24);
            this.m_panelBody.Name = "m_panelBody";
            this.m_panelBody.Size = new System.Drawing.Size(813, 534);
            this.m_panelBody.TabIndex = 2;
            // 
            // m_panelGrid
            // 
            this.m_panelGrid.Controls.Add(this.m_PagingDataGridView);
            this.m_panelGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_panelGrid.Location = new System.Drawing.Point(0, 219);
            this.m_panelGrid.Name = "m_panelGrid";
            this.m_panelGrid.Size = new System.Drawing.Size(813, 315);
            this.m_panelGrid.TabIndex = 2;
            // 
            // m_PagingDataGridView
            // 
            this.m_PagingDataGridView.AllowDrop = true;
            this.m_PagingDataGridView.BackColor = System.Drawing.SystemColors.ControlText;
            this.m_PagingDataGridView.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_PagingDataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_PagingDataGridView.Location = new System.Drawing.Point(0, 0);
            this.m_PagingDataGridView.Name = "m_PagingDataGridView";
            this.m_PagingDataGridView.Size = new System.Drawing.Size(813, 315);
            this.m_PagingDataGridView.TabIndex = 0;
            this.m_PagingDataGridView.TPDataSource = null;
            this.m_PagingDataGridView.TPNoOfRecords = 0;
            this.m_PagingDataGridView.TPSetZeroToBlank = true;
            // 
            // m_panelHeader
            // 
            this.m_panelHeader.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_panelHeader.Controls.Add(this.grpAdditionalSettings);
            this.m_panelHeader.Controls.Add(this.m_lblDateTime);
            this.m_panelHeader.Controls.Add(this.groupBox1);
            this.m_panelHeader.Controls.Add(this.m_grpBoxShortSetting);
            this.m_panelHeader.Controls.Add(this.m_ButtonLinkUnlink);
            this.m_panelHeader.Controls.Add(this.m_BtnBuilder);
            this.m_panelHeader.Controls.Add(this.m_BtnApply);
            this.m_panelHeader.Controls.Add(this.m_BtnZoomOut);
            this.m_panelHeader.Controls.Add(this.m_BtnZoomIn);
            this.m_panelHeader.Controls.Add(this.m_ToDateTimePicker);
            this.m_panelHeader.Controls.Add(this.cTickerPlantLabel22);
            this.m_panelHeader.Controls.Add(this.m_FromDateTimePicker);
            this.m_panelHeader.Controls.Add(this.cTickerPlantLabel21);
            this.m_panelHeader.Controls.Add(this.m_TPComboBoxDuration);
            this.m_panelHeader.Controls.Add(this.m_MinuteTextBox);
            this.m_panelHeader.Controls.Add(this.cTickerPlantLabel19);
            this.m_panelHeader.Controls.Add(this.m_grpBoxLongSetting);
            this.m_panelHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_panelHeader.Location = new System.Drawing.Point(0, 0);
            this.m_panelHeader.Name = "m_panelHeader";
            this.m_panelHeader.Size = new System.Drawing.Size(813, 219);
            this.m_panelHeader.TabIndex = 1;
            this.m_panelHeader.Paint += new System.Windows.Forms.PaintEventHandler(this.m_panelHeader_Paint);
            // 
            // grpAdditionalSettings
            // 
            this.grpAdditionalSettings.Controls.Add(this.m_chkTargetProfit);
            this.grpAdditionalSettings.Controls.Add(this.m_txtTargetProfit);
            this.grpAdditionalSettings.Controls.Add(this.m_txtNoActivity);
            this.grpAdditionalSettings.Controls.Add(this.m_txtMinProfit);
            this.grpAdditionalSettings.Controls.Add(this.m_chkNoActivity);
            this.grpAdditionalSettings.Controls.Add(this.m_txtSlipPer);
            this.grpAdditionalSettings.Controls.Add(this.m_lblMinProfit);
            this.grpAdditionalSettings.Controls.Add(this.m_chkTrailingStopLoss);
            this.grpAdditionalSettings.Controls.Add(this.m_txtMinSlipRate);
            this.grpAdditionalSettings.Controls.Add(this.m_chkStopLoss);
            this.grpAdditionalSettings.Controls.Add(this.m_txtStopLoss);
            this.grpAdditionalSettings.Controls.Add(this.m_txtTrailingStopLoss);
            this.grpAdditionalSettings.Controls.Add(this.m_chkSlipPer);
            this.grpAdditionalSettings.Controls.Add(this.lblMinSlipRate);
            this.grpAdditionalSettings.Location = new System.Drawing.Point(477, 32);
            this.grpAdditionalSettings.Name = "grpAdditionalSettings";
            this.grpAdditionalSettings.Size = new System.Drawing.Size(185, 181);
            this.grpAdditionalSettings.TabIndex = 6;
            this.grpAdditionalSettings.TabStop = false;
            this.grpAdditionalSettings.Text = "Additional Settings";
            // 
            // m_chkTargetProfit
            // 
            this.m_chkTargetProfit.AutoSize = true;
            this.m_chkTargetProfit.Location = new System.Drawing.Point(9, 132);
            this.m_chkTargetProfit.Name = "m_chkTargetProfit";
            this.m_chkTargetProfit.Size = new System.Drawing.Size(108, 17);
            this.m_chkTargetProfit.TabIndex = m_nDurationLimit;
            this.m_chkTargetProfit.Text = "Target Profit % :";
            this.m_chkTargetProfit.UseVisualStyleBackColor = true;
            this.m_chkTargetProfit.CheckedChanged += new System.EventHandler(this.m_chkTargetProfit_CheckedChanged);
            // 
            // m_txtTargetProfit
            // 
            this.m_txtTargetProfit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtTargetProfit.Enabled = false;
            this.m_txtTargetProfit.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_txtTargetProfit.Location = new System.Drawing.Point(139, 130);
            this.m_txtTargetProfit.MaxLength = m_nDurationLimit;
            this.m_txtTargetProfit.Name = "m_txtTargetProfit";
            this.m_txtTargetProfit.Size = new System.Drawing.Size(28, 21);
            this.m_txtTargetProfit.TabIndex = 11;
            // 
            // m_txtNoActivity
            // 
            this.m_txtNoActivity.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtNoActivity.Enabled = false;
            this.m_txtNoActivity.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_txtNoActivity.Location = new System.Drawing.Point(139, 153);
            this.m_txtNoActivity.MaxLength = 60;
            this.m_txtNoActivity.Name = "m_txtNoActivity";
            this.m_txtNoActivity.Size = new System.Drawing.Size(28, 21);
            this.m_txtNoActivity.TabIndex = 13;
            // 
            // m_txtMinProfit
            // 
            this.m_txtMinProfit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtMinProfit.Enabled = false;
            this.m_txtMinProfit.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_txtMinProfit.Location = new System.Drawing.Point(139, 107);
            this.m_txtMinProfit.MaxLength = m_nDurationLimit;
            this.m_txtMinProfit.Name = "m_txtMinProfit";
            this.m_txtMinProfit.Size = new System.Drawing.Size(28, 21);
            this.m_txtMinProfit.TabIndex = 9;
            // 
            // m_chkNoActivity
            // 
            this.m_chkNoActivity.AutoSize = true;
            this.m_chkNoActivity.Location = new System.Drawing.Point(9, 154);
            this.m_chkNoActivity.Name = "m_chkNoActivity";
            this.m_chkNoActivity.Size = new System.Drawing.Size(105, 17);
            this.m_chkNoActivity.TabIndex = 12;
            this.m_chkNoActivity.Text = "Inactivity (Bar) :";
            this.m_chkNoActivity.UseVisualStyleBackColor = true;
            this.m_chkNoActivity.CheckedChanged += new System.EventHandler(this.m_chkNoActivity_CheckedChanged);
            // 
            // m_txtSlipPer
            // 
            this.m_txtSlipPer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtSlipPer.Enabled = false;
            this.m_txtSlipPer.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_txtSlipPer.Location = new System.Drawing.Point(139, 15);
            this.m_txtSlipPer.MaxLength = m_nDurationLimit;
            this.m_txtSlipPer.Name = "m_txtSlipPer";
            this.m_txtSlipPer.Size = new System.Drawing.Size(28, 21);
            this.m_txtSlipPer.TabIndex = 1;
            // 
            // m_lblMinProfit
            // 
            this.m_lblMinProfit.AutoSize = true;
            this.m_lblMinProfit.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_lblMinProfit.Enabled = false;
            this.m_lblMinProfit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_lblMinProfit.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_lblMinProfit.Location = new System.Drawing.Point(28, 110);
            this.m_lblMinProfit.Name = "m_lblMinProfit";
            this.m_lblMinProfit.Size = new System.Drawing.Size(73, 13);
            this.m_lblMinProfit.TabIndex = 8;
            this.m_lblMinProfit.Text = "Min Profit % :";
            // 
            // m_chkTrailingStopLoss
            // 
            this.m_chkTrailingStopLoss.AutoSize = true;
            this.m_chkTrailingStopLoss.Enabled = false;
            this.m_chkTrailingStopLoss.Location = new System.Drawing.Point(9, 85);
            this.m_chkTrailingStopLoss.Name = "m_chkTrailingStopLoss";
            this.m_chkTrailingStopLoss.Size = new System.Drawing.Size(130, 17);
            this.m_chkTrailingStopLoss.TabIndex = 6;
            this.m_chkTrailingStopLoss.Text = "Trailing Stop Loss % :";
            this.m_chkTrailingStopLoss.UseVisualStyleBackColor = true;
            this.m_chkTrailingStopLoss.CheckedChanged += new System.EventHandler(this.m_chkTrailingStopLoss_CheckedChanged);
            // 
            // m_txtMinSlipRate
            // 
            this.m_txtMinSlipRate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtMinSlipRate.Enabled = false;
            this.m_txtMinSlipRate.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_txtMinSlipRate.Location = new System.Drawing.Point(139, 38);
            this.m_txtMinSlipRate.MaxLength = m_nDurationLimit;
            this.m_txtMinSlipRate.Name = "m_txtMinSlipRate";
            this.m_txtMinSlipRate.Size = new System.Drawing.Size(28, 21);
            this.m_txtMinSlipRate.TabIndex = 3;
            // 
            // m_chkStopLoss
            // 
            this.m_chkStopLoss.AutoSize = true;
            this.m_chkStopLoss.Location = new System.Drawing.Point(9, 60);
            this.m_chkStopLoss.Name = "m_chkStopLoss";
            this.m_chkStopLoss.Size = new System.Drawing.Size(93, 17);
            this.m_chkStopLoss.TabIndex = 4;
            this.m_chkStopLoss.Text = "Stop Loss % :";
            this.m_chkStopLoss.UseVisualStyleBackColor = true;
            this.m_chkStopLoss.CheckedChanged += new System.EventHandler(this.m_chkStopLoss_CheckedChanged);
            // 
            // m_txtStopLoss
            // 
            this.m_txtStopLoss.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtStopLoss.Enabled = false;
            this.m_txtStopLoss.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_txtStopLoss.Location = new System.Drawing.Point(139, 61);
            this.m_txtStopLoss.MaxLength = m_nDurationLimit;
            this.m_txtStopLoss.Name = "m_txtStopLoss";
            this.m_txtStopLoss.Size = new System.Drawing.Size(28, 21);
            this.m_txtStopLoss.TabIndex = 5;
            // 
            // m_txtTrailingStopLoss
            // 
            this.m_txtTrailingStopLoss.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtTrailingStopLoss.Enabled = false;
            this.m_txtTrailingStopLoss.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_txtTrailingStopLoss.Location = new System.Drawing.Point(139, 84);
            this.m_txtTrailingStopLoss.MaxLength = m_nDurationLimit;
            this.m_txtTrailingStopLoss.Name = "m_txtTrailingStopLoss";
            this.m_txtTrailingStopLoss.Size = new System.Drawing.Size(28, 21);
            this.m_txtTrailingStopLoss.TabIndex = 7;
            // 
            // m_chkSlipPer
            // 
            this.m_chkSlipPer.AutoSize = true;
            this.m_chkSlipPer.Location = new System.Drawing.Point(9, 17);
            this.m_chkSlipPer.Name = "m_chkSlipPer";
            this.m_chkSlipPer.Size = new System.Drawing.Size(97, 17);
            this.m_chkSlipPer.TabIndex = 0;
            this.m_chkSlipPer.Text = "Commision % :";
            this.m_chkSlipPer.UseVisualStyleBackColor = true;
            this.m_chkSlipPer.CheckedChanged += new System.EventHandler(this.m_chkSlipPer_CheckedChanged);
            // 
            // lblMinSlipRate
            // 
            this.lblMinSlipRate.AutoSize = true;
            this.lblMinSlipRate.Location = new System.Drawing.Point(26, 40);
            this.lblMinSlipRate.Name = "lblMinSlipRate";
            this.lblMinSlipRate.Size = new System.Drawing.Size(106, 13);
            this.lblMinSlipRate.TabIndex = 2;
            this.lblMinSlipRate.Text = "Min Commision (Rs) :";
            // 
            // m_lblDateTime
            // 
            this.m_lblDateTime.AutoSize = true;
            this.m_lblDateTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_lblDateTime.Location = new System.Drawing.Point(729, 53);
            this.m_lblDateTime.Name = "m_lblDateTime";
            this.m_lblDateTime.Size = new System.Drawing.Size(69, 13);
            this.m_lblDateTime.TabIndex = 102;
            this.m_lblDateTime.Text = "DateTime :";
            this.m_lblDateTime.Visible = false;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.m_Const2ComboBox);
            this.groupBox1.Controls.Add(this.m_Const1ComboBox);
            this.groupBox1.Controls.Add(this.cTickerPlantLabel3);
            this.groupBox1.Controls.Add(this.cTickerPlantLabel2);
            this.groupBox1.Controls.Add(this.cTickerPlantLabel27);
            this.groupBox1.Controls.Add(this.m_txtStepsEnLngC2);
            this.groupBox1.Controls.Add(this.cTickerPlantLabel28);
            this.groupBox1.Controls.Add(this.m_txtMaxEnLngC2);
            this.groupBox1.Controls.Add(this.cTickerPlantLabel29);
            this.groupBox1.Controls.Add(this.m_txtMinEnLngC2);
            this.groupBox1.Controls.Add(this.cTickerPlantLabel18);
            this.groupBox1.Controls.Add(this.m_txtStepsEnLngC1);
            this.groupBox1.Controls.Add(this.cTickerPlantLabel23);
            this.groupBox1.Controls.Add(this.m_txtMaxEnLngC1);
            this.groupBox1.Controls.Add(this.cTickerPlantLabel25);
            this.groupBox1.Controls.Add(this.m_txtMinEnLngC1);
            this.groupBox1.Location = new System.Drawing.Point(15, 113);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(454, 100);
            this.groupBox1.TabIndex = 5;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Constant Settings";
            // 
            // m_Const2ComboBox
            // 
            this.m_Const2ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_Const2ComboBox.DropDownWidth = 145;
            this.m_Const2ComboBox.FormattingEnabled = true;
            this.m_Const2ComboBox.Location = new System.Drawing.Point(85, 66);
            this.m_Const2ComboBox.Name = "m_Const2ComboBox";
            this.m_Const2ComboBox.Size = new System.Drawing.Size(101, 21);
            this.m_Const2ComboBox.TabIndex = 5;
            this.m_Const2ComboBox.SelectedIndexChanged += new System.EventHandler(this.m_Const2ComboBox_SelectedIndexChanged);
            // 
            // m_Const1ComboBox
            // 
            this.m_Const1ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_Const1ComboBox.DropDownWidth = 145;
            this.m_Const1ComboBox.FormattingEnabled = true;
            this.m_Const1ComboBox.Location = new System.Drawing.Point(85, 26);
            this.m_Const1ComboBox.Name = "m_Const1ComboBox";
            this.m_Const1ComboBox.Size = new System.Drawing.Size(101, 21);
            this.m_Const1ComboBox.TabIndex = 1;
            this.m_Const1ComboBox.SelectedIndexChanged += new System.EventHandler(this.m_Const1ComboBox_SelectedIndexChanged);
            // 
            // cTickerPlantLabel3
            // 
            this.cTickerPlantLabel3.AutoSize = true;
            this.cTickerPlantLabel3.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.cTickerPlantLabel3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cTickerPlantLabel3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.cTickerPlantLabel3.Location = new System.Drawing.Point(9, 70);
            this.cTickerPlantLabel3.Name = "cTickerPlantLabel3";
            this.cTickerPlantLabel3.Size = new System.Drawing.Size(68, 13);
            this.cTickerPlantLabel3.TabIndex = 90;
            this.cTickerPlantLabel3.Text = "Constant 2";
            // 
            // cTickerPlantLabel2
            // 
            this.cTickerPlantLabel2.AutoSize = true;
            this.cTickerPlantLabel2.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.cTickerPlantLabel2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cTickerPlantLabel2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.cTickerPlantLabel2.Location = new System.Drawing.Point(9, 29);
            this.cTickerPlantLabel2.Name = "cTickerPlantLabel2";
            this.cTickerPlantLabel2.Size = new System.Drawing.Size(68, 13);
            this.cTickerPlantLabel2.TabIndex = 89;
            this.cTickerPlantLabel2.Text = "Constant 1";
            // 
            // cTickerPlantLabel27
            // 
            this.cTickerPlantLabel27.AutoSize = true;
            this.cTickerPlantLabel27.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.cTickerPlantLabel27.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cTickerPlantLabel27.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cTickerPlantLabel27.Location = new System.Drawing.Point(273, 47);
            this.cTickerPlantLabel27.Name = "cTickerPlantLabel27";
            this.cTickerPlantLabel27.Size = new System.Drawing.Size(34, 13);
            this.cTickerPlantLabel27.TabIndex = 88;
            this.cTickerPlantLabel27.Text = "Steps";
            // 
            // m_txtStepsEnLngC2
            // 
            this.m_txtStepsEnLngC2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtStepsEnLngC2.Enabled = false;
            this.m_txtStepsEnLngC2.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_txtStepsEnLngC2.Location = new System.Drawing.Point(275, 66);
            this.m_txtStepsEnLngC2.MaxLength = m_nDurationLimit;
            this.m_txtStepsEnLngC2.Name = "m_txtStepsEnLngC2";
            this.m_txtStepsEnLngC2.Size = new System.Drawing.Size(28, 21);
            this.m_txtStepsEnLngC2.TabIndex = 8;
            this.m_txtStepsEnLngC2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_txtStepsEnLngC2_KeyPress);
            // 
            // cTickerPlantLabel28
            // 
            this.cTickerPlantLabel28.AutoSize = true;
            this.cTickerPlantLabel28.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.cTickerPlantLabel28.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cTickerPlantLabel28.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cTickerPlantLabel28.Location = new System.Drawing.Point(241, 47);
            this.cTickerPlantLabel28.Name = "cTickerPlantLabel28";
            this.cTickerPlantLabel28.Size = new System.Drawing.Size(27, 13);
            this.cTickerPlantLabel28.TabIndex = 86;
            this.cTickerPlantLabel28.Text = "Max";
            // 
            // m_txtMaxEnLngC2
            // 
            this.m_txtMaxEnLngC2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtMaxEnLngC2.Enabled = false;
            this.m_txtMaxEnLngC2.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_txtMaxEnLngC2.Location = new System.Drawing.Point(240, 66);
            this.m_txtMaxEnLngC2.Name = "m_txtMaxEnLngC2";
            this.m_txtMaxEnLngC2.Size = new System.Drawing.Size(28, 21);
            this.m_txtMaxEnLngC2.TabIndex = 7;
            // 
            // cTickerPlantLabel29
            // 
            this.cTickerPlantLabel29.AutoSize = true;
            this.cTickerPlantLabel29.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.cTickerPlantLabel29.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cTickerPlantLabel29.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cTickerPlantLabel29.Location = new System.Drawing.Point(202, 47);
            this.cTickerPlantLabel29.Name = "cTickerPlantLabel29";
            this.cTickerPlantLabel29.Size = new System.Drawing.Size(23, 13);
            this.cTickerPlantLabel29.TabIndex = 84;
            this.cTickerPlantLabel29.Text = "Min";
            // 
            // m_txtMinEnLngC2
            // 
            this.m_txtMinEnLngC2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtMinEnLngC2.Enabled = false;
            this.m_txtMinEnLngC2.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_txtMinEnLngC2.Location = new System.Drawing.Point(205, 66);
            this.m_txtMinEnLngC2.Name = "m_txtMinEnLngC2";
            this.m_txtMinEnLngC2.Size = new System.Drawing.Size(28, 21);
            this.m_txtMinEnLngC2.TabIndex = 6;
            // 
            // cTickerPlantLabel18
            // 
            this.cTickerPlantLabel18.AutoSize = true;
            this.cTickerPlantLabel18.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.cTickerPlantLabel18.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cTickerPlantLabel18.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cTickerPlantLabel18.Location = new System.Drawing.Point(273, 9);
            this.cTickerPlantLabel18.Name = "cTickerPlantLabel18";
            this.cTickerPlantLabel18.Size = new System.Drawing.Size(34, 13);
            this.cTickerPlantLabel18.TabIndex = 80;
            this.cTickerPlantLabel18.Text = "Steps";
            // 
            // m_txtStepsEnLngC1
            // 
            this.m_txtStepsEnLngC1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtStepsEnLngC1.Enabled = false;
            this.m_txtStepsEnLngC1.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_txtStepsEnLngC1.Location = new System.Drawing.Point(275, 24);
            this.m_txtStepsEnLngC1.MaxLength = m_nDurationLimit;
            this.m_txtStepsEnLngC1.Name = "m_txtStepsEnLngC1";
            this.m_txtStepsEnLngC1.Size = new System.Drawing.Size(28, 21);
            this.m_txtStepsEnLngC1.TabIndex = 4;
            this.m_txtStepsEnLngC1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_txtStepsEnLngC1_KeyPress);
            // 
            // cTickerPlantLabel23
            // 
            this.cTickerPlantLabel23.AutoSize = true;
            this.cTickerPlantLabel23.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.cTickerPlantLabel23.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cTickerPlantLabel23.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cTickerPlantLabel23.Location = new System.Drawing.Point(241, 9);
            this.cTickerPlantLabel23.Name = "cTickerPlantLabel23";
            this.cTickerPlantLabel23.Size = new System.Drawing.Size(27, 13);
            this.cTickerPlantLabel23.TabIndex = 78;
            this.cTickerPlantLabel23.Text = "Max";
            // 
            // m_txtMaxEnLngC1
            // 
            this.m_txtMaxEnLngC1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtMaxEnLngC1.Enabled = false;
            this.m_txtMaxEnLngC1.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_txtMaxEnLngC1.Location = new System.Drawing.Point(240, 24);
            this.m_txtMaxEnLngC1.Name = "m_txtMaxEnLngC1";
            this.m_txtMaxEnLngC1.Size = new System.Drawing.Size(28, 21);
            this.m_txtMaxEnLngC1.TabIndex = 3;
            // 
            // cTickerPlantLabel25
            // 
            this.cTickerPlantLabel25.AutoSize = true;
            this.cTickerPlantLabel25.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.cTickerPlantLabel25.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cTickerPlantLabel25.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cTickerPlantLabel25.Location = new System.Drawing.Point(202, 9);
            this.cTickerPlantLabel25.Name = "cTickerPlantLabel25";
            this.cTickerPlantLabel25.Size = new System.Drawing.Size(23, 13);
            this.cTickerPlantLabel25.TabIndex = 76;
            this.cTickerPlantLabel25.Text = "Min";
            // 
            // m_txtMinEnLngC1
            // 
            this.m_txtMinEnLngC1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtMinEnLngC1.Enabled = false;
            this.m_txtMinEnLngC1.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_txtMinEnLngC1.Location = new System.Drawing.Point(205, 24);
            this.m_txtMinEnLngC1.Name = "m_txtMinEnLngC1";
            this.m_txtMinEnLngC1.Size = new System.Drawing.Size(28, 21);
            this.m_txtMinEnLngC1.TabIndex = 2;
            // 
            // m_grpBoxShortSetting
            // 
            this.m_grpBoxShortSetting.Controls.Add(this.m_ParameterShortExitComboBox);
            this.m_grpBoxShortSetting.Controls.Add(this.m_ShortExitComboBox);
            this.m_grpBoxShortSetting.Controls.Add(this.cTickerPlantLabel13);
            this.m_grpBoxShortSetting.Controls.Add(this.cTickerPlantLabel14);
            this.m_grpBoxShortSetting.Controls.Add(this.m_ParameterShortEnterComboBox);
            this.m_grpBoxShortSetting.Controls.Add(this.m_ShortEnterComboBox);
            this.m_grpBoxShortSetting.Controls.Add(this.cTickerPlantLabel16);
            this.m_grpBoxShortSetting.Controls.Add(this.cTickerPlantLabel17);
            this.m_grpBoxShortSetting.Enabled = false;
            this.m_grpBoxShortSetting.Location = new System.Drawing.Point(713, 162);
            this.m_grpBoxShortSetting.Name = "m_grpBoxShortSetting";
            this.m_grpBoxShortSetting.Size = new System.Drawing.Size(54, 23);
            this.m_grpBoxShortSetting.TabIndex = 100;
            this.m_grpBoxShortSetting.TabStop = false;
            this.m_grpBoxShortSetting.Text = "Short Setting";
            this.m_grpBoxShortSetting.Visible = false;
            // 
            // m_ParameterShortExitComboBox
            // 
            this.m_ParameterShortExitComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.m_ParameterShortExitComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.m_ParameterShortExitComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ParameterShortExitComboBox.DropDownWidth = 213;
            this.m_ParameterShortExitComboBox.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_ParameterShortExitComboBox.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_ParameterShortExitComboBox.FormattingEnabled = true;
            this.m_ParameterShortExitComboBox.Location = new System.Drawing.Point(217, 60);
            this.m_ParameterShortExitComboBox.Name = "m_ParameterShortExitComboBox";
            this.m_ParameterShortExitComboBox.Size = new System.Drawing.Size(245, 21);
            this.m_ParameterShortExitComboBox.TabIndex = 50;
            // 
            // m_ShortExitComboBox
            // 
            this.m_ShortExitComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.m_ShortExitComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.m_ShortExitComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ShortExitComboBox.DropDownWidth = 210;
            this.m_ShortExitComboBox.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_ShortExitComboBox.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_ShortExitComboBox.FormattingEnabled = true;
            this.m_ShortExitComboBox.Location = new System.Drawing.Point(132, 60);
            this.m_ShortExitComboBox.Name = "m_ShortExitComboBox";
            this.m_ShortExitComboBox.Size = new System.Drawing.Size(83, 21);
            this.m_ShortExitComboBox.TabIndex = 49;
            // 
            // cTickerPlantLabel13
            // 
            this.cTickerPlantLabel13.AutoSize = true;
            this.cTickerPlantLabel13.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.cTickerPlantLabel13.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cTickerPlantLabel13.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cTickerPlantLabel13.Location = new System.Drawing.Point(77, 63);
            this.cTickerPlantLabel13.Name = "cTickerPlantLabel13";
            this.cTickerPlantLabel13.Size = new System.Drawing.Size(56, 13);
            this.cTickerPlantLabel13.TabIndex = 48;
            this.cTickerPlantLabel13.Text = "Strategy :";
            // 
            // cTickerPlantLabel14
            // 
            this.cTickerPlantLabel14.AutoSize = true;
            this.cTickerPlantLabel14.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.cTickerPlantLabel14.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cTickerPlantLabel14.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.cTickerPlantLabel14.Location = new System.Drawing.Point(7, 63);
            this.cTickerPlantLabel14.Name = "cTickerPlantLabel14";
            this.cTickerPlantLabel14.Size = new System.Drawing.Size(62, 13);
            this.cTickerPlantLabel14.TabIndex = 41;
            this.cTickerPlantLabel14.Text = "Exit Short";
            // 
            // m_ParameterShortEnterComboBox
            // 
            this.m_ParameterShortEnterComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.m_ParameterShortEnterComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.m_ParameterShortEnterComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ParameterShortEnterComboBox.DropDownWidth = 150;
            this.m_ParameterShortEnterComboBox.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_ParameterShortEnterComboBox.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_ParameterShortEnterComboBox.FormattingEnabled = true;
            this.m_ParameterShortEnterComboBox.Location = new System.Drawing.Point(217, 23);
            this.m_ParameterShortEnterComboBox.Name = "m_ParameterShortEnterComboBox";
            this.m_ParameterShortEnterComboBox.Size = new System.Drawing.Size(245, 21);
            this.m_ParameterShortEnterComboBox.TabIndex = 40;
            // 
            // m_ShortEnterComboBox
            // 
            this.m_ShortEnterComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.m_ShortEnterComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.m_ShortEnterComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ShortEnterComboBox.DropDownWidth = 210;
            this.m_ShortEnterComboBox.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_ShortEnterComboBox.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_ShortEnterComboBox.FormattingEnabled = true;
            this.m_ShortEnterComboBox.Location = new System.Drawing.Point(132, 23);
            this.m_ShortEnterComboBox.Name = "m_ShortEnterComboBox";
            this.m_ShortEnterComboBox.Size = new System.Drawing.Size(83, 21);
            this.m_ShortEnterComboBox.TabIndex = 39;
            // 
            // cTickerPlantLabel16
            // 
            this.cTickerPlantLabel16.AutoSize = true;
            this.cTickerPlantLabel16.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.cTickerPlantLabel16.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cTickerPlantLabel16.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cTickerPlantLabel16.Location = new System.Drawing.Point(77, 26);
            this.cTickerPlantLabel16.Name = "cTickerPlantLabel16";
            this.cTickerPlantLabel16.Size = new System.Drawing.Size(56, 13);
            this.cTickerPlantLabel16.TabIndex = 34;
            this.cTickerPlantLabel16.Text = "Strategy :";
            // 
            // cTickerPlantLabel17
            // 
            this.cTickerPlantLabel17.AutoSize = true;
            this.cTickerPlantLabel17.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.cTickerPlantLabel17.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cTickerPlantLabel17.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.cTickerPlantLabel17.Location = new System.Drawing.Point(7, 26);
            this.cTickerPlantLabel17.Name = "cTickerPlantLabel17";
            this.cTickerPlantLabel17.Size = new System.Drawing.Size(71, 13);
            this.cTickerPlantLabel17.TabIndex = 0;
            this.cTickerPlantLabel17.Text = "Enter Short";
            // 
            // m_ButtonLinkUnlink
            // 
            this.m_ButtonLinkUnlink.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_ButtonLinkUnlink.BackgroundImage = global::TickerPlant_QueryModule.Properties.Resources.Link;
            this.m_ButtonLinkUnlink.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.m_ButtonLinkUnlink.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_ButtonLinkUnlink.Location = new System.Drawing.Point(620, 8);
            this.m_ButtonLinkUnlink.Name = "m_ButtonLinkUnlink";
            this.m_ButtonLinkUnlink.Size = new System.Drawing.Size(30, 21);
            this.m_ButtonLinkUnlink.TabIndex = 70;
            this.m_ButtonLinkUnlink.UseVisualStyleBackColor = true;
            this.m_ButtonLinkUnlink.Click += new System.EventHandler(this.m_ButtonLinkUnlink_Click);
            // 
            // m_BtnBuilder
            // 
            this.m_BtnBuilder.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_BtnBuilder.Location = new System.Drawing.Point(572, 8);
            this.m_BtnBuilder.Name = "m_BtnBuilder";
            this.m_BtnBuilder.Size = new System.Drawing.Size(47, 21);
            this.m_BtnBuilder.TabIndex = 69;
            this.m_BtnBuilder.Text = "Builder";
            this.m_BtnBuilder.UseVisualStyleBackColor = true;
            this.m_BtnBuilder.Click += new System.EventHandler(this.m_BtnBuilder_Click);
            // 
            // m_BtnApply
            // 
            this.m_BtnApply.Enabled = false;
            this.m_BtnApply.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_BtnApply.Location = new System.Drawing.Point(523, 8);
            this.m_BtnApply.Name = "m_BtnApply";
            this.m_BtnApply.Size = new System.Drawing.Size(48, 21);
            this.m_BtnApply.TabIndex = 3;
            this.m_BtnApply.Text = " Apply";
            this.m_BtnApply.UseVisualStyleBackColor = true;
            this.m_BtnApply.Click += new System.EventHandler(this.m_BtnApply_Click);
            // 
            // m_BtnZoomOut
            // 
            this.m_BtnZoomOut.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_BtnZoomOut.Location = new System.Drawing.Point(44, 8);
            this.m_BtnZoomOut.Name = "m_BtnZoomOut";
            this.m_BtnZoomOut.Size = new System.Drawing.Size(30, 21);
            this.m_BtnZoomOut.TabIndex = 67;
            this.m_BtnZoomOut.Text = "A-";
            this.m_BtnZoomOut.UseVisualStyleBackColor = true;
            this.m_BtnZoomOut.Click += new System.EventHandler(this.m_BtnZoomOut_Click);
            // 
            // m_BtnZoomIn
            // 
            this.m_BtnZoomIn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_BtnZoomIn.Location = new System.Drawing.Point(12, 8);
            this.m_BtnZoomIn.Name = "m_BtnZoomIn";
            this.m_BtnZoomIn.Size = new System.Drawing.Size(30, 21);
            this.m_BtnZoomIn.TabIndex = 73;
            this.m_BtnZoomIn.Text = "A+";
            this.m_BtnZoomIn.UseVisualStyleBackColor = true;
            this.m_BtnZoomIn.Click += new System.EventHandler(this.m_BtnZoomIn_Click);
            // 
            // m_ToDateTimePicker
            // 
            this.m_ToDateTimePicker.CustomFormat = "dd-MMM-yyyy";
            this.m_ToDateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.m_ToDateTimePicker.Location = new System.Drawing.Point(427, 9);
            this.m_ToDateTimePicker.Name = "m_ToDateTimePicker";
            this.m_ToDateTimePicker.ShowUpDown = true;
            this.m_ToDateTimePicker.Size = new System.Drawing.Size(85, 21);
            this.m_ToDateTimePicker.TabIndex = 2;
            this.m_ToDateTimePicker.Value = new System.DateTime(2013, 6, 20, 0, 0, 0, 0);
            // 
            // cTickerPlantLabel22
            // 
            this.cTickerPlantLabel22.AutoSize = true;
            this.cTickerPlantLabel22.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.cTickerPlantLabel22.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cTickerPlantLabel22.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.cTickerPlantLabel22.Location = new System.Drawing.Point(400, 11);
            this.cTickerPlantLabel22.Name = "cTickerPlantLabel22";
            this.cTickerPlantLabel22.Size = new System.Drawing.Size(27, 13);
            this.cTickerPlantLabel22.TabIndex = 63;
            this.cTickerPlantLabel22.Text = "To :";
            // 
            // m_FromDateTimePicker
            // 
            this.m_FromDateTimePicker.CustomFormat = "dd-MMM-yyyy";
            this.m_FromDateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.m_FromDateTimePicker.Location = new System.Drawing.Point(309, 9);
            this.m_FromDateTimePicker.Name = "m_FromDateTimePicker";
            this.m_FromDateTimePicker.ShowUpDown = true;
            this.m_FromDateTimePicker.Size = new System.Drawing.Size(87, 21);
            this.m_FromDateTimePicker.TabIndex = 1;
            this.m_FromDateTimePicker.Value = new System.DateTime(2013, 4, 1, 0, 0, 0, 0);
            // 
            // cTickerPlantLabel21
            // 
            this.cTickerPlantLabel21.AutoSize = true;
            this.cTickerPlantLabel21.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.cTickerPlantLabel21.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cTickerPlantLabel21.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.cTickerPlantLabel21.Location = new System.Drawing.Point(269, 11);
            this.cTickerPlantLabel21.Name = "cTickerPlantLabel21";
            this.cTickerPlantLabel21.Size = new System.Drawing.Size(42, 13);
            this.cTickerPlantLabel21.TabIndex = 0;
            this.cTickerPlantLabel21.Text = "From :";
            // 
            // m_TPComboBoxDuration
            // 
            this.m_TPComboBoxDuration.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.m_TPComboBoxDuration.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.m_TPComboBoxDuration.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_TPComboBoxDuration.DropDownWidth = 213;
            this.m_TPComboBoxDuration.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPComboBoxDuration.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_TPComboBoxDuration.FormattingEnabled = true;
            this.m_TPComboBoxDuration.Location = new System.Drawing.Point(136, 8);
            this.m_TPComboBoxDuration.Name = "m_TPComboBoxDuration";
            this.m_TPComboBoxDuration.Size = new System.Drawing.Size(100, 21);
            this.m_TPComboBoxDuration.TabIndex = 72;
            this.m_TPComboBoxDuration.SelectedIndexChanged += new System.EventHandler(this.m_TPComboBoxDuration_SelectedIndexChanged);
            // 
            // m_MinuteTextBox
            // 
            this.m_MinuteTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_MinuteTextBox.Enabled = false;
            this.m_MinuteTextBox.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_MinuteTextBox.Location = new System.Drawing.Point(238, 8);
            this.m_MinuteTextBox.MaxLength = 60;
            this.m_MinuteTextBox.Name = "m_MinuteTextBox";
            this.m_MinuteTextBox.Size = new System.Drawing.Size(28, 21);
            this.m_MinuteTextBox.TabIndex = 71;
            // 
            // cTickerPlantLabel19
            // 
            this.cTickerPlantLabel19.AutoSize = true;
            this.cTickerPlantLabel19.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.cTickerPlantLabel19.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cTickerPlantLabel19.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.cTickerPlantLabel19.Location = new System.Drawing.Point(76, 11);
            this.cTickerPlantLabel19.Name = "cTickerPlantLabel19";
            this.cTickerPlantLabel19.Size = new System.Drawing.Size(62, 13);
            this.cTickerPlantLabel19.TabIndex = 55;
            this.cTickerPlantLabel19.Text = "Duration :";
            // 
            // m_grpBoxLongSetting
            // 
            this.m_grpBoxLongSetting.Controls.Add(this.grpType);
            this.m_grpBoxLongSetting.Controls.Add(this.m_ParameterExitComboBox);
            this.m_grpBoxLongSetting.Controls.Add(this.m_LongExitComboBox);
            this.m_grpBoxLongSetting.Controls.Add(this.cTickerPlantLabel8);
            this.m_grpBoxLongSetting.Controls.Add(this.m_ParameterEnterComboBox);
            this.m_grpBoxLongSetting.Controls.Add(this.m_StrategyEnterComboBox);
            this.m_grpBoxLongSetting.Controls.Add(this.cTickerPlantLabelEnterLong);
            this.m_grpBoxLongSetting.Location = new System.Drawing.Point(15, 32);
            this.m_grpBoxLongSetting.Name = "m_grpBoxLongSetting";
            this.m_grpBoxLongSetting.Size = new System.Drawing.Size(454, 78);
            this.m_grpBoxLongSetting.TabIndex = 4;
            this.m_grpBoxLongSetting.TabStop = false;
            this.m_grpBoxLongSetting.Text = "Strategy Settings";
            // 
            // grpType
            // 
            this.grpType.Controls.Add(this.m_lblLong);
            this.grpType.Controls.Add(this.m_lblShort);
            this.grpType.Controls.Add(this.m_chkLongSetting);
            this.grpType.Controls.Add(this.m_chkShortSetting);
            this.grpType.Location = new System.Drawing.Point(11, 13);
            this.grpType.Name = "grpType";
            this.grpType.Size = new System.Drawing.Size(55, 56);
            this.grpType.TabIndex = 0;
            this.grpType.TabStop = false;
            // 
            // m_lblLong
            // 
            this.m_lblLong.AutoSize = true;
            this.m_lblLong.Location = new System.Drawing.Point(19, 13);
            this.m_lblLong.Name = "m_lblLong";
            this.m_lblLong.Size = new System.Drawing.Size(30, 13);
            this.m_lblLong.TabIndex = 91;
            this.m_lblLong.Text = "Long";
            // 
            // m_lblShort
            // 
            this.m_lblShort.AutoSize = true;
            this.m_lblShort.Location = new System.Drawing.Point(19, 36);
            this.m_lblShort.Name = "m_lblShort";
            this.m_lblShort.Size = new System.Drawing.Size(33, 13);
            this.m_lblShort.TabIndex = 92;
            this.m_lblShort.Text = "Short";
            // 
            // m_chkLongSetting
            // 
            this.m_chkLongSetting.AutoSize = true;
            this.m_chkLongSetting.Checked = true;
            this.m_chkLongSetting.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_chkLongSetting.Location = new System.Drawing.Point(4, 14);
            this.m_chkLongSetting.Name = "m_chkLongSetting";
            this.m_chkLongSetting.Size = new System.Drawing.Size(15, 14);
            this.m_chkLongSetting.TabIndex = 0;
            this.m_chkLongSetting.UseVisualStyleBackColor = true;
            this.m_chkLongSetting.CheckedChanged += new System.EventHandler(this.m_chkLongSetting_CheckedChanged_1);
            // 
            // m_chkShortSetting
            // 
            this.m_chkShortSetting.AutoSize = true;
            this.m_chkShortSetting.Location = new System.Drawing.Point(4, 36);
            this.m_chkShortSetting.Name = "m_chkShortSetting";
            this.m_chkShortSetting.Size = new System.Drawing.Size(15, 14);
            this.m_chkShortSetting.TabIndex = 1;
            this.m_chkShortSetting.UseVisualStyleBackColor = true;
            this.m_chkShortSetting.CheckedChanged += new System.EventHandler(this.m_chkShortSetting_CheckedChanged_1);
            // 
            // m_ParameterExitComboBox
            // 
            this.m_ParameterExitComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.m_ParameterExitComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.m_ParameterExitComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ParameterExitComboBox.DropDownWidth = 245;
            this.m_ParameterExitComboBox.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_ParameterExitComboBox.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_ParameterExitComboBox.FormattingEnabled = true;
            this.m_ParameterExitComboBox.Location = new System.Drawing.Point(196, 47);
            this.m_ParameterExitComboBox.Name = "m_ParameterExitComboBox";
            this.m_ParameterExitComboBox.Size = new System.Drawing.Size(245, 21);
            this.m_ParameterExitComboBox.TabIndex = 4;
            this.m_ParameterExitComboBox.SelectedIndexChanged += new System.EventHandler(this.m_ParameterExitComboBox_SelectedIndexChanged);
            // 
            // m_LongExitComboBox
            // 
            this.m_LongExitComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.m_LongExitComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.m_LongExitComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_LongExitComboBox.DropDownWidth = 210;
            this.m_LongExitComboBox.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_LongExitComboBox.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_LongExitComboBox.FormattingEnabled = true;
            this.m_LongExitComboBox.Location = new System.Drawing.Point(111, 47);
            this.m_LongExitComboBox.Name = "m_LongExitComboBox";
            this.m_LongExitComboBox.Size = new System.Drawing.Size(83, 21);
            this.m_LongExitComboBox.TabIndex = 2;
            this.m_LongExitComboBox.SelectedIndexChanged += new System.EventHandler(this.m_LongExitComboBox_SelectedIndexChanged);
            // 
            // cTickerPlantLabel8
            // 
            this.cTickerPlantLabel8.AutoSize = true;
            this.cTickerPlantLabel8.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.cTickerPlantLabel8.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cTickerPlantLabel8.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.cTickerPlantLabel8.Location = new System.Drawing.Point(74, 50);
            this.cTickerPlantLabel8.Name = "cTickerPlantLabel8";
            this.cTickerPlantLabel8.Size = new System.Drawing.Size(33, 13);
            this.cTickerPlantLabel8.TabIndex = 41;
            this.cTickerPlantLabel8.Text = "Sell :";
            // 
            // m_ParameterEnterComboBox
            // 
            this.m_ParameterEnterComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.m_ParameterEnterComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.m_ParameterEnterComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ParameterEnterComboBox.DropDownWidth = 245;
            this.m_ParameterEnterComboBox.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_ParameterEnterComboBox.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_ParameterEnterComboBox.FormattingEnabled = true;
            this.m_ParameterEnterComboBox.Location = new System.Drawing.Point(196, 19);
            this.m_ParameterEnterComboBox.Name = "m_ParameterEnterComboBox";
            this.m_ParameterEnterComboBox.Size = new System.Drawing.Size(245, 21);
            this.m_ParameterEnterComboBox.TabIndex = 3;
            this.m_ParameterEnterComboBox.SelectedIndexChanged += new System.EventHandler(this.m_ParameterEnterComboBox_SelectedIndexChanged);
            // 
            // m_StrategyEnterComboBox
            // 
            this.m_StrategyEnterComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.m_StrategyEnterComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.m_StrategyEnterComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_StrategyEnterComboBox.DropDownWidth = 210;
            this.m_StrategyEnterComboBox.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_StrategyEnterComboBox.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_StrategyEnterComboBox.FormattingEnabled = true;
            this.m_StrategyEnterComboBox.Location = new System.Drawing.Point(111, 19);
            this.m_StrategyEnterComboBox.Name = "m_StrategyEnterComboBox";
            this.m_StrategyEnterComboBox.Size = new System.Drawing.Size(83, 21);
            this.m_StrategyEnterComboBox.TabIndex = 1;
            this.m_StrategyEnterComboBox.SelectedIndexChanged += new System.EventHandler(this.m_StrategyEnterComboBox_SelectedIndexChanged);
            // 
            // cTickerPlantLabelEnterLong
            // 
            this.cTickerPlantLabelEnterLong.AutoSize = true;
            this.cTickerPlantLabelEnterLong.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.cTickerPlantLabelEnterLong.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cTickerPlantLabelEnterLong.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.cTickerPlantLabelEnterLong.Location = new System.Drawing.Point(73, 22);
            this.cTickerPlantLabelEnterLong.Name = "cTickerPlantLabelEnterLong";
            this.cTickerPlantLabelEnterLong.Size = new System.Drawing.Size(34, 13);
            this.cTickerPlantLabelEnterLong.TabIndex = 0;
            this.cTickerPlantLabelEnterLong.Text = "Buy :";
            // 
            // FrmStrategyOptimizer
            // 
            this.AllowDrop = true;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(813, 558);
            this.Controls.Add(this.m_panelBody);
            this.Controls.Add(this.m_PanelLabel);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "FrmStrategyOptimizer";
            this.Text = "Strategy Optimizer";
            this.Load += new System.EventHandler(this.FrmStrategyOptimizer_Load);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.FrmStrategyOptimizer_DragDrop);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmStrategyOptimizer_KeyDown);
            this.m_ContextMenuStrip.ResumeLayout(false);
            this.m_PanelLabel.ResumeLayout(false);
            this.m_PanelLabel.PerformLayout();
            this.m_panelBody.ResumeLayout(false);
            this.m_panelGrid.ResumeLayout(false);
            this.m_panelHeader.ResumeLayout(false);
            this.m_panelHeader.PerformLayout();
            this.grpAdditionalSettings.ResumeLayout(false);
            this.grpAdditionalSettings.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.m_grpBoxShortSetting.ResumeLayout(false);
            this.m_grpBoxShortSetting.PerformLayout();
            this.m_grpBoxLongSetting.ResumeLayout(false);
            this.m_grpBoxLongSetting.PerformLayout();
            this.grpType.ResumeLayout(false);
            this.grpType.PerformLayout();
            this.ResumeLayout(false);

            }
    #endregion
        }
    }
