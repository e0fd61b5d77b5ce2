namespace SelveLor
{
    partial class CFrmCreditRating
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CFrmCreditRating));
            this.m_PanelLabel = new System.Windows.Forms.Panel();
            this.m_TxtBoxLabel = new System.Windows.Forms.TextBox();
            this.m_PanelBody = new System.Windows.Forms.Panel();
            this.m_PanelGridView = new System.Windows.Forms.Panel();
            this.m_dgvGridView = new System.Windows.Forms.DataGridView();
            this.m_dgvGridViewExcel = new System.Windows.Forms.DataGridView();
            this.m_panelFooter = new System.Windows.Forms.Panel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.m_BtnLastPosition = new FennoRel.CTickerPlantButton();
            this.m_TxtBoxCounter = new System.Windows.Forms.TextBox();
            this.m_BtnFirstPosition = new FennoRel.CTickerPlantButton();
            this.m_BtnPrevious = new FennoRel.CTickerPlantButton();
            this.m_BtnNext = new FennoRel.CTickerPlantButton();
            this.m_PanelHeader = new System.Windows.Forms.Panel();
            this.m_btnZoomOut = new System.Windows.Forms.Button();
            this.m_btnZoomIn = new System.Windows.Forms.Button();
            this.m_groupBoxCriteria = new System.Windows.Forms.GroupBox();
            this.m_TPComboBoxSector = new FennoRel.CTickerPlantCheckComboBoxMVT();
            this.m_labelSector = new System.Windows.Forms.Label();
            this.m_btnBrowseCompany = new System.Windows.Forms.Button();
            this.m_checkBoxSearchCompany = new System.Windows.Forms.CheckBox();
            this.m_TPTextBoxCompany = new System.Windows.Forms.TextBox();
            this.m_TPBtnToDate = new FennoRel.CTickerPlantButton();
            this.m_TPTextBoxToDate = new FennoRel.CLorvaDexTextBoxCaps();
            this.m_TPBtnFromDate = new FennoRel.CTickerPlantButton();
            this.m_TPTextBoxFromDate = new FennoRel.CLorvaDexTextBoxCaps();
            this.m_LabelFrom = new System.Windows.Forms.Label();
            this.m_LabelTo = new System.Windows.Forms.Label();
            this.m_btnApply = new System.Windows.Forms.Button();
            this.m_labelAmountGraterthan = new System.Windows.Forms.Label();
            this.m_labelInstrument = new System.Windows.Forms.Label();
            this.m_TPTextBoxAmountLessthan = new FennoRel.CLorvaDexTextBoxNumeric();
            this.m_TPTextBoxAmountGraterthan = new FennoRel.CLorvaDexTextBoxNumeric();
            this.m_labelAmountLessthan = new System.Windows.Forms.Label();
            this.m_labelAction = new System.Windows.Forms.Label();
            this.m_labelOutlook = new System.Windows.Forms.Label();
            this.m_labelRating = new System.Windows.Forms.Label();
            this.m_labelAgencyName = new System.Windows.Forms.Label();
            this.m_TPComboBoxAgency = new FennoRel.CTickerPlantCheckComboBoxMVT();
            this.m_TPComboBoxRating = new FennoRel.CTickerPlantCheckComboBoxMVT();
            this.m_TPComboBoxInstrument = new FennoRel.CTickerPlantCheckComboBoxMVT();
            this.m_TPComboBoxAction = new FennoRel.CTickerPlantCheckComboBoxMVT();
            this.m_TPComboBoxOutlook = new FennoRel.CTickerPlantCheckComboBoxMVT();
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
            this.m_ToolStripMenuItemWindowOption = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemMaximize = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemRestore = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemMinimize = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemClose = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemManageObject = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemCopyObject = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemCutObject = new System.Windows.Forms.ToolStripMenuItem();
            this.m_PanelLabel.SuspendLayout();
            this.m_PanelBody.SuspendLayout();
            this.m_PanelGridView.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridViewExcel)).BeginInit();
            this.m_panelFooter.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.m_PanelHeader.SuspendLayout();
            this.m_groupBoxCriteria.SuspendLayout();
            this.m_ContextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_PanelLabel
            // 
            this.m_PanelLabel.Controls.Add(this.m_TxtBoxLabel);
            this.m_PanelLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_PanelLabel.Location = new System.Drawing.Point(0, 0);
            this.m_PanelLabel.Name = "m_PanelLabel";
            this.m_PanelLabel.Size = new System.Drawing.Size(1282, 23);
            this.m_PanelLabel.TabIndex = 12;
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
            this.m_TxtBoxLabel.Size = new System.Drawing.Size(1282, 27);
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
            this.m_PanelBody.Controls.Add(this.m_panelFooter);
            this.m_PanelBody.Controls.Add(this.m_PanelHeader);
            this.m_PanelBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_PanelBody.Location = new System.Drawing.Point(0, 23);
            this.m_PanelBody.Name = "m_PanelBody";
            this.m_PanelBody.Size = new System.Drawing.Size(1282, 302);
            this.m_PanelBody.TabIndex = 13;
            // 
            // m_PanelGridView
            // 
            this.m_PanelGridView.Controls.Add(this.m_dgvGridView);
            this.m_PanelGridView.Controls.Add(this.m_dgvGridViewExcel);
            this.m_PanelGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_PanelGridView.Location = new System.Drawing.Point(0, 108);
            this.m_PanelGridView.Name = "m_PanelGridView";
            this.m_PanelGridView.Size = new System.Drawing.Size(1282, 154);
            this.m_PanelGridView.TabIndex = 14;
            // 
            // m_dgvGridView
            // 
            this.m_dgvGridView.AllowDrop = true;
            this.m_dgvGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dgvGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dgvGridView.EnableHeadersVisualStyles = false;
            this.m_dgvGridView.Location = new System.Drawing.Point(0, 0);
            this.m_dgvGridView.Name = "m_dgvGridView";
            this.m_dgvGridView.Size = new System.Drawing.Size(1282, 154);
            this.m_dgvGridView.TabIndex = 0;
            this.m_dgvGridView.ColumnDisplayIndexChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.m_dgvGridView_ColumnDisplayIndexChanged);
            this.m_dgvGridView.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_dgvGridView_MouseUp);
            this.m_dgvGridView.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.m_dgvGridView_ColumnWidthChanged);
            // 
            // m_dgvGridViewExcel
            // 
            this.m_dgvGridViewExcel.EnableHeadersVisualStyles = false;
            this.m_dgvGridViewExcel.Location = new System.Drawing.Point(0, 0);
            this.m_dgvGridViewExcel.Name = "m_dgvGridViewExcel";
            this.m_dgvGridViewExcel.Size = new System.Drawing.Size(919, 154);
            this.m_dgvGridViewExcel.TabIndex = 0;
            // 
            // m_panelFooter
            // 
            this.m_panelFooter.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.m_panelFooter.Controls.Add(this.groupBox2);
            this.m_panelFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.m_panelFooter.Location = new System.Drawing.Point(0, 262);
            this.m_panelFooter.Name = "m_panelFooter";
            this.m_panelFooter.Size = new System.Drawing.Size(1282, 40);
            this.m_panelFooter.TabIndex = 13;
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.m_BtnLastPosition);
            this.groupBox2.Controls.Add(this.m_TxtBoxCounter);
            this.groupBox2.Controls.Add(this.m_BtnFirstPosition);
            this.groupBox2.Controls.Add(this.m_BtnPrevious);
            this.groupBox2.Controls.Add(this.m_BtnNext);
            this.groupBox2.Location = new System.Drawing.Point(1057, -3);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(220, 39);
            this.groupBox2.TabIndex = 81;
            this.groupBox2.TabStop = false;
            // 
            // m_BtnLastPosition
            // 
            this.m_BtnLastPosition.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_BtnLastPosition.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_BtnLastPosition.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.m_BtnLastPosition.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_BtnLastPosition.Image = global::SelveLor.Properties.Resources.buttonLast;
            this.m_BtnLastPosition.Location = new System.Drawing.Point(195, 13);
            this.m_BtnLastPosition.Name = "m_BtnLastPosition";
            this.m_BtnLastPosition.Size = new System.Drawing.Size(20, 21);
            this.m_BtnLastPosition.TabIndex = 10;
            this.m_BtnLastPosition.UseVisualStyleBackColor = true;
            this.m_BtnLastPosition.Click += new System.EventHandler(this.m_BtnLastPosition_Click);
            // 
            // m_TxtBoxCounter
            // 
            this.m_TxtBoxCounter.BackColor = System.Drawing.Color.White;
            this.m_TxtBoxCounter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TxtBoxCounter.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.m_TxtBoxCounter.Location = new System.Drawing.Point(46, 13);
            this.m_TxtBoxCounter.Name = "m_TxtBoxCounter";
            this.m_TxtBoxCounter.ReadOnly = true;
            this.m_TxtBoxCounter.Size = new System.Drawing.Size(129, 21);
            this.m_TxtBoxCounter.TabIndex = 6;
            this.m_TxtBoxCounter.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // m_BtnFirstPosition
            // 
            this.m_BtnFirstPosition.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_BtnFirstPosition.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_BtnFirstPosition.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.m_BtnFirstPosition.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_BtnFirstPosition.Image = global::SelveLor.Properties.Resources.buttonFirst;
            this.m_BtnFirstPosition.Location = new System.Drawing.Point(6, 13);
            this.m_BtnFirstPosition.Name = "m_BtnFirstPosition";
            this.m_BtnFirstPosition.Size = new System.Drawing.Size(20, 21);
            this.m_BtnFirstPosition.TabIndex = 7;
            this.m_BtnFirstPosition.UseVisualStyleBackColor = true;
            this.m_BtnFirstPosition.Click += new System.EventHandler(this.m_BtnFirstPosition_Click);
            // 
            // m_BtnPrevious
            // 
            this.m_BtnPrevious.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_BtnPrevious.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_BtnPrevious.FlatAppearance.BorderColor = System.Drawing.Color.Maroon;
            this.m_BtnPrevious.FlatAppearance.BorderSize = 2;
            this.m_BtnPrevious.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.m_BtnPrevious.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_BtnPrevious.Image = global::SelveLor.Properties.Resources.buttonPrevious;
            this.m_BtnPrevious.Location = new System.Drawing.Point(26, 13);
            this.m_BtnPrevious.Name = "m_BtnPrevious";
            this.m_BtnPrevious.Size = new System.Drawing.Size(20, 21);
            this.m_BtnPrevious.TabIndex = 8;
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
            this.m_BtnNext.Image = global::SelveLor.Properties.Resources.buttonNext;
            this.m_BtnNext.Location = new System.Drawing.Point(175, 13);
            this.m_BtnNext.Name = "m_BtnNext";
            this.m_BtnNext.Size = new System.Drawing.Size(20, 21);
            this.m_BtnNext.TabIndex = 9;
            this.m_BtnNext.UseVisualStyleBackColor = true;
            this.m_BtnNext.Click += new System.EventHandler(this.m_BtnNext_Click);
            // 
            // m_PanelHeader
            // 
            this.m_PanelHeader.BackColor = System.Drawing.SystemColors.Control;
            this.m_PanelHeader.Controls.Add(this.m_btnZoomOut);
            this.m_PanelHeader.Controls.Add(this.m_btnZoomIn);
            this.m_PanelHeader.Controls.Add(this.m_groupBoxCriteria);
            this.m_PanelHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_PanelHeader.Location = new System.Drawing.Point(0, 0);
            this.m_PanelHeader.Name = "m_PanelHeader";
            this.m_PanelHeader.Size = new System.Drawing.Size(1282, 108);
            this.m_PanelHeader.TabIndex = 9;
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
            // m_groupBoxCriteria
            // 
            this.m_groupBoxCriteria.Controls.Add(this.m_TPComboBoxSector);
            this.m_groupBoxCriteria.Controls.Add(this.m_labelSector);
            this.m_groupBoxCriteria.Controls.Add(this.m_btnBrowseCompany);
            this.m_groupBoxCriteria.Controls.Add(this.m_checkBoxSearchCompany);
            this.m_groupBoxCriteria.Controls.Add(this.m_TPTextBoxCompany);
            this.m_groupBoxCriteria.Controls.Add(this.m_TPBtnToDate);
            this.m_groupBoxCriteria.Controls.Add(this.m_TPTextBoxToDate);
            this.m_groupBoxCriteria.Controls.Add(this.m_TPBtnFromDate);
            this.m_groupBoxCriteria.Controls.Add(this.m_TPTextBoxFromDate);
            this.m_groupBoxCriteria.Controls.Add(this.m_LabelFrom);
            this.m_groupBoxCriteria.Controls.Add(this.m_LabelTo);
            this.m_groupBoxCriteria.Controls.Add(this.m_btnApply);
            this.m_groupBoxCriteria.Controls.Add(this.m_labelAmountGraterthan);
            this.m_groupBoxCriteria.Controls.Add(this.m_labelInstrument);
            this.m_groupBoxCriteria.Controls.Add(this.m_TPTextBoxAmountLessthan);
            this.m_groupBoxCriteria.Controls.Add(this.m_TPTextBoxAmountGraterthan);
            this.m_groupBoxCriteria.Controls.Add(this.m_labelAmountLessthan);
            this.m_groupBoxCriteria.Controls.Add(this.m_labelAction);
            this.m_groupBoxCriteria.Controls.Add(this.m_labelOutlook);
            this.m_groupBoxCriteria.Controls.Add(this.m_labelRating);
            this.m_groupBoxCriteria.Controls.Add(this.m_labelAgencyName);
            this.m_groupBoxCriteria.Controls.Add(this.m_TPComboBoxAgency);
            this.m_groupBoxCriteria.Controls.Add(this.m_TPComboBoxRating);
            this.m_groupBoxCriteria.Controls.Add(this.m_TPComboBoxInstrument);
            this.m_groupBoxCriteria.Controls.Add(this.m_TPComboBoxAction);
            this.m_groupBoxCriteria.Controls.Add(this.m_TPComboBoxOutlook);
            this.m_groupBoxCriteria.Location = new System.Drawing.Point(68, -1);
            this.m_groupBoxCriteria.Name = "m_groupBoxCriteria";
            this.m_groupBoxCriteria.Size = new System.Drawing.Size(1184, 102);
            this.m_groupBoxCriteria.TabIndex = 79;
            this.m_groupBoxCriteria.TabStop = false;
            // 
            // m_TPComboBoxSector
            // 
            this.m_TPComboBoxSector.CheckOnClick = true;
            this.m_TPComboBoxSector.DisplayMember = "Name";
            this.m_TPComboBoxSector.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.m_TPComboBoxSector.DropDownHeight = 1;
            this.m_TPComboBoxSector.FormattingEnabled = true;
            this.m_TPComboBoxSector.IntegralHeight = false;
            this.m_TPComboBoxSector.Location = new System.Drawing.Point(510, 45);
            this.m_TPComboBoxSector.MaxDropDownItems = 15;
            this.m_TPComboBoxSector.Name = "m_TPComboBoxSector";
            this.m_TPComboBoxSector.ShowSelection = false;
            this.m_TPComboBoxSector.Size = new System.Drawing.Size(237, 22);
            this.m_TPComboBoxSector.TabIndex = 75;
            this.m_TPComboBoxSector.Text = "Select Options";
            this.m_TPComboBoxSector.ValueSeparator = ", ";
            this.m_TPComboBoxSector.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.m_TPComboBoxSector_CheckStateChanged);
            this.m_TPComboBoxSector.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_TPComboBoxSector_KeyDown);
            // 
            // m_labelSector
            // 
            this.m_labelSector.AutoSize = true;
            this.m_labelSector.Location = new System.Drawing.Point(462, 48);
            this.m_labelSector.Name = "m_labelSector";
            this.m_labelSector.Size = new System.Drawing.Size(48, 13);
            this.m_labelSector.TabIndex = 74;
            this.m_labelSector.Text = "Sector  :";
            // 
            // m_btnBrowseCompany
            // 
            this.m_btnBrowseCompany.Enabled = false;
            this.m_btnBrowseCompany.Location = new System.Drawing.Point(123, 74);
            this.m_btnBrowseCompany.Name = "m_btnBrowseCompany";
            this.m_btnBrowseCompany.Size = new System.Drawing.Size(62, 23);
            this.m_btnBrowseCompany.TabIndex = 8;
            this.m_btnBrowseCompany.Text = "Browse";
            this.m_btnBrowseCompany.UseVisualStyleBackColor = true;
            this.m_btnBrowseCompany.Click += new System.EventHandler(this.m_btnBrowseCompany_Click);
            // 
            // m_checkBoxSearchCompany
            // 
            this.m_checkBoxSearchCompany.AutoSize = true;
            this.m_checkBoxSearchCompany.Location = new System.Drawing.Point(14, 77);
            this.m_checkBoxSearchCompany.Name = "m_checkBoxSearchCompany";
            this.m_checkBoxSearchCompany.Size = new System.Drawing.Size(114, 17);
            this.m_checkBoxSearchCompany.TabIndex = 7;
            this.m_checkBoxSearchCompany.Text = "Search Company :";
            this.m_checkBoxSearchCompany.UseVisualStyleBackColor = true;
            this.m_checkBoxSearchCompany.CheckedChanged += new System.EventHandler(this.m_checkBoxSearchCompany_CheckedChanged);
            // 
            // m_TPTextBoxCompany
            // 
            this.m_TPTextBoxCompany.Location = new System.Drawing.Point(186, 75);
            this.m_TPTextBoxCompany.Name = "m_TPTextBoxCompany";
            this.m_TPTextBoxCompany.ReadOnly = true;
            this.m_TPTextBoxCompany.Size = new System.Drawing.Size(270, 21);
            this.m_TPTextBoxCompany.TabIndex = 73;
            this.m_TPTextBoxCompany.TextChanged += new System.EventHandler(this.m_TPTextBoxCompany_TextChanged);
            this.m_TPTextBoxCompany.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_TPTextBoxCompany_KeyDown);
            // 
            // m_TPBtnToDate
            // 
            this.m_TPBtnToDate.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_TPBtnToDate.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_TPBtnToDate.Image = global::SelveLor.Properties.Resources.calbtn;
            this.m_TPBtnToDate.Location = new System.Drawing.Point(742, 77);
            this.m_TPBtnToDate.Name = "m_TPBtnToDate";
            this.m_TPBtnToDate.Size = new System.Drawing.Size(17, 17);
            this.m_TPBtnToDate.TabIndex = 9;
            this.m_TPBtnToDate.UseVisualStyleBackColor = true;
            this.m_TPBtnToDate.Click += new System.EventHandler(this.m_TPBtnToDate_Click);
            // 
            // m_TPTextBoxToDate
            // 
            this.m_TPTextBoxToDate.BackColor = System.Drawing.Color.White;
            this.m_TPTextBoxToDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TPTextBoxToDate.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.m_TPTextBoxToDate.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPTextBoxToDate.Location = new System.Drawing.Point(678, 75);
            this.m_TPTextBoxToDate.Name = "m_TPTextBoxToDate";
            this.m_TPTextBoxToDate.ReadOnly = true;
            this.m_TPTextBoxToDate.Size = new System.Drawing.Size(64, 21);
            this.m_TPTextBoxToDate.TabIndex = 10;
            this.m_TPTextBoxToDate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_TPTextBoxToDate_KeyDown);
            // 
            // m_TPBtnFromDate
            // 
            this.m_TPBtnFromDate.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_TPBtnFromDate.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_TPBtnFromDate.Image = global::SelveLor.Properties.Resources.calbtn;
            this.m_TPBtnFromDate.Location = new System.Drawing.Point(595, 77);
            this.m_TPBtnFromDate.Name = "m_TPBtnFromDate";
            this.m_TPBtnFromDate.Size = new System.Drawing.Size(17, 17);
            this.m_TPBtnFromDate.TabIndex = 7;
            this.m_TPBtnFromDate.UseVisualStyleBackColor = true;
            this.m_TPBtnFromDate.Click += new System.EventHandler(this.m_TPBtnFromDate_Click);
            // 
            // m_TPTextBoxFromDate
            // 
            this.m_TPTextBoxFromDate.BackColor = System.Drawing.Color.White;
            this.m_TPTextBoxFromDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TPTextBoxFromDate.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.m_TPTextBoxFromDate.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPTextBoxFromDate.Location = new System.Drawing.Point(531, 75);
            this.m_TPTextBoxFromDate.Name = "m_TPTextBoxFromDate";
            this.m_TPTextBoxFromDate.ReadOnly = true;
            this.m_TPTextBoxFromDate.Size = new System.Drawing.Size(64, 21);
            this.m_TPTextBoxFromDate.TabIndex = 9;
            this.m_TPTextBoxFromDate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_TPTextBoxFromDate_KeyDown);
            // 
            // m_LabelFrom
            // 
            this.m_LabelFrom.AutoSize = true;
            this.m_LabelFrom.Location = new System.Drawing.Point(466, 78);
            this.m_LabelFrom.Name = "m_LabelFrom";
            this.m_LabelFrom.Size = new System.Drawing.Size(61, 13);
            this.m_LabelFrom.TabIndex = 72;
            this.m_LabelFrom.Text = "From Date:";
            // 
            // m_LabelTo
            // 
            this.m_LabelTo.AutoSize = true;
            this.m_LabelTo.Location = new System.Drawing.Point(625, 78);
            this.m_LabelTo.Name = "m_LabelTo";
            this.m_LabelTo.Size = new System.Drawing.Size(49, 13);
            this.m_LabelTo.TabIndex = 71;
            this.m_LabelTo.Text = "To Date:";
            // 
            // m_btnApply
            // 
            this.m_btnApply.Location = new System.Drawing.Point(773, 74);
            this.m_btnApply.Name = "m_btnApply";
            this.m_btnApply.Size = new System.Drawing.Size(56, 23);
            this.m_btnApply.TabIndex = 11;
            this.m_btnApply.Text = "Apply";
            this.m_btnApply.UseVisualStyleBackColor = true;
            this.m_btnApply.Click += new System.EventHandler(this.m_btnApply_Click);
            // 
            // m_labelAmountGraterthan
            // 
            this.m_labelAmountGraterthan.AutoSize = true;
            this.m_labelAmountGraterthan.Location = new System.Drawing.Point(756, 49);
            this.m_labelAmountGraterthan.Name = "m_labelAmountGraterthan";
            this.m_labelAmountGraterthan.Size = new System.Drawing.Size(102, 13);
            this.m_labelAmountGraterthan.TabIndex = 36;
            this.m_labelAmountGraterthan.Text = "Amount(mln Rs) >=";
            // 
            // m_labelInstrument
            // 
            this.m_labelInstrument.AutoSize = true;
            this.m_labelInstrument.Location = new System.Drawing.Point(10, 48);
            this.m_labelInstrument.Name = "m_labelInstrument";
            this.m_labelInstrument.Size = new System.Drawing.Size(67, 13);
            this.m_labelInstrument.TabIndex = 35;
            this.m_labelInstrument.Text = "Instrument :";
            // 
            // m_TPTextBoxAmountLessthan
            // 
            this.m_TPTextBoxAmountLessthan.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TPTextBoxAmountLessthan.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPTextBoxAmountLessthan.Location = new System.Drawing.Point(1054, 47);
            this.m_TPTextBoxAmountLessthan.MaxLength = 10;
            this.m_TPTextBoxAmountLessthan.Name = "m_TPTextBoxAmountLessthan";
            this.m_TPTextBoxAmountLessthan.Size = new System.Drawing.Size(73, 21);
            this.m_TPTextBoxAmountLessthan.TabIndex = 6;
            this.m_TPTextBoxAmountLessthan.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.m_TPTextBoxAmountLessthan.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_TPTextBoxAmountLessthan_KeyDown);
            // 
            // m_TPTextBoxAmountGraterthan
            // 
            this.m_TPTextBoxAmountGraterthan.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TPTextBoxAmountGraterthan.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPTextBoxAmountGraterthan.Location = new System.Drawing.Point(860, 46);
            this.m_TPTextBoxAmountGraterthan.MaxLength = 10;
            this.m_TPTextBoxAmountGraterthan.Name = "m_TPTextBoxAmountGraterthan";
            this.m_TPTextBoxAmountGraterthan.Size = new System.Drawing.Size(76, 21);
            this.m_TPTextBoxAmountGraterthan.TabIndex = 5;
            this.m_TPTextBoxAmountGraterthan.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.m_TPTextBoxAmountGraterthan.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_TPTextBoxAmountGraterthan_KeyDown);
            // 
            // m_labelAmountLessthan
            // 
            this.m_labelAmountLessthan.AutoSize = true;
            this.m_labelAmountLessthan.Location = new System.Drawing.Point(948, 49);
            this.m_labelAmountLessthan.Name = "m_labelAmountLessthan";
            this.m_labelAmountLessthan.Size = new System.Drawing.Size(102, 13);
            this.m_labelAmountLessthan.TabIndex = 32;
            this.m_labelAmountLessthan.Text = "Amount(mln Rs) <=";
            // 
            // m_labelAction
            // 
            this.m_labelAction.AutoSize = true;
            this.m_labelAction.Location = new System.Drawing.Point(461, 19);
            this.m_labelAction.Name = "m_labelAction";
            this.m_labelAction.Size = new System.Drawing.Size(44, 13);
            this.m_labelAction.TabIndex = 31;
            this.m_labelAction.Text = "Action :";
            // 
            // m_labelOutlook
            // 
            this.m_labelOutlook.AutoSize = true;
            this.m_labelOutlook.Location = new System.Drawing.Point(297, 19);
            this.m_labelOutlook.Name = "m_labelOutlook";
            this.m_labelOutlook.Size = new System.Drawing.Size(51, 13);
            this.m_labelOutlook.TabIndex = 30;
            this.m_labelOutlook.Text = "Outlook :";
            // 
            // m_labelRating
            // 
            this.m_labelRating.AutoSize = true;
            this.m_labelRating.Location = new System.Drawing.Point(154, 19);
            this.m_labelRating.Name = "m_labelRating";
            this.m_labelRating.Size = new System.Drawing.Size(45, 13);
            this.m_labelRating.TabIndex = 29;
            this.m_labelRating.Text = "Rating :";
            // 
            // m_labelAgencyName
            // 
            this.m_labelAgencyName.AutoSize = true;
            this.m_labelAgencyName.Location = new System.Drawing.Point(9, 19);
            this.m_labelAgencyName.Name = "m_labelAgencyName";
            this.m_labelAgencyName.Size = new System.Drawing.Size(50, 13);
            this.m_labelAgencyName.TabIndex = 28;
            this.m_labelAgencyName.Text = "Agency :";
            // 
            // m_TPComboBoxAgency
            // 
            this.m_TPComboBoxAgency.CheckOnClick = true;
            this.m_TPComboBoxAgency.DisplayMember = "Name";
            this.m_TPComboBoxAgency.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.m_TPComboBoxAgency.DropDownHeight = 1;
            this.m_TPComboBoxAgency.FormattingEnabled = true;
            this.m_TPComboBoxAgency.IntegralHeight = false;
            this.m_TPComboBoxAgency.Location = new System.Drawing.Point(59, 15);
            this.m_TPComboBoxAgency.MaxDropDownItems = 11;
            this.m_TPComboBoxAgency.Name = "m_TPComboBoxAgency";
            this.m_TPComboBoxAgency.ShowSelection = false;
            this.m_TPComboBoxAgency.Size = new System.Drawing.Size(92, 22);
            this.m_TPComboBoxAgency.TabIndex = 0;
            this.m_TPComboBoxAgency.Text = "Select Options";
            this.m_TPComboBoxAgency.ValueSeparator = ", ";
            this.m_TPComboBoxAgency.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.m_TPComboBoxAgency_CheckStateChanged);
            this.m_TPComboBoxAgency.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_TPComboBoxAgency_KeyDown);
            // 
            // m_TPComboBoxRating
            // 
            this.m_TPComboBoxRating.CheckOnClick = true;
            this.m_TPComboBoxRating.DisplayMember = "Name";
            this.m_TPComboBoxRating.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.m_TPComboBoxRating.DropDownHeight = 1;
            this.m_TPComboBoxRating.FormattingEnabled = true;
            this.m_TPComboBoxRating.IntegralHeight = false;
            this.m_TPComboBoxRating.Location = new System.Drawing.Point(199, 15);
            this.m_TPComboBoxRating.MaxDropDownItems = 11;
            this.m_TPComboBoxRating.Name = "m_TPComboBoxRating";
            this.m_TPComboBoxRating.ShowSelection = false;
            this.m_TPComboBoxRating.Size = new System.Drawing.Size(92, 22);
            this.m_TPComboBoxRating.TabIndex = 1;
            this.m_TPComboBoxRating.Text = "Select Options";
            this.m_TPComboBoxRating.ValueSeparator = ", ";
            this.m_TPComboBoxRating.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.m_TPComboBoxRating_CheckStateChanged);
            this.m_TPComboBoxRating.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_TPComboBoxRating_KeyDown);
            // 
            // m_TPComboBoxInstrument
            // 
            this.m_TPComboBoxInstrument.CheckOnClick = true;
            this.m_TPComboBoxInstrument.DisplayMember = "Name";
            this.m_TPComboBoxInstrument.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.m_TPComboBoxInstrument.DropDownHeight = 1;
            this.m_TPComboBoxInstrument.FormattingEnabled = true;
            this.m_TPComboBoxInstrument.IntegralHeight = false;
            this.m_TPComboBoxInstrument.Location = new System.Drawing.Point(77, 44);
            this.m_TPComboBoxInstrument.MaxDropDownItems = 20;
            this.m_TPComboBoxInstrument.Name = "m_TPComboBoxInstrument";
            this.m_TPComboBoxInstrument.ShowSelection = false;
            this.m_TPComboBoxInstrument.Size = new System.Drawing.Size(379, 22);
            this.m_TPComboBoxInstrument.TabIndex = 4;
            this.m_TPComboBoxInstrument.Text = "Select Options";
            this.m_TPComboBoxInstrument.ValueSeparator = ", ";
            this.m_TPComboBoxInstrument.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.m_TPComboBoxInstrument_CheckStateChanged);
            this.m_TPComboBoxInstrument.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_TPComboBoxInstrument_KeyDown);
            // 
            // m_TPComboBoxAction
            // 
            this.m_TPComboBoxAction.CheckOnClick = true;
            this.m_TPComboBoxAction.DisplayMember = "Name";
            this.m_TPComboBoxAction.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.m_TPComboBoxAction.DropDownHeight = 1;
            this.m_TPComboBoxAction.FormattingEnabled = true;
            this.m_TPComboBoxAction.IntegralHeight = false;
            this.m_TPComboBoxAction.Location = new System.Drawing.Point(505, 16);
            this.m_TPComboBoxAction.MaxDropDownItems = 15;
            this.m_TPComboBoxAction.Name = "m_TPComboBoxAction";
            this.m_TPComboBoxAction.ShowSelection = false;
            this.m_TPComboBoxAction.Size = new System.Drawing.Size(324, 22);
            this.m_TPComboBoxAction.TabIndex = 3;
            this.m_TPComboBoxAction.Text = "Select Options";
            this.m_TPComboBoxAction.ValueSeparator = ", ";
            this.m_TPComboBoxAction.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.m_TPComboBoxAction_CheckStateChanged);
            this.m_TPComboBoxAction.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_TPComboBoxAction_KeyDown);
            // 
            // m_TPComboBoxOutlook
            // 
            this.m_TPComboBoxOutlook.CheckOnClick = true;
            this.m_TPComboBoxOutlook.DisplayMember = "Name";
            this.m_TPComboBoxOutlook.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.m_TPComboBoxOutlook.DropDownHeight = 1;
            this.m_TPComboBoxOutlook.FormattingEnabled = true;
            this.m_TPComboBoxOutlook.IntegralHeight = false;
            this.m_TPComboBoxOutlook.Location = new System.Drawing.Point(348, 15);
            this.m_TPComboBoxOutlook.MaxDropDownItems = 11;
            this.m_TPComboBoxOutlook.Name = "m_TPComboBoxOutlook";
            this.m_TPComboBoxOutlook.ShowSelection = false;
            this.m_TPComboBoxOutlook.Size = new System.Drawing.Size(108, 22);
            this.m_TPComboBoxOutlook.TabIndex = 2;
            this.m_TPComboBoxOutlook.Text = "Select Options";
            this.m_TPComboBoxOutlook.ValueSeparator = ", ";
            this.m_TPComboBoxOutlook.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.m_TPComboBoxOutlook_CheckStateChanged);
            this.m_TPComboBoxOutlook.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_TPComboBoxOutlook_KeyDown);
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
            this.m_ToolStripMenuItemWindowOption,
            this.m_ToolStripMenuItemManageObject});
            this.m_ContextMenuStrip.Name = "m_ContextMenuStrip";
            this.m_ContextMenuStrip.Size = new System.Drawing.Size(182, 224);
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
            this.m_ToolStripMenuItemExportExcel.Size = new System.Drawing.Size(181, 22);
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
            // CFrmCreditRating
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1282, 325);
            this.Controls.Add(this.m_PanelBody);
            this.Controls.Add(this.m_PanelLabel);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "CFrmCreditRating";
            this.Text = "Credit Rating";
            this.Load += new System.EventHandler(this.CFrmCreditRating_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CFrmCreditRating_KeyDown);
            this.m_PanelLabel.ResumeLayout(false);
            this.m_PanelLabel.PerformLayout();
            this.m_PanelBody.ResumeLayout(false);
            this.m_PanelGridView.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridViewExcel)).EndInit();
            this.m_panelFooter.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.m_PanelHeader.ResumeLayout(false);
            this.m_groupBoxCriteria.ResumeLayout(false);
            this.m_groupBoxCriteria.PerformLayout();
            this.m_ContextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel m_PanelLabel;
        private System.Windows.Forms.TextBox m_TxtBoxLabel;
        private System.Windows.Forms.Panel m_PanelBody;
        private System.Windows.Forms.Panel m_PanelHeader;
        private System.Windows.Forms.Button m_btnZoomOut;
        private System.Windows.Forms.Button m_btnZoomIn;
        private System.Windows.Forms.ContextMenuStrip m_ContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemPrintPreview;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemPrint;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemVisualSettings;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemExportExcel;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemSelectField;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemSaveColumnProfile;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBars;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBarNone;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBarHorizontal;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBarVertical;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBarBoth;
        private FennoRel.CTickerPlantCheckComboBoxMVT m_TPComboBoxAgency;
        private FennoRel.CTickerPlantCheckComboBoxMVT m_TPComboBoxRating;
        private FennoRel.CTickerPlantCheckComboBoxMVT m_TPComboBoxInstrument;
        private FennoRel.CTickerPlantCheckComboBoxMVT m_TPComboBoxAction;
        private FennoRel.CTickerPlantCheckComboBoxMVT m_TPComboBoxOutlook;
        private System.Windows.Forms.Label m_labelAgencyName;
        private System.Windows.Forms.Label m_labelOutlook;
        private System.Windows.Forms.Label m_labelRating;
        private System.Windows.Forms.Label m_labelAction;
        private System.Windows.Forms.Label m_labelAmountLessthan;
        private FennoRel.CLorvaDexTextBoxNumeric m_TPTextBoxAmountGraterthan;
        private FennoRel.CLorvaDexTextBoxNumeric m_TPTextBoxAmountLessthan;
        private System.Windows.Forms.Label m_labelInstrument;
        private System.Windows.Forms.Label m_labelAmountGraterthan;
        private FennoRel.CTickerPlantButton m_TPBtnToDate;
        private FennoRel.CLorvaDexTextBoxCaps m_TPTextBoxToDate;
        private FennoRel.CTickerPlantButton m_TPBtnFromDate;
        private FennoRel.CLorvaDexTextBoxCaps m_TPTextBoxFromDate;
        private System.Windows.Forms.Label m_LabelFrom;
        private System.Windows.Forms.Label m_LabelTo;
        private System.Windows.Forms.Button m_btnApply;
        private System.Windows.Forms.TextBox m_TPTextBoxCompany;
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
        private System.Windows.Forms.Button m_btnBrowseCompany;
        private System.Windows.Forms.CheckBox m_checkBoxSearchCompany;
        private System.Windows.Forms.GroupBox m_groupBoxCriteria;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemManageObject;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemCopyObject;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemCutObject;
        private System.Windows.Forms.Panel m_PanelGridView;
        private System.Windows.Forms.DataGridView m_dgvGridView;
        private System.Windows.Forms.DataGridView m_dgvGridViewExcel;
        private System.Windows.Forms.Panel m_panelFooter;
        private System.Windows.Forms.GroupBox groupBox2;
        private FennoRel.CTickerPlantButton m_BtnLastPosition;
        private System.Windows.Forms.TextBox m_TxtBoxCounter;
        private FennoRel.CTickerPlantButton m_BtnFirstPosition;
        private FennoRel.CTickerPlantButton m_BtnPrevious;
        private FennoRel.CTickerPlantButton m_BtnNext;
        private FennoRel.CTickerPlantCheckComboBoxMVT m_TPComboBoxSector;
        private System.Windows.Forms.Label m_labelSector;
    }
}
