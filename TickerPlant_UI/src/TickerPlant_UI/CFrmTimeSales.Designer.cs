namespace TickerPlant_UI
{
    public partial class CFrmTimeSales 
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CFrmTimeSales));
            this.m_panelForHeader = new System.Windows.Forms.Panel();
            this.m_BtnMultipleSource = new System.Windows.Forms.Button();
            this.m_GroupBoxExcel = new System.Windows.Forms.GroupBox();
            this.m_TPDateTimePickerToDate = new FennoRel.CTickerPlantDateTimePicker();
            this.m_LabelTo = new System.Windows.Forms.Label();
            this.m_TPDateTimePickerFromDate = new FennoRel.CTickerPlantDateTimePicker();
            this.m_labelStartDate = new System.Windows.Forms.Label();
            this.m_CheckBoxIsHistorical = new System.Windows.Forms.CheckBox();
            this.m_groupBoxForHeader1 = new System.Windows.Forms.GroupBox();
            this.m_labelTotalSellVolumeValue = new System.Windows.Forms.Label();
            this.m_labelTotalBuyVolumeValue = new System.Windows.Forms.Label();
            this.m_labelTotalSellVolume = new System.Windows.Forms.Label();
            this.m_labelTotalBuyVolume = new System.Windows.Forms.Label();
            this.m_ButtonLinkUnlink = new FennoRel.CTickerPlantButton();
            this.m_BtnApply = new FennoRel.CTickerPlantButton();
            this.m_LabelTickVolume = new FennoRel.CTickerPlantLabel();
            this.m_TxtBoxTickVolumeValue = new FennoRel.CLorvaDexTextBoxNumeric();
            this.m_ChkBoxOnTickVolume = new FennoRel.CTickerPlantCheckBox();
            this.m_labelPreviousClosePriceValue = new System.Windows.Forms.Label();
            this.m_labelPrevClose = new System.Windows.Forms.Label();
            this.m_labelTotalSellCountValue = new System.Windows.Forms.Label();
            this.m_labelTotalBuyCountValue = new System.Windows.Forms.Label();
            this.m_labelTotalSellCount = new System.Windows.Forms.Label();
            this.m_labelTotalTradedVolume = new System.Windows.Forms.Label();
            this.m_labelTotalBuyCount = new System.Windows.Forms.Label();
            this.m_labelVolume = new System.Windows.Forms.Label();
            this.m_groupBoxForHeader = new System.Windows.Forms.GroupBox();
            this.m_lableLTP = new System.Windows.Forms.Label();
            this.m_labelLTPValue = new System.Windows.Forms.Label();
            this.m_labelPercentChangeValue = new System.Windows.Forms.Label();
            this.m_labelNetChange = new System.Windows.Forms.Label();
            this.m_labelLowPriceValue = new System.Windows.Forms.Label();
            this.m_labelLowPrice = new System.Windows.Forms.Label();
            this.m_labelPercentChange = new System.Windows.Forms.Label();
            this.m_labelNetChangeValue = new System.Windows.Forms.Label();
            this.m_labelOpenPrice = new System.Windows.Forms.Label();
            this.m_labelOpenPriceValue = new System.Windows.Forms.Label();
            this.m_labelHighPriceValue = new System.Windows.Forms.Label();
            this.m_labelHighPrice = new System.Windows.Forms.Label();
            this.m_panelForGrid = new System.Windows.Forms.Panel();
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
            this.m_ToolStripMenuItemLinkUnlink = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemShowHide = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemHeader = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemTitle = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemFloat = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemLabel = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemExportExcel = new System.Windows.Forms.ToolStripMenuItem();
            this.m_toolstrimMenuItemAlwaysOnTop = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemManageObject = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemCopyObject = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemCutObject = new System.Windows.Forms.ToolStripMenuItem();
            this.m_PanelLabel = new System.Windows.Forms.Panel();
            this.m_TxtBoxLabel = new System.Windows.Forms.TextBox();
            this.m_PanelBody = new System.Windows.Forms.Panel();
            this.m_panelForHeader.SuspendLayout();
            this.m_GroupBoxExcel.SuspendLayout();
            this.m_groupBoxForHeader1.SuspendLayout();
            this.m_groupBoxForHeader.SuspendLayout();
            this.m_panelForGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridView)).BeginInit();
            this.m_ContextMenuStrip.SuspendLayout();
            this.m_PanelLabel.SuspendLayout();
            this.m_PanelBody.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_panelForHeader
            // 
            this.m_panelForHeader.BackColor = System.Drawing.SystemColors.Control;
            this.m_panelForHeader.Controls.Add(this.m_BtnMultipleSource);
            this.m_panelForHeader.Controls.Add(this.m_GroupBoxExcel);
            this.m_panelForHeader.Controls.Add(this.m_groupBoxForHeader1);
            this.m_panelForHeader.Controls.Add(this.m_groupBoxForHeader);
            this.m_panelForHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_panelForHeader.Location = new System.Drawing.Point(0, 0);
            this.m_panelForHeader.Name = "m_panelForHeader";
            this.m_panelForHeader.Size = new System.Drawing.Size(1162, 115);
            this.m_panelForHeader.TabIndex = 0;
            this.m_panelForHeader.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_panelForHeader_MouseUp);
            // 
            // m_BtnMultipleSource
            // 
            this.m_BtnMultipleSource.BackColor = System.Drawing.SystemColors.Info;
            this.m_BtnMultipleSource.BackgroundImage = global::TickerPlant_UI.Properties.Resources.toggle_expand;
            this.m_BtnMultipleSource.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.m_BtnMultipleSource.Location = new System.Drawing.Point(3, 50);
            this.m_BtnMultipleSource.Name = "m_BtnMultipleSource";
            this.m_BtnMultipleSource.Size = new System.Drawing.Size(18, 18);
            this.m_BtnMultipleSource.TabIndex = 25;
            this.m_BtnMultipleSource.UseVisualStyleBackColor = false;
            this.m_BtnMultipleSource.Click += new System.EventHandler(this.m_BtnMultipleSource_Click);
            // 
            // m_GroupBoxExcel
            // 
            this.m_GroupBoxExcel.Controls.Add(this.m_TPDateTimePickerToDate);
            this.m_GroupBoxExcel.Controls.Add(this.m_LabelTo);
            this.m_GroupBoxExcel.Controls.Add(this.m_TPDateTimePickerFromDate);
            this.m_GroupBoxExcel.Controls.Add(this.m_labelStartDate);
            this.m_GroupBoxExcel.Controls.Add(this.m_CheckBoxIsHistorical);
            this.m_GroupBoxExcel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_GroupBoxExcel.Location = new System.Drawing.Point(23, 70);
            this.m_GroupBoxExcel.Name = "m_GroupBoxExcel";
            this.m_GroupBoxExcel.Size = new System.Drawing.Size(394, 38);
            this.m_GroupBoxExcel.TabIndex = 18;
            this.m_GroupBoxExcel.TabStop = false;
            this.m_GroupBoxExcel.Text = "Excel Criteria";
            // 
            // m_TPDateTimePickerToDate
            // 
            this.m_TPDateTimePickerToDate.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.m_TPDateTimePickerToDate.CustomFormat = "dd-MMM-yyyy HH:mm";
            this.m_TPDateTimePickerToDate.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_TPDateTimePickerToDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.m_TPDateTimePickerToDate.Location = new System.Drawing.Point(271, 13);
            this.m_TPDateTimePickerToDate.Name = "m_TPDateTimePickerToDate";
            this.m_TPDateTimePickerToDate.ShowUpDown = true;
            this.m_TPDateTimePickerToDate.Size = new System.Drawing.Size(118, 21);
            this.m_TPDateTimePickerToDate.TabIndex = 20;
            this.m_TPDateTimePickerToDate.Value = new System.DateTime(2010, 7, 7, 0, 0, 0, 0);
            // 
            // m_LabelTo
            // 
            this.m_LabelTo.AutoSize = true;
            this.m_LabelTo.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelTo.Location = new System.Drawing.Point(246, 16);
            this.m_LabelTo.Name = "m_LabelTo";
            this.m_LabelTo.Size = new System.Drawing.Size(30, 13);
            this.m_LabelTo.TabIndex = 21;
            this.m_LabelTo.Text = "To : ";
            this.m_LabelTo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_TPDateTimePickerFromDate
            // 
            this.m_TPDateTimePickerFromDate.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.m_TPDateTimePickerFromDate.CustomFormat = "dd-MMM-yyyy HH:mm";
            this.m_TPDateTimePickerFromDate.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_TPDateTimePickerFromDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.m_TPDateTimePickerFromDate.Location = new System.Drawing.Point(127, 13);
            this.m_TPDateTimePickerFromDate.Name = "m_TPDateTimePickerFromDate";
            this.m_TPDateTimePickerFromDate.ShowUpDown = true;
            this.m_TPDateTimePickerFromDate.Size = new System.Drawing.Size(118, 21);
            this.m_TPDateTimePickerFromDate.TabIndex = 18;
            this.m_TPDateTimePickerFromDate.Value = new System.DateTime(2010, 7, 7, 0, 0, 0, 0);
            // 
            // m_labelStartDate
            // 
            this.m_labelStartDate.AutoSize = true;
            this.m_labelStartDate.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_labelStartDate.Location = new System.Drawing.Point(87, 16);
            this.m_labelStartDate.Name = "m_labelStartDate";
            this.m_labelStartDate.Size = new System.Drawing.Size(45, 13);
            this.m_labelStartDate.TabIndex = 19;
            this.m_labelStartDate.Text = "From : ";
            this.m_labelStartDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_CheckBoxIsHistorical
            // 
            this.m_CheckBoxIsHistorical.AutoSize = true;
            this.m_CheckBoxIsHistorical.Location = new System.Drawing.Point(9, 14);
            this.m_CheckBoxIsHistorical.Name = "m_CheckBoxIsHistorical";
            this.m_CheckBoxIsHistorical.Size = new System.Drawing.Size(79, 17);
            this.m_CheckBoxIsHistorical.TabIndex = 0;
            this.m_CheckBoxIsHistorical.Text = "Historical";
            this.m_CheckBoxIsHistorical.UseVisualStyleBackColor = true;
            this.m_CheckBoxIsHistorical.CheckedChanged += new System.EventHandler(this.m_CheckBoxIsHistorical_CheckedChanged);
            // 
            // m_groupBoxForHeader1
            // 
            this.m_groupBoxForHeader1.BackColor = System.Drawing.SystemColors.Control;
            this.m_groupBoxForHeader1.Controls.Add(this.m_labelTotalSellVolumeValue);
            this.m_groupBoxForHeader1.Controls.Add(this.m_labelTotalBuyVolumeValue);
            this.m_groupBoxForHeader1.Controls.Add(this.m_labelTotalSellVolume);
            this.m_groupBoxForHeader1.Controls.Add(this.m_labelTotalBuyVolume);
            this.m_groupBoxForHeader1.Controls.Add(this.m_ButtonLinkUnlink);
            this.m_groupBoxForHeader1.Controls.Add(this.m_BtnApply);
            this.m_groupBoxForHeader1.Controls.Add(this.m_LabelTickVolume);
            this.m_groupBoxForHeader1.Controls.Add(this.m_TxtBoxTickVolumeValue);
            this.m_groupBoxForHeader1.Controls.Add(this.m_ChkBoxOnTickVolume);
            this.m_groupBoxForHeader1.Controls.Add(this.m_labelPreviousClosePriceValue);
            this.m_groupBoxForHeader1.Controls.Add(this.m_labelPrevClose);
            this.m_groupBoxForHeader1.Controls.Add(this.m_labelTotalSellCountValue);
            this.m_groupBoxForHeader1.Controls.Add(this.m_labelTotalBuyCountValue);
            this.m_groupBoxForHeader1.Controls.Add(this.m_labelTotalSellCount);
            this.m_groupBoxForHeader1.Controls.Add(this.m_labelTotalTradedVolume);
            this.m_groupBoxForHeader1.Controls.Add(this.m_labelTotalBuyCount);
            this.m_groupBoxForHeader1.Controls.Add(this.m_labelVolume);
            this.m_groupBoxForHeader1.Location = new System.Drawing.Point(303, -4);
            this.m_groupBoxForHeader1.Name = "m_groupBoxForHeader1";
            this.m_groupBoxForHeader1.Size = new System.Drawing.Size(500, 72);
            this.m_groupBoxForHeader1.TabIndex = 1;
            this.m_groupBoxForHeader1.TabStop = false;
            // 
            // m_labelTotalSellVolumeValue
            // 
            this.m_labelTotalSellVolumeValue.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.m_labelTotalSellVolumeValue.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_labelTotalSellVolumeValue.Location = new System.Drawing.Point(76, 49);
            this.m_labelTotalSellVolumeValue.Name = "m_labelTotalSellVolumeValue";
            this.m_labelTotalSellVolumeValue.Size = new System.Drawing.Size(62, 18);
            this.m_labelTotalSellVolumeValue.TabIndex = 37;
            this.m_labelTotalSellVolumeValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_labelTotalBuyVolumeValue
            // 
            this.m_labelTotalBuyVolumeValue.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.m_labelTotalBuyVolumeValue.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_labelTotalBuyVolumeValue.Location = new System.Drawing.Point(76, 28);
            this.m_labelTotalBuyVolumeValue.Name = "m_labelTotalBuyVolumeValue";
            this.m_labelTotalBuyVolumeValue.Size = new System.Drawing.Size(62, 18);
            this.m_labelTotalBuyVolumeValue.TabIndex = 34;
            this.m_labelTotalBuyVolumeValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_labelTotalSellVolume
            // 
            this.m_labelTotalSellVolume.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.m_labelTotalSellVolume.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_labelTotalSellVolume.Location = new System.Drawing.Point(4, 48);
            this.m_labelTotalSellVolume.Name = "m_labelTotalSellVolume";
            this.m_labelTotalSellVolume.Size = new System.Drawing.Size(73, 19);
            this.m_labelTotalSellVolume.TabIndex = 36;
            this.m_labelTotalSellVolume.Text = TERMINAL_COLUMN_SELLVOLUME;
            this.m_labelTotalSellVolume.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_labelTotalBuyVolume
            // 
            this.m_labelTotalBuyVolume.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.m_labelTotalBuyVolume.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_labelTotalBuyVolume.Location = new System.Drawing.Point(4, 27);
            this.m_labelTotalBuyVolume.Name = "m_labelTotalBuyVolume";
            this.m_labelTotalBuyVolume.Size = new System.Drawing.Size(73, 19);
            this.m_labelTotalBuyVolume.TabIndex = 35;
            this.m_labelTotalBuyVolume.Text = TERMINAL_COLUMN_BUYVOLUME;
            this.m_labelTotalBuyVolume.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_ButtonLinkUnlink
            // 
            this.m_ButtonLinkUnlink.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_ButtonLinkUnlink.BackgroundImage = global::TickerPlant_UI.Properties.Resources.Link;
            this.m_ButtonLinkUnlink.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.m_ButtonLinkUnlink.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_ButtonLinkUnlink.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_ButtonLinkUnlink.Location = new System.Drawing.Point(279, 29);
            this.m_ButtonLinkUnlink.Name = "m_ButtonLinkUnlink";
            this.m_ButtonLinkUnlink.Size = new System.Drawing.Size(23, 21);
            this.m_ButtonLinkUnlink.TabIndex = 33;
            this.m_ButtonLinkUnlink.UseVisualStyleBackColor = false;
            this.m_ButtonLinkUnlink.Click += new System.EventHandler(this.m_ButtonLinkUnlink_Click);
            // 
            // m_BtnApply
            // 
            this.m_BtnApply.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_BtnApply.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_BtnApply.Location = new System.Drawing.Point(307, 29);
            this.m_BtnApply.Name = "m_BtnApply";
            this.m_BtnApply.Size = new System.Drawing.Size(62, 21);
            this.m_BtnApply.TabIndex = 32;
            this.m_BtnApply.Text = "Apply";
            this.m_BtnApply.UseVisualStyleBackColor = false;
            this.m_BtnApply.Click += new System.EventHandler(this.m_BtnApply_Click);
            // 
            // m_LabelTickVolume
            // 
            this.m_LabelTickVolume.AutoSize = true;
            this.m_LabelTickVolume.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_LabelTickVolume.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelTickVolume.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_LabelTickVolume.Location = new System.Drawing.Point(388, 13);
            this.m_LabelTickVolume.Name = "m_LabelTickVolume";
            this.m_LabelTickVolume.Size = new System.Drawing.Size(25, 13);
            this.m_LabelTickVolume.TabIndex = 27;
            this.m_LabelTickVolume.Text = ">=";
            // 
            // m_TxtBoxTickVolumeValue
            // 
            this.m_TxtBoxTickVolumeValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TxtBoxTickVolumeValue.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TxtBoxTickVolumeValue.Location = new System.Drawing.Point(427, 8);
            this.m_TxtBoxTickVolumeValue.MaxLength = 8;
            this.m_TxtBoxTickVolumeValue.Name = "m_TxtBoxTickVolumeValue";
            this.m_TxtBoxTickVolumeValue.ShortcutsEnabled = false;
            this.m_TxtBoxTickVolumeValue.Size = new System.Drawing.Size(65, 21);
            this.m_TxtBoxTickVolumeValue.TabIndex = 26;
            this.m_TxtBoxTickVolumeValue.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_TxtBoxTickVolumeValue_KeyDown);
            // 
            // m_ChkBoxOnTickVolume
            // 
            this.m_ChkBoxOnTickVolume.AutoSize = true;
            this.m_ChkBoxOnTickVolume.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_ChkBoxOnTickVolume.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_ChkBoxOnTickVolume.Location = new System.Drawing.Point(279, 10);
            this.m_ChkBoxOnTickVolume.Name = "m_ChkBoxOnTickVolume";
            this.m_ChkBoxOnTickVolume.Size = new System.Drawing.Size(109, 17);
            this.m_ChkBoxOnTickVolume.TabIndex = 25;
            this.m_ChkBoxOnTickVolume.Text = "On Tick Volume";
            this.m_ChkBoxOnTickVolume.UseVisualStyleBackColor = true;
            this.m_ChkBoxOnTickVolume.CheckedChanged += new System.EventHandler(this.m_ChkBoxOnTickVolume_CheckedChanged);
            // 
            // m_labelPreviousClosePriceValue
            // 
            this.m_labelPreviousClosePriceValue.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.m_labelPreviousClosePriceValue.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_labelPreviousClosePriceValue.Location = new System.Drawing.Point(219, 9);
            this.m_labelPreviousClosePriceValue.Name = "m_labelPreviousClosePriceValue";
            this.m_labelPreviousClosePriceValue.Size = new System.Drawing.Size(80, 18);
            this.m_labelPreviousClosePriceValue.TabIndex = 10;
            this.m_labelPreviousClosePriceValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_labelPrevClose
            // 
            this.m_labelPrevClose.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.m_labelPrevClose.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_labelPrevClose.Location = new System.Drawing.Point(149, 9);
            this.m_labelPrevClose.Name = "m_labelPrevClose";
            this.m_labelPrevClose.Size = new System.Drawing.Size(71, 17);
            this.m_labelPrevClose.TabIndex = 1;
            this.m_labelPrevClose.Text = TERMINAL_COLUMN_DISPLAY_NAME_PREV_CLOSE;
            this.m_labelPrevClose.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_labelTotalSellCountValue
            // 
            this.m_labelTotalSellCountValue.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.m_labelTotalSellCountValue.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_labelTotalSellCountValue.Location = new System.Drawing.Point(213, 49);
            this.m_labelTotalSellCountValue.Name = "m_labelTotalSellCountValue";
            this.m_labelTotalSellCountValue.Size = new System.Drawing.Size(62, 18);
            this.m_labelTotalSellCountValue.TabIndex = 24;
            this.m_labelTotalSellCountValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_labelTotalBuyCountValue
            // 
            this.m_labelTotalBuyCountValue.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.m_labelTotalBuyCountValue.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_labelTotalBuyCountValue.Location = new System.Drawing.Point(213, 28);
            this.m_labelTotalBuyCountValue.Name = "m_labelTotalBuyCountValue";
            this.m_labelTotalBuyCountValue.Size = new System.Drawing.Size(62, 18);
            this.m_labelTotalBuyCountValue.TabIndex = 21;
            this.m_labelTotalBuyCountValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_labelTotalSellCount
            // 
            this.m_labelTotalSellCount.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.m_labelTotalSellCount.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_labelTotalSellCount.Location = new System.Drawing.Point(150, 48);
            this.m_labelTotalSellCount.Name = "m_labelTotalSellCount";
            this.m_labelTotalSellCount.Size = new System.Drawing.Size(63, 19);
            this.m_labelTotalSellCount.TabIndex = 23;
            this.m_labelTotalSellCount.Text = "SellCount";
            this.m_labelTotalSellCount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_labelTotalTradedVolume
            // 
            this.m_labelTotalTradedVolume.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.m_labelTotalTradedVolume.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_labelTotalTradedVolume.Location = new System.Drawing.Point(76, 10);
            this.m_labelTotalTradedVolume.Name = "m_labelTotalTradedVolume";
            this.m_labelTotalTradedVolume.Size = new System.Drawing.Size(62, 18);
            this.m_labelTotalTradedVolume.TabIndex = 20;
            this.m_labelTotalTradedVolume.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_labelTotalBuyCount
            // 
            this.m_labelTotalBuyCount.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.m_labelTotalBuyCount.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_labelTotalBuyCount.Location = new System.Drawing.Point(149, 27);
            this.m_labelTotalBuyCount.Name = "m_labelTotalBuyCount";
            this.m_labelTotalBuyCount.Size = new System.Drawing.Size(64, 19);
            this.m_labelTotalBuyCount.TabIndex = 22;
            this.m_labelTotalBuyCount.Text = "BuyCount";
            this.m_labelTotalBuyCount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_labelVolume
            // 
            this.m_labelVolume.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.m_labelVolume.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_labelVolume.Location = new System.Drawing.Point(4, 8);
            this.m_labelVolume.Name = "m_labelVolume";
            this.m_labelVolume.Size = new System.Drawing.Size(58, 19);
            this.m_labelVolume.TabIndex = 19;
            this.m_labelVolume.Text = "Volume";
            this.m_labelVolume.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_groupBoxForHeader
            // 
            this.m_groupBoxForHeader.BackColor = System.Drawing.SystemColors.Control;
            this.m_groupBoxForHeader.Controls.Add(this.m_lableLTP);
            this.m_groupBoxForHeader.Controls.Add(this.m_labelLTPValue);
            this.m_groupBoxForHeader.Controls.Add(this.m_labelPercentChangeValue);
            this.m_groupBoxForHeader.Controls.Add(this.m_labelNetChange);
            this.m_groupBoxForHeader.Controls.Add(this.m_labelLowPriceValue);
            this.m_groupBoxForHeader.Controls.Add(this.m_labelLowPrice);
            this.m_groupBoxForHeader.Controls.Add(this.m_labelPercentChange);
            this.m_groupBoxForHeader.Controls.Add(this.m_labelNetChangeValue);
            this.m_groupBoxForHeader.Controls.Add(this.m_labelOpenPrice);
            this.m_groupBoxForHeader.Controls.Add(this.m_labelOpenPriceValue);
            this.m_groupBoxForHeader.Controls.Add(this.m_labelHighPriceValue);
            this.m_groupBoxForHeader.Controls.Add(this.m_labelHighPrice);
            this.m_groupBoxForHeader.Location = new System.Drawing.Point(23, -4);
            this.m_groupBoxForHeader.Name = "m_groupBoxForHeader";
            this.m_groupBoxForHeader.Size = new System.Drawing.Size(276, 72);
            this.m_groupBoxForHeader.TabIndex = 0;
            this.m_groupBoxForHeader.TabStop = false;
            // 
            // m_lableLTP
            // 
            this.m_lableLTP.BackColor = System.Drawing.SystemColors.Control;
            this.m_lableLTP.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.m_lableLTP.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_lableLTP.Location = new System.Drawing.Point(8, 9);
            this.m_lableLTP.Name = "m_lableLTP";
            this.m_lableLTP.Size = new System.Drawing.Size(68, 17);
            this.m_lableLTP.TabIndex = 0;
            this.m_lableLTP.Text = "LTP";
            this.m_lableLTP.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_labelLTPValue
            // 
            this.m_labelLTPValue.BackColor = System.Drawing.SystemColors.Control;
            this.m_labelLTPValue.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.m_labelLTPValue.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_labelLTPValue.Location = new System.Drawing.Point(76, 10);
            this.m_labelLTPValue.Name = "m_labelLTPValue";
            this.m_labelLTPValue.Size = new System.Drawing.Size(77, 17);
            this.m_labelLTPValue.TabIndex = 11;
            this.m_labelLTPValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_labelPercentChangeValue
            // 
            this.m_labelPercentChangeValue.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.m_labelPercentChangeValue.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_labelPercentChangeValue.Location = new System.Drawing.Point(76, 49);
            this.m_labelPercentChangeValue.Name = "m_labelPercentChangeValue";
            this.m_labelPercentChangeValue.Size = new System.Drawing.Size(77, 17);
            this.m_labelPercentChangeValue.TabIndex = 15;
            this.m_labelPercentChangeValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_labelNetChange
            // 
            this.m_labelNetChange.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.m_labelNetChange.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_labelNetChange.Location = new System.Drawing.Point(8, 29);
            this.m_labelNetChange.Name = "m_labelNetChange";
            this.m_labelNetChange.Size = new System.Drawing.Size(68, 17);
            this.m_labelNetChange.TabIndex = 12;
            this.m_labelNetChange.Text = "NetChange";
            this.m_labelNetChange.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_labelLowPriceValue
            // 
            this.m_labelLowPriceValue.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.m_labelLowPriceValue.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_labelLowPriceValue.Location = new System.Drawing.Point(192, 51);
            this.m_labelLowPriceValue.Name = "m_labelLowPriceValue";
            this.m_labelLowPriceValue.Size = new System.Drawing.Size(80, 17);
            this.m_labelLowPriceValue.TabIndex = 6;
            this.m_labelLowPriceValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_labelLowPrice
            // 
            this.m_labelLowPrice.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.m_labelLowPrice.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_labelLowPrice.Location = new System.Drawing.Point(152, 50);
            this.m_labelLowPrice.Name = "m_labelLowPrice";
            this.m_labelLowPrice.Size = new System.Drawing.Size(40, 17);
            this.m_labelLowPrice.TabIndex = 5;
            this.m_labelLowPrice.Text = "Low";
            this.m_labelLowPrice.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_labelPercentChange
            // 
            this.m_labelPercentChange.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.m_labelPercentChange.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_labelPercentChange.Location = new System.Drawing.Point(7, 49);
            this.m_labelPercentChange.Name = "m_labelPercentChange";
            this.m_labelPercentChange.Size = new System.Drawing.Size(68, 17);
            this.m_labelPercentChange.TabIndex = 13;
            this.m_labelPercentChange.Text = "%Change";
            this.m_labelPercentChange.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_labelNetChangeValue
            // 
            this.m_labelNetChangeValue.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.m_labelNetChangeValue.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_labelNetChangeValue.Location = new System.Drawing.Point(76, 27);
            this.m_labelNetChangeValue.Name = "m_labelNetChangeValue";
            this.m_labelNetChangeValue.Size = new System.Drawing.Size(77, 19);
            this.m_labelNetChangeValue.TabIndex = 14;
            this.m_labelNetChangeValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_labelOpenPrice
            // 
            this.m_labelOpenPrice.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.m_labelOpenPrice.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_labelOpenPrice.Location = new System.Drawing.Point(152, 9);
            this.m_labelOpenPrice.Name = "m_labelOpenPrice";
            this.m_labelOpenPrice.Size = new System.Drawing.Size(40, 17);
            this.m_labelOpenPrice.TabIndex = 3;
            this.m_labelOpenPrice.Text = "Open";
            this.m_labelOpenPrice.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_labelOpenPriceValue
            // 
            this.m_labelOpenPriceValue.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.m_labelOpenPriceValue.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_labelOpenPriceValue.Location = new System.Drawing.Point(191, 10);
            this.m_labelOpenPriceValue.Name = "m_labelOpenPriceValue";
            this.m_labelOpenPriceValue.Size = new System.Drawing.Size(80, 17);
            this.m_labelOpenPriceValue.TabIndex = 2;
            this.m_labelOpenPriceValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_labelHighPriceValue
            // 
            this.m_labelHighPriceValue.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.m_labelHighPriceValue.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_labelHighPriceValue.Location = new System.Drawing.Point(191, 31);
            this.m_labelHighPriceValue.Name = "m_labelHighPriceValue";
            this.m_labelHighPriceValue.Size = new System.Drawing.Size(80, 17);
            this.m_labelHighPriceValue.TabIndex = 3;
            this.m_labelHighPriceValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_labelHighPrice
            // 
            this.m_labelHighPrice.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.m_labelHighPrice.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_labelHighPrice.Location = new System.Drawing.Point(152, 30);
            this.m_labelHighPrice.Name = "m_labelHighPrice";
            this.m_labelHighPrice.Size = new System.Drawing.Size(40, 17);
            this.m_labelHighPrice.TabIndex = 4;
            this.m_labelHighPrice.Text = "High";
            this.m_labelHighPrice.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_panelForGrid
            // 
            this.m_panelForGrid.Controls.Add(this.m_dgvGridView);
            this.m_panelForGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_panelForGrid.Location = new System.Drawing.Point(0, 115);
            this.m_panelForGrid.Name = "m_panelForGrid";
            this.m_panelForGrid.Size = new System.Drawing.Size(1162, 543);
            this.m_panelForGrid.TabIndex = 1;
            // 
            // m_dgvGridView
            // 
            this.m_dgvGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dgvGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dgvGridView.EnableHeadersVisualStyles = false;
            this.m_dgvGridView.Location = new System.Drawing.Point(0, 0);
            this.m_dgvGridView.Name = "m_dgvGridView";
            this.m_dgvGridView.ReadOnly = true;
            this.m_dgvGridView.RowTemplate.ReadOnly = true;
            this.m_dgvGridView.Size = new System.Drawing.Size(1162, 543);
            this.m_dgvGridView.TabIndex = 0;
            this.m_dgvGridView.MouseMove += new System.Windows.Forms.MouseEventHandler(this.m_dgvGridView_MouseMove);
            this.m_dgvGridView.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_dgvGridView_MouseUp);
            this.m_dgvGridView.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.m_dgvGridView_CellPainting);
            this.m_dgvGridView.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_dgvGridView_CellClick);
            this.m_dgvGridView.DragEnter += new System.Windows.Forms.DragEventHandler(this.m_dgvGridView_DragEnter);
            this.m_dgvGridView.Validating += new System.ComponentModel.CancelEventHandler(this.m_dgvGridView_Validating);
            this.m_dgvGridView.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.m_dgvGridView_ColumnWidthChanged);
            this.m_dgvGridView.DragDrop += new System.Windows.Forms.DragEventHandler(this.m_dgvGridView_DragDrop);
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
            this.m_ToolStripMenuItemLinkUnlink,
            this.m_ToolStripMenuItemShowHide,
            this.m_ToolStripMenuItemExportExcel,
            this.m_toolstrimMenuItemAlwaysOnTop,
            this.m_ToolStripMenuItemManageObject});
            this.m_ContextMenuStrip.Name = "m_ContextMenuStrip";
            this.m_ContextMenuStrip.Size = new System.Drawing.Size(182, 246);
            this.m_ContextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.m_ContextMenuStrip_Opening);
            // 
            // m_ToolStripMenuItemPrint
            // 
            this.m_ToolStripMenuItemPrint.Name = "m_ToolStripMenuItemPrint";
            this.m_ToolStripMenuItemPrint.Size = new System.Drawing.Size(181, 22);
            this.m_ToolStripMenuItemPrint.Text = "Print";
            this.m_ToolStripMenuItemPrint.Click += new System.EventHandler(this.m_ToolStripMenuItemPrint_Click);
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
            this.m_ToolStripMenuItemSelectField.Click += new System.EventHandler(this.m_ToolStripMenuItemSelectField_Click);
            // 
            // m_ToolStripMenuItemSaveColumnProfile
            // 
            this.m_ToolStripMenuItemSaveColumnProfile.Name = "m_ToolStripMenuItemSaveColumnProfile";
            this.m_ToolStripMenuItemSaveColumnProfile.Size = new System.Drawing.Size(181, 22);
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
            // m_ToolStripMenuItemLinkUnlink
            // 
            this.m_ToolStripMenuItemLinkUnlink.Name = "m_ToolStripMenuItemLinkUnlink";
            this.m_ToolStripMenuItemLinkUnlink.Size = new System.Drawing.Size(181, 22);
            this.m_ToolStripMenuItemLinkUnlink.Text = "Link";
            this.m_ToolStripMenuItemLinkUnlink.Click += new System.EventHandler(this.m_ToolStripMenuItemLinkUnlink_Click);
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
            this.m_ToolStripMenuItemExportExcel.Click += new System.EventHandler(this.m_ToolStripMenuItemExportExcel_Click);
            // 
            // m_toolstrimMenuItemAlwaysOnTop
            // 
            this.m_toolstrimMenuItemAlwaysOnTop.Checked = true;
            this.m_toolstrimMenuItemAlwaysOnTop.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_toolstrimMenuItemAlwaysOnTop.Name = "m_toolstrimMenuItemAlwaysOnTop";
            this.m_toolstrimMenuItemAlwaysOnTop.Size = new System.Drawing.Size(181, 22);
            this.m_toolstrimMenuItemAlwaysOnTop.Text = "Always on Top ";
            this.m_toolstrimMenuItemAlwaysOnTop.CheckedChanged += new System.EventHandler(this.alwaysToolStripMenuItem_CheckedChanged);
            this.m_toolstrimMenuItemAlwaysOnTop.Click += new System.EventHandler(this.m_toolstrimMenuItemAlwaysOnTop_Click);
            // 
            // m_ToolStripMenuItemManageObject
            // 
            this.m_ToolStripMenuItemManageObject.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemCopyObject,
            this.m_ToolStripMenuItemCutObject});
            this.m_ToolStripMenuItemManageObject.Name = "m_ToolStripMenuItemManageObject";
            this.m_ToolStripMenuItemManageObject.Size = new System.Drawing.Size(181, 22);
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
            this.m_PanelLabel.Size = new System.Drawing.Size(1162, 23);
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
            this.m_TxtBoxLabel.Size = new System.Drawing.Size(1162, 27);
            this.m_TxtBoxLabel.TabIndex = 0;
            this.m_TxtBoxLabel.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.m_TxtBoxLabel.TextChanged += new System.EventHandler(this.m_TxtBoxLabel_TextChanged);
            this.m_TxtBoxLabel.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_TxtBoxLabel_KeyDown);
            this.m_TxtBoxLabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_TxtBoxLabel_MouseDown);
            this.m_TxtBoxLabel.LostFocus += new System.EventHandler(this.m_TxtBoxLabel_LostFocus);
            // 
            // m_PanelBody
            // 
            this.m_PanelBody.Controls.Add(this.m_panelForGrid);
            this.m_PanelBody.Controls.Add(this.m_panelForHeader);
            this.m_PanelBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_PanelBody.Location = new System.Drawing.Point(0, 23);
            this.m_PanelBody.Name = "m_PanelBody";
            this.m_PanelBody.Size = new System.Drawing.Size(1162, 658);
            this.m_PanelBody.TabIndex = 3;
            // 
            // CFrmTimeSales
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1162, 681);
            this.ContextMenuStrip = this.m_ContextMenuStrip;
            this.Controls.Add(this.m_PanelBody);
            this.Controls.Add(this.m_PanelLabel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "CFrmTimeSales";
            this.Text = "Time & Sales";
            this.Load += new System.EventHandler(this.CFrmTimeSales_Load);
            this.Activated += new System.EventHandler(this.CFrmTimeSales_Activated);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.CFrmTimeSales_DragDrop);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.CFrmTimeSales_DragEnter);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CFrmTimeSales_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CFrmTimeSales_KeyDown);
            this.m_panelForHeader.ResumeLayout(false);
            this.m_GroupBoxExcel.ResumeLayout(false);
            this.m_GroupBoxExcel.PerformLayout();
            this.m_groupBoxForHeader1.ResumeLayout(false);
            this.m_groupBoxForHeader1.PerformLayout();
            this.m_groupBoxForHeader.ResumeLayout(false);
            this.m_panelForGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridView)).EndInit();
            this.m_ContextMenuStrip.ResumeLayout(false);
            this.m_PanelLabel.ResumeLayout(false);
            this.m_PanelLabel.PerformLayout();
            this.m_PanelBody.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
