namespace MeldaNor
{
    partial class CFrmEventCalendar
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CFrmEventCalendar));
            this.m_LabelCountry = new System.Windows.Forms.Label();
            this.m_TPCountryComboBox = new FennoRel.CTickerPlantCheckComboBoxMVT();
            this.m_TPCurrencyComboBox = new FennoRel.CTickerPlantComboBox();
            this.m_LabelCurrency = new System.Windows.Forms.Label();
            this.m_LabelCategory = new System.Windows.Forms.Label();
            this.m_TPCategoryComboBox = new FennoRel.CTickerPlantComboBox();
            this.m_dgvGridView = new FennoRel.TickerPlantPagingDataGridView();
            this.m_LabelSubCategory = new System.Windows.Forms.Label();
            this.m_TPSubCategoryComboBox = new FennoRel.CTickerPlantComboBox();
            this.m_PanelHeader = new System.Windows.Forms.Panel();
            this.m_labelTimeZone = new System.Windows.Forms.Label();
            this.m_TPComboBoxTimeZone = new FennoRel.CTickerPlantComboBox();
            this.m_TPBtnToDate = new FennoRel.CTickerPlantButton();
            this.m_TPTextBoxToDate = new FennoRel.CLorvaDexTextBoxCaps();
            this.m_TPBtnFromDate = new FennoRel.CTickerPlantButton();
            this.m_TPTextBoxFromDate = new FennoRel.CLorvaDexTextBoxCaps();
            this.m_LabelFrom = new System.Windows.Forms.Label();
            this.m_LabelTo = new System.Windows.Forms.Label();
            this.m_BtnApply = new System.Windows.Forms.Button();
            this.m_LabelPeriod = new System.Windows.Forms.Label();
            this.m_TPPeriodComboBox = new FennoRel.CTickerPlantComboBox();
            this.m_btnZoomOut = new System.Windows.Forms.Button();
            this.m_btnZoomIn = new System.Windows.Forms.Button();
            this.m_PanelDataGrid = new System.Windows.Forms.Panel();
            this.m_TPTypeComboBox = new FennoRel.CTickerPlantComboBox();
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
            this.m_objPanelFooter = new System.Windows.Forms.Panel();
            this.cLorvaDexLabel1 = new FennoRel.CTickerPlantLabel();
            this.m_RichTextBoxFootNotes = new System.Windows.Forms.RichTextBox();
            this.m_PanelLabel = new System.Windows.Forms.Panel();
            this.m_TxtBoxLabel = new System.Windows.Forms.TextBox();
            this.m_PanelBody = new System.Windows.Forms.Panel();
            this.m_PanelHeader.SuspendLayout();
            this.m_PanelDataGrid.SuspendLayout();
            this.m_ContextMenuStrip.SuspendLayout();
            this.m_objPanelFooter.SuspendLayout();
            this.m_PanelLabel.SuspendLayout();
            this.m_PanelBody.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_LabelCountry
            // 
            this.m_LabelCountry.AutoSize = true;
            this.m_LabelCountry.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelCountry.Location = new System.Drawing.Point(66, 7);
            this.m_LabelCountry.Margin = new System.Windows.Forms.Padding(30);
            this.m_LabelCountry.Name = "m_LabelCountry";
            this.m_LabelCountry.Size = new System.Drawing.Size(46, 13);
            this.m_LabelCountry.TabIndex = 1;
            this.m_LabelCountry.Text = "Country";
            // 
            // m_TPCountryComboBox
            // 
            this.m_TPCountryComboBox.CheckOnClick = true;
            this.m_TPCountryComboBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.m_TPCountryComboBox.DropDownHeight = 1;
            this.m_TPCountryComboBox.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPCountryComboBox.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_TPCountryComboBox.FormattingEnabled = true;
            this.m_TPCountryComboBox.IntegralHeight = false;
            this.m_TPCountryComboBox.Location = new System.Drawing.Point(112, 4);
            this.m_TPCountryComboBox.Name = "m_TPCountryComboBox";
            this.m_TPCountryComboBox.ShowSelection = false;
            this.m_TPCountryComboBox.Size = new System.Drawing.Size(100, 22);
            this.m_TPCountryComboBox.TabIndex = 1;
            this.m_TPCountryComboBox.ValueSeparator = ", ";
            this.m_TPCountryComboBox.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.m_TPCountryComboBox_ItemCheck);
            this.m_TPCountryComboBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_TPCountryComboBox_KeyDown);
            // 
            // m_TPCurrencyComboBox
            // 
            this.m_TPCurrencyComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_TPCurrencyComboBox.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPCurrencyComboBox.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_TPCurrencyComboBox.FormattingEnabled = true;
            this.m_TPCurrencyComboBox.Location = new System.Drawing.Point(879, 6);
            this.m_TPCurrencyComboBox.Name = "m_TPCurrencyComboBox";
            this.m_TPCurrencyComboBox.Size = new System.Drawing.Size(41, 21);
            this.m_TPCurrencyComboBox.TabIndex = 2;
            this.m_TPCurrencyComboBox.Visible = false;
            // 
            // m_LabelCurrency
            // 
            this.m_LabelCurrency.AutoSize = true;
            this.m_LabelCurrency.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelCurrency.Location = new System.Drawing.Point(834, 8);
            this.m_LabelCurrency.Name = "m_LabelCurrency";
            this.m_LabelCurrency.Size = new System.Drawing.Size(51, 13);
            this.m_LabelCurrency.TabIndex = 4;
            this.m_LabelCurrency.Text = "Currency";
            this.m_LabelCurrency.Visible = false;
            // 
            // m_LabelCategory
            // 
            this.m_LabelCategory.AutoSize = true;
            this.m_LabelCategory.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelCategory.Location = new System.Drawing.Point(911, 8);
            this.m_LabelCategory.Name = "m_LabelCategory";
            this.m_LabelCategory.Size = new System.Drawing.Size(52, 13);
            this.m_LabelCategory.TabIndex = 6;
            this.m_LabelCategory.Text = "Category";
            this.m_LabelCategory.Visible = false;
            // 
            // m_TPCategoryComboBox
            // 
            this.m_TPCategoryComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_TPCategoryComboBox.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPCategoryComboBox.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_TPCategoryComboBox.FormattingEnabled = true;
            this.m_TPCategoryComboBox.Location = new System.Drawing.Point(962, 4);
            this.m_TPCategoryComboBox.Name = "m_TPCategoryComboBox";
            this.m_TPCategoryComboBox.Size = new System.Drawing.Size(45, 21);
            this.m_TPCategoryComboBox.TabIndex = 3;
            this.m_TPCategoryComboBox.Visible = false;
            this.m_TPCategoryComboBox.SelectedIndexChanged += new System.EventHandler(this.m_TPCategoryComboBox_SelectedIndexChanged);
            // 
            // m_dgvGridView
            // 
            this.m_dgvGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dgvGridView.Location = new System.Drawing.Point(0, 0);
            this.m_dgvGridView.Name = "m_dgvGridView";
            this.m_dgvGridView.Size = new System.Drawing.Size(1123, 136);
            this.m_dgvGridView.TabIndex = 7;
            this.m_dgvGridView.TPDataSource = null;
            this.m_dgvGridView.TPNoOfRecords = ((short)(0));
            this.m_dgvGridView.TPSetZeroToBlank = true;
            // 
            // m_LabelSubCategory
            // 
            this.m_LabelSubCategory.AutoSize = true;
            this.m_LabelSubCategory.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelSubCategory.Location = new System.Drawing.Point(1009, 9);
            this.m_LabelSubCategory.Name = "m_LabelSubCategory";
            this.m_LabelSubCategory.Size = new System.Drawing.Size(74, 13);
            this.m_LabelSubCategory.TabIndex = 11;
            this.m_LabelSubCategory.Text = "Sub-Category";
            this.m_LabelSubCategory.Visible = false;
            // 
            // m_TPSubCategoryComboBox
            // 
            this.m_TPSubCategoryComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_TPSubCategoryComboBox.DropDownWidth = 180;
            this.m_TPSubCategoryComboBox.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPSubCategoryComboBox.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_TPSubCategoryComboBox.FormattingEnabled = true;
            this.m_TPSubCategoryComboBox.Location = new System.Drawing.Point(1088, 5);
            this.m_TPSubCategoryComboBox.Name = "m_TPSubCategoryComboBox";
            this.m_TPSubCategoryComboBox.Size = new System.Drawing.Size(31, 21);
            this.m_TPSubCategoryComboBox.TabIndex = 4;
            this.m_TPSubCategoryComboBox.Visible = false;
            // 
            // m_PanelHeader
            // 
            this.m_PanelHeader.Controls.Add(this.m_labelTimeZone);
            this.m_PanelHeader.Controls.Add(this.m_TPComboBoxTimeZone);
            this.m_PanelHeader.Controls.Add(this.m_TPBtnToDate);
            this.m_PanelHeader.Controls.Add(this.m_TPTextBoxToDate);
            this.m_PanelHeader.Controls.Add(this.m_TPBtnFromDate);
            this.m_PanelHeader.Controls.Add(this.m_TPTextBoxFromDate);
            this.m_PanelHeader.Controls.Add(this.m_LabelFrom);
            this.m_PanelHeader.Controls.Add(this.m_LabelTo);
            this.m_PanelHeader.Controls.Add(this.m_BtnApply);
            this.m_PanelHeader.Controls.Add(this.m_LabelPeriod);
            this.m_PanelHeader.Controls.Add(this.m_TPPeriodComboBox);
            this.m_PanelHeader.Controls.Add(this.m_btnZoomOut);
            this.m_PanelHeader.Controls.Add(this.m_btnZoomIn);
            this.m_PanelHeader.Controls.Add(this.m_LabelCountry);
            this.m_PanelHeader.Controls.Add(this.m_TPCountryComboBox);
            this.m_PanelHeader.Controls.Add(this.m_TPCurrencyComboBox);
            this.m_PanelHeader.Controls.Add(this.m_LabelCurrency);
            this.m_PanelHeader.Controls.Add(this.m_LabelSubCategory);
            this.m_PanelHeader.Controls.Add(this.m_TPCategoryComboBox);
            this.m_PanelHeader.Controls.Add(this.m_TPSubCategoryComboBox);
            this.m_PanelHeader.Controls.Add(this.m_LabelCategory);
            this.m_PanelHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_PanelHeader.Location = new System.Drawing.Point(0, 0);
            this.m_PanelHeader.Name = "m_PanelHeader";
            this.m_PanelHeader.Size = new System.Drawing.Size(1123, 29);
            this.m_PanelHeader.TabIndex = 15;
            this.m_PanelHeader.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_PanelHeader_MouseUp);
            // 
            // m_labelTimeZone
            // 
            this.m_labelTimeZone.AutoSize = true;
            this.m_labelTimeZone.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_labelTimeZone.Location = new System.Drawing.Point(360, 8);
            this.m_labelTimeZone.Name = "m_labelTimeZone";
            this.m_labelTimeZone.Size = new System.Drawing.Size(29, 13);
            this.m_labelTimeZone.TabIndex = 80;
            this.m_labelTimeZone.Text = "Time";
            // 
            // m_TPComboBoxTimeZone
            // 
            this.m_TPComboBoxTimeZone.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_TPComboBoxTimeZone.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPComboBoxTimeZone.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_TPComboBoxTimeZone.FormattingEnabled = true;
            this.m_TPComboBoxTimeZone.Location = new System.Drawing.Point(393, 4);
            this.m_TPComboBoxTimeZone.Name = "m_TPComboBoxTimeZone";
            this.m_TPComboBoxTimeZone.Size = new System.Drawing.Size(49, 21);
            this.m_TPComboBoxTimeZone.TabIndex = 79;
            // 
            // m_TPBtnToDate
            // 
            this.m_TPBtnToDate.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_TPBtnToDate.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_TPBtnToDate.Image = global::MeldaNor.Properties.Resources.calbtn;
            this.m_TPBtnToDate.Location = new System.Drawing.Point(711, 7);
            this.m_TPBtnToDate.Name = "m_TPBtnToDate";
            this.m_TPBtnToDate.Size = new System.Drawing.Size(17, 17);
            this.m_TPBtnToDate.TabIndex = 75;
            this.m_TPBtnToDate.UseVisualStyleBackColor = true;
            this.m_TPBtnToDate.Click += new System.EventHandler(this.m_TPBtnToDate_Click);
            // 
            // m_TPTextBoxToDate
            // 
            this.m_TPTextBoxToDate.BackColor = System.Drawing.Color.White;
            this.m_TPTextBoxToDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TPTextBoxToDate.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.m_TPTextBoxToDate.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPTextBoxToDate.Location = new System.Drawing.Point(647, 5);
            this.m_TPTextBoxToDate.Name = "m_TPTextBoxToDate";
            this.m_TPTextBoxToDate.ReadOnly = true;
            this.m_TPTextBoxToDate.Size = new System.Drawing.Size(64, 21);
            this.m_TPTextBoxToDate.TabIndex = 76;
            // 
            // m_TPBtnFromDate
            // 
            this.m_TPBtnFromDate.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_TPBtnFromDate.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_TPBtnFromDate.Image = global::MeldaNor.Properties.Resources.calbtn;
            this.m_TPBtnFromDate.Location = new System.Drawing.Point(573, 7);
            this.m_TPBtnFromDate.Name = "m_TPBtnFromDate";
            this.m_TPBtnFromDate.Size = new System.Drawing.Size(17, 17);
            this.m_TPBtnFromDate.TabIndex = 73;
            this.m_TPBtnFromDate.UseVisualStyleBackColor = true;
            this.m_TPBtnFromDate.Click += new System.EventHandler(this.m_TPBtnFromDate_Click);
            // 
            // m_TPTextBoxFromDate
            // 
            this.m_TPTextBoxFromDate.BackColor = System.Drawing.Color.White;
            this.m_TPTextBoxFromDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TPTextBoxFromDate.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.m_TPTextBoxFromDate.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPTextBoxFromDate.Location = new System.Drawing.Point(509, 5);
            this.m_TPTextBoxFromDate.Name = "m_TPTextBoxFromDate";
            this.m_TPTextBoxFromDate.ReadOnly = true;
            this.m_TPTextBoxFromDate.Size = new System.Drawing.Size(64, 21);
            this.m_TPTextBoxFromDate.TabIndex = 74;
            // 
            // m_LabelFrom
            // 
            this.m_LabelFrom.AutoSize = true;
            this.m_LabelFrom.Location = new System.Drawing.Point(444, 8);
            this.m_LabelFrom.Name = "m_LabelFrom";
            this.m_LabelFrom.Size = new System.Drawing.Size(61, 13);
            this.m_LabelFrom.TabIndex = 78;
            this.m_LabelFrom.Text = "From Date:";
            // 
            // m_LabelTo
            // 
            this.m_LabelTo.AutoSize = true;
            this.m_LabelTo.Location = new System.Drawing.Point(594, 8);
            this.m_LabelTo.Name = "m_LabelTo";
            this.m_LabelTo.Size = new System.Drawing.Size(49, 13);
            this.m_LabelTo.TabIndex = 77;
            this.m_LabelTo.Text = "To Date:";
            // 
            // m_BtnApply
            // 
            this.m_BtnApply.AutoSize = true;
            this.m_BtnApply.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_BtnApply.Location = new System.Drawing.Point(732, 4);
            this.m_BtnApply.Name = "m_BtnApply";
            this.m_BtnApply.Size = new System.Drawing.Size(48, 23);
            this.m_BtnApply.TabIndex = 16;
            this.m_BtnApply.Text = "Apply";
            this.m_BtnApply.UseVisualStyleBackColor = true;
            this.m_BtnApply.Click += new System.EventHandler(this.m_BtnApply_Click);
            // 
            // m_LabelPeriod
            // 
            this.m_LabelPeriod.AutoSize = true;
            this.m_LabelPeriod.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelPeriod.Location = new System.Drawing.Point(215, 8);
            this.m_LabelPeriod.Name = "m_LabelPeriod";
            this.m_LabelPeriod.Size = new System.Drawing.Size(58, 13);
            this.m_LabelPeriod.TabIndex = 15;
            this.m_LabelPeriod.Text = "Frequency";
            // 
            // m_TPPeriodComboBox
            // 
            this.m_TPPeriodComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_TPPeriodComboBox.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPPeriodComboBox.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_TPPeriodComboBox.FormattingEnabled = true;
            this.m_TPPeriodComboBox.Location = new System.Drawing.Point(274, 4);
            this.m_TPPeriodComboBox.Name = "m_TPPeriodComboBox";
            this.m_TPPeriodComboBox.Size = new System.Drawing.Size(80, 21);
            this.m_TPPeriodComboBox.TabIndex = 14;
            this.m_TPPeriodComboBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_TPPeriodComboBox_KeyDown);
            // 
            // m_btnZoomOut
            // 
            this.m_btnZoomOut.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_btnZoomOut.Location = new System.Drawing.Point(33, 5);
            this.m_btnZoomOut.Name = "m_btnZoomOut";
            this.m_btnZoomOut.Size = new System.Drawing.Size(30, 23);
            this.m_btnZoomOut.TabIndex = 13;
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
            this.m_btnZoomIn.TabIndex = 12;
            this.m_btnZoomIn.Text = "A+";
            this.m_btnZoomIn.UseVisualStyleBackColor = true;
            this.m_btnZoomIn.Click += new System.EventHandler(this.m_btnZoomIn_Click);
            // 
            // m_PanelDataGrid
            // 
            this.m_PanelDataGrid.Controls.Add(this.m_TPTypeComboBox);
            this.m_PanelDataGrid.Controls.Add(this.m_dgvGridView);
            this.m_PanelDataGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_PanelDataGrid.Location = new System.Drawing.Point(0, 29);
            this.m_PanelDataGrid.Name = "m_PanelDataGrid";
            this.m_PanelDataGrid.Size = new System.Drawing.Size(1123, 136);
            this.m_PanelDataGrid.TabIndex = 16;
            // 
            // m_TPTypeComboBox
            // 
            this.m_TPTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_TPTypeComboBox.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPTypeComboBox.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_TPTypeComboBox.FormattingEnabled = true;
            this.m_TPTypeComboBox.Location = new System.Drawing.Point(790, 2);
            this.m_TPTypeComboBox.Name = "m_TPTypeComboBox";
            this.m_TPTypeComboBox.Size = new System.Drawing.Size(100, 21);
            this.m_TPTypeComboBox.TabIndex = 17;
            this.m_TPTypeComboBox.Visible = false;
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
            this.m_ToolStripMenuItemPint.Click += new System.EventHandler(this.m_ToolStripMenuItemPint_Click);
            // 
            // m_ToolStripMenuItemPrintPreview
            // 
            this.m_ToolStripMenuItemPrintPreview.Name = "m_ToolStripMenuItemPrintPreview";
            this.m_ToolStripMenuItemPrintPreview.Size = new System.Drawing.Size(158, 22);
            this.m_ToolStripMenuItemPrintPreview.Text = "Print Preview";
            this.m_ToolStripMenuItemPrintPreview.Click += new System.EventHandler(this.m_ToolStripMenuItemPrintPreview_Click);
            // 
            // m_ToolStripMenuItemSelectField
            // 
            this.m_ToolStripMenuItemSelectField.Name = "m_ToolStripMenuItemSelectField";
            this.m_ToolStripMenuItemSelectField.Size = new System.Drawing.Size(158, 22);
            this.m_ToolStripMenuItemSelectField.Text = "Select Fields";
            this.m_ToolStripMenuItemSelectField.Click += new System.EventHandler(this.m_MenuItemSelectFields_Click);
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
            this.m_ToolStripMenuItemScrollBars.Click += new System.EventHandler(this.m_ToolStripMenuItemScrollBars_Click);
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
            this.m_ToolStripMenuItemVisualSettings.Size = new System.Drawing.Size(158, 22);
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
            this.m_ToolStripMenuItemShowHide.Size = new System.Drawing.Size(158, 22);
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
            this.m_ToolStripMenuItemExportExcel.Size = new System.Drawing.Size(158, 22);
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
            this.m_ToolStripMenuItemWindowOption.Size = new System.Drawing.Size(158, 22);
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
            // m_objPanelFooter
            // 
            this.m_objPanelFooter.Controls.Add(this.cLorvaDexLabel1);
            this.m_objPanelFooter.Controls.Add(this.m_RichTextBoxFootNotes);
            this.m_objPanelFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.m_objPanelFooter.Location = new System.Drawing.Point(0, 192);
            this.m_objPanelFooter.Name = "m_objPanelFooter";
            this.m_objPanelFooter.Size = new System.Drawing.Size(1123, 50);
            this.m_objPanelFooter.TabIndex = 11;
            this.m_objPanelFooter.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_objPanelFooter_MouseUp);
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
            this.m_RichTextBoxFootNotes.Size = new System.Drawing.Size(1123, 50);
            this.m_RichTextBoxFootNotes.TabIndex = 12;
            this.m_RichTextBoxFootNotes.Text = "";
            // 
            // m_PanelLabel
            // 
            this.m_PanelLabel.Controls.Add(this.m_TxtBoxLabel);
            this.m_PanelLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_PanelLabel.Location = new System.Drawing.Point(0, 0);
            this.m_PanelLabel.Name = "m_PanelLabel";
            this.m_PanelLabel.Size = new System.Drawing.Size(1123, 27);
            this.m_PanelLabel.TabIndex = 17;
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
            this.m_TxtBoxLabel.Size = new System.Drawing.Size(1123, 27);
            this.m_TxtBoxLabel.TabIndex = 0;
            this.m_TxtBoxLabel.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.m_TxtBoxLabel.TextChanged += new System.EventHandler(this.m_TxtBoxLabel_TextChanged);
            this.m_TxtBoxLabel.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_TxtBoxLabel_KeyDown);
            this.m_TxtBoxLabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_TxtBoxLabel_MouseDown);
            this.m_TxtBoxLabel.LostFocus += new System.EventHandler(this.m_TxtBoxLabel_LostFocus);
            // 
            // m_PanelBody
            // 
            this.m_PanelBody.Controls.Add(this.m_PanelDataGrid);
            this.m_PanelBody.Controls.Add(this.m_PanelHeader);
            this.m_PanelBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_PanelBody.Location = new System.Drawing.Point(0, 27);
            this.m_PanelBody.Name = "m_PanelBody";
            this.m_PanelBody.Size = new System.Drawing.Size(1123, 165);
            this.m_PanelBody.TabIndex = 18;
            // 
            // CFrmEventCalendar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1123, 242);
            this.Controls.Add(this.m_PanelBody);
            this.Controls.Add(this.m_PanelLabel);
            this.Controls.Add(this.m_objPanelFooter);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "CFrmEventCalendar";
            this.Text = "Event Calendar";
            this.Load += new System.EventHandler(this.CFrmEventCalendar_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.CFrmEventCalendar_FormClosed);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CFrmEventCalendar_KeyDown);
            this.m_PanelHeader.ResumeLayout(false);
            this.m_PanelHeader.PerformLayout();
            this.m_PanelDataGrid.ResumeLayout(false);
            this.m_ContextMenuStrip.ResumeLayout(false);
            this.m_objPanelFooter.ResumeLayout(false);
            this.m_objPanelFooter.PerformLayout();
            this.m_PanelLabel.ResumeLayout(false);
            this.m_PanelLabel.PerformLayout();
            this.m_PanelBody.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion


        private System.Windows.Forms.Panel m_objPanelFooter;
        private System.Windows.Forms.Label m_LabelCountry;
        private FennoRel.CTickerPlantCheckComboBoxMVT m_TPCountryComboBox;
        private FennoRel.CTickerPlantComboBox m_TPCurrencyComboBox;
        private System.Windows.Forms.Label m_LabelCurrency;
        private System.Windows.Forms.Label m_LabelCategory;
        private FennoRel.CTickerPlantComboBox m_TPCategoryComboBox;
        private FennoRel.TickerPlantPagingDataGridView m_dgvGridView;
        private System.Windows.Forms.Label m_LabelSubCategory;
        private FennoRel.CTickerPlantComboBox m_TPSubCategoryComboBox;
        private System.Windows.Forms.Panel m_PanelHeader;
        private System.Windows.Forms.Panel m_PanelDataGrid;
        private System.Windows.Forms.ContextMenuStrip m_ContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemPrintPreview;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemPint;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemVisualSettings;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemExportExcel;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemSelectField;
        private System.Windows.Forms.Button m_btnZoomOut;
        private System.Windows.Forms.Button m_btnZoomIn;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBars;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBarNone;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBarHorizontal;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBarVertical;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBarBoth;
        private System.Windows.Forms.Panel m_PanelLabel;
        private System.Windows.Forms.TextBox m_TxtBoxLabel;
        private System.Windows.Forms.Panel m_PanelBody;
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
        private System.Windows.Forms.Label m_LabelPeriod;
        private FennoRel.CTickerPlantComboBox m_TPPeriodComboBox;
        private System.Windows.Forms.Button m_BtnApply;
        private FennoRel.CTickerPlantComboBox m_TPTypeComboBox;
        private System.Windows.Forms.RichTextBox m_RichTextBoxFootNotes;
        private FennoRel.CTickerPlantLabel cLorvaDexLabel1;
        private FennoRel.CTickerPlantButton m_TPBtnToDate;
        private FennoRel.CLorvaDexTextBoxCaps m_TPTextBoxToDate;
        private FennoRel.CTickerPlantButton m_TPBtnFromDate;
        private FennoRel.CLorvaDexTextBoxCaps m_TPTextBoxFromDate;
        private System.Windows.Forms.Label m_LabelFrom;
        private System.Windows.Forms.Label m_LabelTo;
        private System.Windows.Forms.Label m_labelTimeZone;
        private FennoRel.CTickerPlantComboBox m_TPComboBoxTimeZone;


    }
}
