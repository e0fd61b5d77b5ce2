namespace TordaVia
{
    partial class CFrmLifeInsurersFirstYrPremium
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CFrmLifeInsurersFirstYrPremium));
            this.m_TxtBoxLabel = new System.Windows.Forms.TextBox();
            this.m_PanelInsurersHeader = new System.Windows.Forms.Panel();
            this.m_ComboBoxYear = new FennoRel.CTickerPlantComboBox();
            this.m_LblYear = new FennoRel.CTickerPlantLabel();
            this.m_ComboBoxMonth = new FennoRel.CTickerPlantComboBox();
            this.m_LblMonth = new FennoRel.CTickerPlantLabel();
            this.m_ComboBoxType = new FennoRel.CTickerPlantComboBox();
            this.m_LblType = new FennoRel.CTickerPlantLabel();
            this.m_ComboBoxInsurer = new FennoRel.CTickerPlantComboBox();
            this.m_LblInsurer = new FennoRel.CTickerPlantLabel();
            this.m_ComboBoxSector = new FennoRel.CTickerPlantComboBox();
            this.m_BtnApply = new FennoRel.CTickerPlantButton();
            this.m_LblSector = new FennoRel.CTickerPlantLabel();
            this.m_PanelHeader = new System.Windows.Forms.Panel();
            this.m_LableReportedDateValue = new FennoRel.CTickerPlantLabel();
            this.m_LabelUpdatedOn = new FennoRel.CTickerPlantLabel();
            this.m_objLabelFormDetails = new FennoRel.CTickerPlantLabel();
            this.m_BtnZoomOut = new System.Windows.Forms.Button();
            this.m_BtnZoomIn = new System.Windows.Forms.Button();
            this.m_ContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.m_ToolStripPrintMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripPrintPreviewMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripScrollBarsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripNoneMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripHorizontalMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripVerticalMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripBothMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripVisualSettingsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemShowHide = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripHeaderMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripTitleMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripFloatMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripLabelMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripExportToExcelMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemWindowOption = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemMaximize = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemRestore = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemMinimize = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemClose = new System.Windows.Forms.ToolStripMenuItem();
            this.m_objPanelFooter = new System.Windows.Forms.Panel();
            this.cLorvaDexLabel1 = new FennoRel.CTickerPlantLabel();
            this.m_RichTextBoxFootNotes = new System.Windows.Forms.RichTextBox();
            this.m_SplitContainerMain = new System.Windows.Forms.SplitContainer();
            this.m_dgvGridViewPublicSector = new FennoRel.DataGridViewControl();
            this.m_PanelPrivateGrid = new System.Windows.Forms.Panel();
            this.m_dgvGridViewPrivateSector = new FennoRel.DataGridViewControl();
            this.m_PanelPrivateSector = new System.Windows.Forms.Panel();
            this.m_LabelPrivateSector = new FennoRel.CTickerPlantLabel();
            this.m_PanelBody = new System.Windows.Forms.Panel();
            this.m_PanelInsurersHeader.SuspendLayout();
            this.m_PanelHeader.SuspendLayout();
            this.m_ContextMenuStrip.SuspendLayout();
            this.m_objPanelFooter.SuspendLayout();
            this.m_SplitContainerMain.Panel1.SuspendLayout();
            this.m_SplitContainerMain.Panel2.SuspendLayout();
            this.m_SplitContainerMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridViewPublicSector)).BeginInit();
            this.m_PanelPrivateGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridViewPrivateSector)).BeginInit();
            this.m_PanelPrivateSector.SuspendLayout();
            this.m_PanelBody.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_TxtBoxLabel
            // 
            this.m_TxtBoxLabel.BackColor = System.Drawing.SystemColors.Highlight;
            this.m_TxtBoxLabel.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.m_TxtBoxLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_TxtBoxLabel.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_TxtBoxLabel.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.m_TxtBoxLabel.Location = new System.Drawing.Point(0, 0);
            this.m_TxtBoxLabel.Name = "m_TxtBoxLabel";
            this.m_TxtBoxLabel.Size = new System.Drawing.Size(1104, 27);
            this.m_TxtBoxLabel.TabIndex = 1;
            this.m_TxtBoxLabel.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.m_TxtBoxLabel.Visible = false;
            this.m_TxtBoxLabel.TextChanged += new System.EventHandler(this.m_TxtBoxLabel_TextChanged);
            this.m_TxtBoxLabel.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_TxtBoxLabel_KeyDown);
            this.m_TxtBoxLabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_TxtBoxLabel_MouseDown);
            this.m_TxtBoxLabel.LostFocus += new System.EventHandler(this.m_TxtBoxLabel_LostFocus);
            // 
            // m_PanelInsurersHeader
            // 
            this.m_PanelInsurersHeader.Controls.Add(this.m_ComboBoxYear);
            this.m_PanelInsurersHeader.Controls.Add(this.m_LblYear);
            this.m_PanelInsurersHeader.Controls.Add(this.m_ComboBoxMonth);
            this.m_PanelInsurersHeader.Controls.Add(this.m_LblMonth);
            this.m_PanelInsurersHeader.Controls.Add(this.m_ComboBoxType);
            this.m_PanelInsurersHeader.Controls.Add(this.m_LblType);
            this.m_PanelInsurersHeader.Controls.Add(this.m_ComboBoxInsurer);
            this.m_PanelInsurersHeader.Controls.Add(this.m_LblInsurer);
            this.m_PanelInsurersHeader.Controls.Add(this.m_ComboBoxSector);
            this.m_PanelInsurersHeader.Controls.Add(this.m_BtnApply);
            this.m_PanelInsurersHeader.Controls.Add(this.m_LblSector);
            this.m_PanelInsurersHeader.Controls.Add(this.m_PanelHeader);
            this.m_PanelInsurersHeader.Controls.Add(this.m_BtnZoomOut);
            this.m_PanelInsurersHeader.Controls.Add(this.m_BtnZoomIn);
            this.m_PanelInsurersHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_PanelInsurersHeader.Location = new System.Drawing.Point(0, 27);
            this.m_PanelInsurersHeader.Name = "m_PanelInsurersHeader";
            this.m_PanelInsurersHeader.Size = new System.Drawing.Size(1104, 46);
            this.m_PanelInsurersHeader.TabIndex = 10;
            // 
            // m_ComboBoxYear
            // 
            this.m_ComboBoxYear.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboBoxYear.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_ComboBoxYear.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_ComboBoxYear.FormattingEnabled = true;
            this.m_ComboBoxYear.Location = new System.Drawing.Point(650, 3);
            this.m_ComboBoxYear.Name = "m_ComboBoxYear";
            this.m_ComboBoxYear.Size = new System.Drawing.Size(73, 21);
            this.m_ComboBoxYear.TabIndex = 31;
            // 
            // m_LblYear
            // 
            this.m_LblYear.AutoSize = true;
            this.m_LblYear.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.m_LblYear.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LblYear.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LblYear.Location = new System.Drawing.Point(621, 6);
            this.m_LblYear.Name = "m_LblYear";
            this.m_LblYear.Size = new System.Drawing.Size(29, 13);
            this.m_LblYear.TabIndex = 30;
            this.m_LblYear.Text = "Year";
            // 
            // m_ComboBoxMonth
            // 
            this.m_ComboBoxMonth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboBoxMonth.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_ComboBoxMonth.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_ComboBoxMonth.FormattingEnabled = true;
            this.m_ComboBoxMonth.Location = new System.Drawing.Point(553, 3);
            this.m_ComboBoxMonth.Name = "m_ComboBoxMonth";
            this.m_ComboBoxMonth.Size = new System.Drawing.Size(68, 21);
            this.m_ComboBoxMonth.TabIndex = 29;
            // 
            // m_LblMonth
            // 
            this.m_LblMonth.AutoSize = true;
            this.m_LblMonth.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.m_LblMonth.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LblMonth.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LblMonth.Location = new System.Drawing.Point(516, 6);
            this.m_LblMonth.Name = "m_LblMonth";
            this.m_LblMonth.Size = new System.Drawing.Size(37, 13);
            this.m_LblMonth.TabIndex = 28;
            this.m_LblMonth.Text = "Month";
            // 
            // m_ComboBoxType
            // 
            this.m_ComboBoxType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboBoxType.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_ComboBoxType.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_ComboBoxType.FormattingEnabled = true;
            this.m_ComboBoxType.Location = new System.Drawing.Point(367, 3);
            this.m_ComboBoxType.Name = "m_ComboBoxType";
            this.m_ComboBoxType.Size = new System.Drawing.Size(149, 21);
            this.m_ComboBoxType.TabIndex = 27;
            // 
            // m_LblType
            // 
            this.m_LblType.AutoSize = true;
            this.m_LblType.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.m_LblType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LblType.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LblType.Location = new System.Drawing.Point(336, 6);
            this.m_LblType.Name = "m_LblType";
            this.m_LblType.Size = new System.Drawing.Size(31, 13);
            this.m_LblType.TabIndex = 26;
            this.m_LblType.Text = "Type";
            // 
            // m_ComboBoxInsurer
            // 
            this.m_ComboBoxInsurer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboBoxInsurer.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_ComboBoxInsurer.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_ComboBoxInsurer.FormattingEnabled = true;
            this.m_ComboBoxInsurer.Location = new System.Drawing.Point(221, 3);
            this.m_ComboBoxInsurer.Name = "m_ComboBoxInsurer";
            this.m_ComboBoxInsurer.Size = new System.Drawing.Size(115, 21);
            this.m_ComboBoxInsurer.TabIndex = 25;
            // 
            // m_LblInsurer
            // 
            this.m_LblInsurer.AutoSize = true;
            this.m_LblInsurer.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.m_LblInsurer.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LblInsurer.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LblInsurer.Location = new System.Drawing.Point(179, 6);
            this.m_LblInsurer.Name = "m_LblInsurer";
            this.m_LblInsurer.Size = new System.Drawing.Size(42, 13);
            this.m_LblInsurer.TabIndex = 24;
            this.m_LblInsurer.Text = "Insurer";
            // 
            // m_ComboBoxSector
            // 
            this.m_ComboBoxSector.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboBoxSector.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_ComboBoxSector.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_ComboBoxSector.FormattingEnabled = true;
            this.m_ComboBoxSector.Location = new System.Drawing.Point(110, 3);
            this.m_ComboBoxSector.Name = "m_ComboBoxSector";
            this.m_ComboBoxSector.Size = new System.Drawing.Size(69, 21);
            this.m_ComboBoxSector.TabIndex = 23;
            this.m_ComboBoxSector.SelectedIndexChanged += new System.EventHandler(this.m_ComboBoxSector_SelectedIndexChanged);
            // 
            // m_BtnApply
            // 
            this.m_BtnApply.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_BtnApply.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_BtnApply.Location = new System.Drawing.Point(732, 2);
            this.m_BtnApply.Name = "m_BtnApply";
            this.m_BtnApply.Size = new System.Drawing.Size(67, 23);
            this.m_BtnApply.TabIndex = 21;
            this.m_BtnApply.Text = "Apply";
            this.m_BtnApply.UseVisualStyleBackColor = true;
            this.m_BtnApply.Click += new System.EventHandler(this.m_BtnApply_Click);
            // 
            // m_LblSector
            // 
            this.m_LblSector.AutoSize = true;
            this.m_LblSector.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.m_LblSector.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LblSector.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LblSector.Location = new System.Drawing.Point(72, 6);
            this.m_LblSector.Name = "m_LblSector";
            this.m_LblSector.Size = new System.Drawing.Size(38, 13);
            this.m_LblSector.TabIndex = 18;
            this.m_LblSector.Text = "Sector";
            // 
            // m_PanelHeader
            // 
            this.m_PanelHeader.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.m_PanelHeader.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_PanelHeader.Controls.Add(this.m_LableReportedDateValue);
            this.m_PanelHeader.Controls.Add(this.m_LabelUpdatedOn);
            this.m_PanelHeader.Controls.Add(this.m_objLabelFormDetails);
            this.m_PanelHeader.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.m_PanelHeader.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_PanelHeader.Location = new System.Drawing.Point(0, 26);
            this.m_PanelHeader.Name = "m_PanelHeader";
            this.m_PanelHeader.Size = new System.Drawing.Size(1104, 20);
            this.m_PanelHeader.TabIndex = 11;
            // 
            // m_LableReportedDateValue
            // 
            this.m_LableReportedDateValue.AutoSize = true;
            this.m_LableReportedDateValue.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.m_LableReportedDateValue.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LableReportedDateValue.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_LableReportedDateValue.Location = new System.Drawing.Point(536, 3);
            this.m_LableReportedDateValue.Name = "m_LableReportedDateValue";
            this.m_LableReportedDateValue.Size = new System.Drawing.Size(0, 13);
            this.m_LableReportedDateValue.TabIndex = 24;
            // 
            // m_LabelUpdatedOn
            // 
            this.m_LabelUpdatedOn.AutoSize = true;
            this.m_LabelUpdatedOn.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.m_LabelUpdatedOn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelUpdatedOn.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_LabelUpdatedOn.Location = new System.Drawing.Point(455, 3);
            this.m_LabelUpdatedOn.Name = "m_LabelUpdatedOn";
            this.m_LabelUpdatedOn.Size = new System.Drawing.Size(82, 13);
            this.m_LabelUpdatedOn.TabIndex = 23;
            this.m_LabelUpdatedOn.Text = "Updated On : ";
            // 
            // m_objLabelFormDetails
            // 
            this.m_objLabelFormDetails.AutoSize = true;
            this.m_objLabelFormDetails.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.m_objLabelFormDetails.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_objLabelFormDetails.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_objLabelFormDetails.Location = new System.Drawing.Point(4, 3);
            this.m_objLabelFormDetails.Name = "m_objLabelFormDetails";
            this.m_objLabelFormDetails.Size = new System.Drawing.Size(0, 13);
            this.m_objLabelFormDetails.TabIndex = 21;
            // 
            // m_BtnZoomOut
            // 
            this.m_BtnZoomOut.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_BtnZoomOut.Location = new System.Drawing.Point(33, 1);
            this.m_BtnZoomOut.Name = "m_BtnZoomOut";
            this.m_BtnZoomOut.Size = new System.Drawing.Size(30, 23);
            this.m_BtnZoomOut.TabIndex = 17;
            this.m_BtnZoomOut.Text = "A-";
            this.m_BtnZoomOut.UseVisualStyleBackColor = true;
            this.m_BtnZoomOut.Click += new System.EventHandler(this.m_BtnZoomOut_Click);
            // 
            // m_BtnZoomIn
            // 
            this.m_BtnZoomIn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_BtnZoomIn.Location = new System.Drawing.Point(4, 1);
            this.m_BtnZoomIn.Name = "m_BtnZoomIn";
            this.m_BtnZoomIn.Size = new System.Drawing.Size(30, 23);
            this.m_BtnZoomIn.TabIndex = 16;
            this.m_BtnZoomIn.Text = "A+";
            this.m_BtnZoomIn.UseVisualStyleBackColor = true;
            this.m_BtnZoomIn.Click += new System.EventHandler(this.m_BtnZoomIn_Click);
            // 
            // m_ContextMenuStrip
            // 
            this.m_ContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripPrintMenuItem,
            this.m_ToolStripPrintPreviewMenuItem,
            this.m_ToolStripScrollBarsMenuItem,
            this.m_ToolStripVisualSettingsMenuItem,
            this.m_ToolStripMenuItemShowHide,
            this.m_ToolStripExportToExcelMenuItem,
            this.m_ToolStripMenuItemWindowOption});
            this.m_ContextMenuStrip.Name = "m_ContextMenuStrip";
            this.m_ContextMenuStrip.Size = new System.Drawing.Size(159, 158);
            this.m_ContextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.m_ContextMenuStrip_Opening);
            // 
            // m_ToolStripPrintMenuItem
            // 
            this.m_ToolStripPrintMenuItem.Enabled = false;
            this.m_ToolStripPrintMenuItem.Name = "m_ToolStripPrintMenuItem";
            this.m_ToolStripPrintMenuItem.Size = new System.Drawing.Size(158, 22);
            this.m_ToolStripPrintMenuItem.Text = "Print";
            // 
            // m_ToolStripPrintPreviewMenuItem
            // 
            this.m_ToolStripPrintPreviewMenuItem.Enabled = false;
            this.m_ToolStripPrintPreviewMenuItem.Name = "m_ToolStripPrintPreviewMenuItem";
            this.m_ToolStripPrintPreviewMenuItem.Size = new System.Drawing.Size(158, 22);
            this.m_ToolStripPrintPreviewMenuItem.Text = "Print Preview";
            // 
            // m_ToolStripScrollBarsMenuItem
            // 
            this.m_ToolStripScrollBarsMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripNoneMenuItem,
            this.m_ToolStripHorizontalMenuItem,
            this.m_ToolStripVerticalMenuItem,
            this.m_ToolStripBothMenuItem});
            this.m_ToolStripScrollBarsMenuItem.Name = "m_ToolStripScrollBarsMenuItem";
            this.m_ToolStripScrollBarsMenuItem.Size = new System.Drawing.Size(158, 22);
            this.m_ToolStripScrollBarsMenuItem.Text = "Scroll Bars";
            // 
            // m_ToolStripNoneMenuItem
            // 
            this.m_ToolStripNoneMenuItem.Name = "m_ToolStripNoneMenuItem";
            this.m_ToolStripNoneMenuItem.Size = new System.Drawing.Size(133, 22);
            this.m_ToolStripNoneMenuItem.Text = "None";
            this.m_ToolStripNoneMenuItem.Click += new System.EventHandler(this.m_ToolStripNoneMenuItem_Click);
            // 
            // m_ToolStripHorizontalMenuItem
            // 
            this.m_ToolStripHorizontalMenuItem.Name = "m_ToolStripHorizontalMenuItem";
            this.m_ToolStripHorizontalMenuItem.Size = new System.Drawing.Size(133, 22);
            this.m_ToolStripHorizontalMenuItem.Text = "Horizontal";
            this.m_ToolStripHorizontalMenuItem.Click += new System.EventHandler(this.m_ToolStripHorizontalMenuItem_Click);
            // 
            // m_ToolStripVerticalMenuItem
            // 
            this.m_ToolStripVerticalMenuItem.Name = "m_ToolStripVerticalMenuItem";
            this.m_ToolStripVerticalMenuItem.Size = new System.Drawing.Size(133, 22);
            this.m_ToolStripVerticalMenuItem.Text = "Vertical";
            this.m_ToolStripVerticalMenuItem.Click += new System.EventHandler(this.m_ToolStripVerticalMenuItem_Click);
            // 
            // m_ToolStripBothMenuItem
            // 
            this.m_ToolStripBothMenuItem.Name = "m_ToolStripBothMenuItem";
            this.m_ToolStripBothMenuItem.Size = new System.Drawing.Size(133, 22);
            this.m_ToolStripBothMenuItem.Text = "Both";
            this.m_ToolStripBothMenuItem.Click += new System.EventHandler(this.m_ToolStripBothMenuItem_Click);
            // 
            // m_ToolStripVisualSettingsMenuItem
            // 
            this.m_ToolStripVisualSettingsMenuItem.Name = "m_ToolStripVisualSettingsMenuItem";
            this.m_ToolStripVisualSettingsMenuItem.Size = new System.Drawing.Size(158, 22);
            this.m_ToolStripVisualSettingsMenuItem.Text = "Visual Settings";
            this.m_ToolStripVisualSettingsMenuItem.Click += new System.EventHandler(this.m_ToolStripVisualSettingsMenuItem_Click);
            // 
            // m_ToolStripMenuItemShowHide
            // 
            this.m_ToolStripMenuItemShowHide.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripHeaderMenuItem,
            this.m_ToolStripTitleMenuItem,
            this.m_ToolStripFloatMenuItem,
            this.m_ToolStripLabelMenuItem});
            this.m_ToolStripMenuItemShowHide.Name = "m_ToolStripMenuItemShowHide";
            this.m_ToolStripMenuItemShowHide.Size = new System.Drawing.Size(158, 22);
            this.m_ToolStripMenuItemShowHide.Text = "Show/Hide";
            // 
            // m_ToolStripHeaderMenuItem
            // 
            this.m_ToolStripHeaderMenuItem.Checked = true;
            this.m_ToolStripHeaderMenuItem.CheckOnClick = true;
            this.m_ToolStripHeaderMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_ToolStripHeaderMenuItem.Name = "m_ToolStripHeaderMenuItem";
            this.m_ToolStripHeaderMenuItem.Size = new System.Drawing.Size(120, 22);
            this.m_ToolStripHeaderMenuItem.Text = "Header";
            this.m_ToolStripHeaderMenuItem.CheckedChanged += new System.EventHandler(this.m_ToolStripHeaderMenuItem_CheckedChanged);
            // 
            // m_ToolStripTitleMenuItem
            // 
            this.m_ToolStripTitleMenuItem.Checked = true;
            this.m_ToolStripTitleMenuItem.CheckOnClick = true;
            this.m_ToolStripTitleMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_ToolStripTitleMenuItem.Name = "m_ToolStripTitleMenuItem";
            this.m_ToolStripTitleMenuItem.Size = new System.Drawing.Size(120, 22);
            this.m_ToolStripTitleMenuItem.Text = "Title";
            this.m_ToolStripTitleMenuItem.CheckedChanged += new System.EventHandler(this.m_ToolStripTitleMenuItem_CheckedChanged);
            // 
            // m_ToolStripFloatMenuItem
            // 
            this.m_ToolStripFloatMenuItem.CheckOnClick = true;
            this.m_ToolStripFloatMenuItem.Name = "m_ToolStripFloatMenuItem";
            this.m_ToolStripFloatMenuItem.Size = new System.Drawing.Size(120, 22);
            this.m_ToolStripFloatMenuItem.Text = "Float";
            this.m_ToolStripFloatMenuItem.CheckedChanged += new System.EventHandler(this.m_ToolStripFloatMenuItem_CheckedChanged);
            // 
            // m_ToolStripLabelMenuItem
            // 
            this.m_ToolStripLabelMenuItem.CheckOnClick = true;
            this.m_ToolStripLabelMenuItem.Name = "m_ToolStripLabelMenuItem";
            this.m_ToolStripLabelMenuItem.Size = new System.Drawing.Size(120, 22);
            this.m_ToolStripLabelMenuItem.Text = "Label";
            this.m_ToolStripLabelMenuItem.CheckedChanged += new System.EventHandler(this.m_ToolStripLabelMenuItem_CheckedChanged);
            // 
            // m_ToolStripExportToExcelMenuItem
            // 
            this.m_ToolStripExportToExcelMenuItem.Name = "m_ToolStripExportToExcelMenuItem";
            this.m_ToolStripExportToExcelMenuItem.Size = new System.Drawing.Size(158, 22);
            this.m_ToolStripExportToExcelMenuItem.Text = "Export Excel";
            this.m_ToolStripExportToExcelMenuItem.Click += new System.EventHandler(this.m_ToolStripExportToExcelMenuItem_Click);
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
            // m_objPanelFooter
            // 
            this.m_objPanelFooter.Controls.Add(this.cLorvaDexLabel1);
            this.m_objPanelFooter.Controls.Add(this.m_RichTextBoxFootNotes);
            this.m_objPanelFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.m_objPanelFooter.Location = new System.Drawing.Point(0, 393);
            this.m_objPanelFooter.Name = "m_objPanelFooter";
            this.m_objPanelFooter.Size = new System.Drawing.Size(1104, 54);
            this.m_objPanelFooter.TabIndex = 11;
            // 
            // cLorvaDexLabel1
            // 
            this.cLorvaDexLabel1.AutoSize = true;
            this.cLorvaDexLabel1.BackColor = System.Drawing.SystemColors.Desktop;
            this.cLorvaDexLabel1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cLorvaDexLabel1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.cLorvaDexLabel1.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.cLorvaDexLabel1.Location = new System.Drawing.Point(3, 7);
            this.cLorvaDexLabel1.Name = "cLorvaDexLabel1";
            this.cLorvaDexLabel1.Size = new System.Drawing.Size(0, 13);
            this.cLorvaDexLabel1.TabIndex = 13;
            // 
            // m_RichTextBoxFootNotes
            // 
            this.m_RichTextBoxFootNotes.BackColor = System.Drawing.SystemColors.MenuText;
            this.m_RichTextBoxFootNotes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_RichTextBoxFootNotes.ForeColor = System.Drawing.Color.Transparent;
            this.m_RichTextBoxFootNotes.Location = new System.Drawing.Point(0, 0);
            this.m_RichTextBoxFootNotes.Name = "m_RichTextBoxFootNotes";
            this.m_RichTextBoxFootNotes.ReadOnly = true;
            this.m_RichTextBoxFootNotes.Size = new System.Drawing.Size(1104, 54);
            this.m_RichTextBoxFootNotes.TabIndex = 12;
            this.m_RichTextBoxFootNotes.Text = "";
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
            this.m_SplitContainerMain.Panel1.Controls.Add(this.m_dgvGridViewPublicSector);
            // 
            // m_SplitContainerMain.Panel2
            // 
            this.m_SplitContainerMain.Panel2.Controls.Add(this.m_PanelPrivateGrid);
            this.m_SplitContainerMain.Panel2.Controls.Add(this.m_PanelPrivateSector);
            this.m_SplitContainerMain.Size = new System.Drawing.Size(1104, 320);
            this.m_SplitContainerMain.SplitterDistance = 240;
            this.m_SplitContainerMain.TabIndex = 6;
            // 
            // m_dgvGridViewPublicSector
            // 
            this.m_dgvGridViewPublicSector.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dgvGridViewPublicSector.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dgvGridViewPublicSector.EnableHeadersVisualStyles = false;
            this.m_dgvGridViewPublicSector.Location = new System.Drawing.Point(0, 0);
            this.m_dgvGridViewPublicSector.Name = "m_dgvGridViewPublicSector";
            this.m_dgvGridViewPublicSector.RowHeadersVisible = false;
            this.m_dgvGridViewPublicSector.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_dgvGridViewPublicSector.Size = new System.Drawing.Size(1104, 240);
            this.m_dgvGridViewPublicSector.TabIndex = 12;
            this.m_dgvGridViewPublicSector.ColumnDisplayIndexChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.m_dgvGridViewPublicSector_ColumnDisplayIndexChanged);
            this.m_dgvGridViewPublicSector.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_dgvGridViewPublicSector_KeyPress);
            this.m_dgvGridViewPublicSector.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.m_dgvGridViewPublicSector_ColumnWidthChanged);
            // 
            // m_PanelPrivateGrid
            // 
            this.m_PanelPrivateGrid.Controls.Add(this.m_dgvGridViewPrivateSector);
            this.m_PanelPrivateGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_PanelPrivateGrid.Location = new System.Drawing.Point(0, 24);
            this.m_PanelPrivateGrid.Name = "m_PanelPrivateGrid";
            this.m_PanelPrivateGrid.Size = new System.Drawing.Size(1104, 52);
            this.m_PanelPrivateGrid.TabIndex = 15;
            // 
            // m_dgvGridViewPrivateSector
            // 
            this.m_dgvGridViewPrivateSector.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dgvGridViewPrivateSector.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dgvGridViewPrivateSector.EnableHeadersVisualStyles = false;
            this.m_dgvGridViewPrivateSector.Location = new System.Drawing.Point(0, 0);
            this.m_dgvGridViewPrivateSector.Name = "m_dgvGridViewPrivateSector";
            this.m_dgvGridViewPrivateSector.Size = new System.Drawing.Size(1104, 52);
            this.m_dgvGridViewPrivateSector.TabIndex = 14;
            // 
            // m_PanelPrivateSector
            // 
            this.m_PanelPrivateSector.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_PanelPrivateSector.Controls.Add(this.m_LabelPrivateSector);
            this.m_PanelPrivateSector.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_PanelPrivateSector.Location = new System.Drawing.Point(0, 0);
            this.m_PanelPrivateSector.Name = "m_PanelPrivateSector";
            this.m_PanelPrivateSector.Size = new System.Drawing.Size(1104, 24);
            this.m_PanelPrivateSector.TabIndex = 14;
            // 
            // m_LabelPrivateSector
            // 
            this.m_LabelPrivateSector.AutoSize = true;
            this.m_LabelPrivateSector.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.m_LabelPrivateSector.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelPrivateSector.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_LabelPrivateSector.Location = new System.Drawing.Point(4, 4);
            this.m_LabelPrivateSector.Name = "m_LabelPrivateSector";
            this.m_LabelPrivateSector.Size = new System.Drawing.Size(182, 13);
            this.m_LabelPrivateSector.TabIndex = 24;
            this.m_LabelPrivateSector.Text = "Private Sector: Total (Monthly)";
            // 
            // m_PanelBody
            // 
            this.m_PanelBody.Controls.Add(this.m_SplitContainerMain);
            this.m_PanelBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_PanelBody.Location = new System.Drawing.Point(0, 73);
            this.m_PanelBody.Name = "m_PanelBody";
            this.m_PanelBody.Size = new System.Drawing.Size(1104, 320);
            this.m_PanelBody.TabIndex = 13;
            // 
            // CFrmLifeInsurersFirstYrPremium
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1104, 447);
            this.ContextMenuStrip = this.m_ContextMenuStrip;
            this.Controls.Add(this.m_PanelBody);
            this.Controls.Add(this.m_PanelInsurersHeader);
            this.Controls.Add(this.m_TxtBoxLabel);
            this.Controls.Add(this.m_objPanelFooter);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "CFrmLifeInsurersFirstYrPremium";
            this.Text = "First year premium of Life Insurers";
            this.Load += new System.EventHandler(this.CFrmLifeInsurersFirstYrPremium_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.CFrmLifeInsurersFirstYrPremium_FormClosed);
            this.VisibleChanged += new System.EventHandler(this.CFrmLifeInsurersFirstYrPremium_VisibleChanged);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CFrmLifeInsurersFirstYrPremium_KeyDown);
            this.m_PanelInsurersHeader.ResumeLayout(false);
            this.m_PanelInsurersHeader.PerformLayout();
            this.m_PanelHeader.ResumeLayout(false);
            this.m_PanelHeader.PerformLayout();
            this.m_ContextMenuStrip.ResumeLayout(false);
            this.m_objPanelFooter.ResumeLayout(false);
            this.m_objPanelFooter.PerformLayout();
            this.m_SplitContainerMain.Panel1.ResumeLayout(false);
            this.m_SplitContainerMain.Panel2.ResumeLayout(false);
            this.m_SplitContainerMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridViewPublicSector)).EndInit();
            this.m_PanelPrivateGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridViewPrivateSector)).EndInit();
            this.m_PanelPrivateSector.ResumeLayout(false);
            this.m_PanelPrivateSector.PerformLayout();
            this.m_PanelBody.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox m_TxtBoxLabel;
        private System.Windows.Forms.Panel m_PanelInsurersHeader;
        private System.Windows.Forms.Button m_BtnZoomOut;
        private System.Windows.Forms.Button m_BtnZoomIn;
        private FennoRel.CTickerPlantLabel m_LblSector;
        private FennoRel.CTickerPlantLabel m_objLabelFormDetails;
        private System.Windows.Forms.ContextMenuStrip m_ContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripPrintPreviewMenuItem;
        private System.Windows.Forms.Panel m_PanelHeader;
        private FennoRel.CTickerPlantLabel m_LabelUpdatedOn;
        private FennoRel.CTickerPlantLabel m_LableReportedDateValue;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripPrintMenuItem;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripVisualSettingsMenuItem;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripExportToExcelMenuItem;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripScrollBarsMenuItem;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripNoneMenuItem;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripHorizontalMenuItem;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripVerticalMenuItem;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripBothMenuItem;
        private FennoRel.CTickerPlantButton m_BtnApply;
        private System.Windows.Forms.Panel m_objPanelFooter;
        private System.Windows.Forms.RichTextBox m_RichTextBoxFootNotes;
        private FennoRel.CTickerPlantLabel cLorvaDexLabel1;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemShowHide;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripHeaderMenuItem;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripTitleMenuItem;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripFloatMenuItem;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripLabelMenuItem;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemWindowOption;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemClose;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemMinimize;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemMaximize;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemRestore;
        private System.Windows.Forms.SplitContainer m_SplitContainerMain;
        private FennoRel.DataGridViewControl m_dgvGridViewPublicSector;
        private System.Windows.Forms.Panel m_PanelBody;
        private FennoRel.CTickerPlantLabel m_LblMonth;
        private FennoRel.CTickerPlantComboBox m_ComboBoxType;
        private FennoRel.CTickerPlantLabel m_LblType;
        private FennoRel.CTickerPlantComboBox m_ComboBoxInsurer;
        private FennoRel.CTickerPlantLabel m_LblInsurer;
        private FennoRel.CTickerPlantComboBox m_ComboBoxSector;
        private FennoRel.CTickerPlantLabel m_LblYear;
        private FennoRel.CTickerPlantComboBox m_ComboBoxMonth;
        private FennoRel.CTickerPlantComboBox m_ComboBoxYear;
        private System.Windows.Forms.Panel m_PanelPrivateSector;
        private FennoRel.CTickerPlantLabel m_LabelPrivateSector;
        private System.Windows.Forms.Panel m_PanelPrivateGrid;
        private FennoRel.DataGridViewControl m_dgvGridViewPrivateSector;
    }
}
