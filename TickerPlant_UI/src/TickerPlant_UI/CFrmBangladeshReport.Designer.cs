namespace TickerPlant_UI
{
    // The window's designer piece: no file of the first commit holds InitializeComponent for it. It creates the
    // controls the other pieces declare, lays them out (the header row with the report list, each report's
    // filter panel at the same place beside it, the footer below the grid or browser) and wires the handlers
    // the pieces hold. Sizes and places: the header of the sibling report windows (zoom buttons at 4 and 33,
    // the list at 72); the filter panels at (258, 4) and the Apply button at (537, 5), as the pieces move them.
    partial class CFrmBangladeshReport
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.m_PanelLabel = new System.Windows.Forms.Panel();
            this.m_TxtBoxLabel = new System.Windows.Forms.TextBox();
            this.m_PanelHeader = new System.Windows.Forms.Panel();
            this.m_btnZoomIn = new System.Windows.Forms.Button();
            this.m_btnZoomOut = new System.Windows.Forms.Button();
            this.m_TPComboBoxBangladeshReport = new FennoRel.CTickerPlantComboBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.m_TPComboboxBDSEMonth = new FennoRel.CTickerPlantComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.m_ComboboxBDSEYear = new FennoRel.CTickerPlantComboBox();
            this.m_PanelDateRange = new System.Windows.Forms.Panel();
            this.m_LblFromDate = new System.Windows.Forms.Label();
            this.m_TextboxFromDate = new FennoRel.CLorvaDexTextBoxAlphaNum();
            this.m_BtnFromDate = new FennoRel.CTickerPlantButton();
            this.m_LblToDate = new System.Windows.Forms.Label();
            this.m_TextboxToDate = new FennoRel.CLorvaDexTextBoxAlphaNum();
            this.m_BtnToDate = new FennoRel.CTickerPlantButton();
            this.m_TPPanelReport = new System.Windows.Forms.Panel();
            this.cLorvaDexLabel1 = new FennoRel.CTickerPlantLabel();
            this.m_TPComboBoxReport = new FennoRel.CTickerPlantComboBox();
            this.m_pnlFXReserves = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.m_cmbFXReseves = new FennoRel.CTickerPlantComboBox();
            this.m_pnlIIP = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.m_cmbIIPQuarter = new FennoRel.CTickerPlantComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.m_cmbIIPYear = new FennoRel.CTickerPlantComboBox();
            this.m_pnlHousing = new System.Windows.Forms.Panel();
            this.label6 = new System.Windows.Forms.Label();
            this.m_cmbSector = new FennoRel.CTickerPlantComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.m_cmbCompany = new FennoRel.CTickerPlantComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.m_txtMinValue = new FennoRel.CLorvaDexTextBoxNumeric();
            this.label9 = new System.Windows.Forms.Label();
            this.m_txtMaxValue = new FennoRel.CLorvaDexTextBoxNumeric();
            this.m_TPBDHousingButton = new FennoRel.CTickerPlantButton();
            this.m_pnlSpecial = new System.Windows.Forms.Panel();
            this.label10 = new System.Windows.Forms.Label();
            this.m_cmbSpecSlab = new FennoRel.CTickerPlantComboBox();
            this.label13 = new System.Windows.Forms.Label();
            this.m_cmbSpecSector = new FennoRel.CTickerPlantComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.m_cmbSpecBanks = new FennoRel.CTickerPlantComboBox();
            this.m_TPBDSpecialButton = new FennoRel.CTickerPlantButton();
            this.m_TPButtonBDSEApply = new FennoRel.CTickerPlantButton();
            this.lblForexRates = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label11 = new System.Windows.Forms.Label();
            this.m_pnlFooter = new System.Windows.Forms.Panel();
            this.m_rtxtFooter = new System.Windows.Forms.RichTextBox();
            this.m_pnlGrid = new System.Windows.Forms.Panel();
            this.m_dgvGridView = new FennoRel.DataGridViewControl();
            this.m_pnlBrowser = new System.Windows.Forms.Panel();
            this.webBrowser1 = new System.Windows.Forms.WebBrowser();
            this.m_ToolStripMenuItemExportExcel = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemPrintPreview = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemPrint = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemShowHide = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemHeader = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemTitle = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemFloat = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemLabel = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.m_PanelLabel.SuspendLayout();
            this.m_PanelHeader.SuspendLayout();
            this.panel1.SuspendLayout();
            this.m_PanelDateRange.SuspendLayout();
            this.m_TPPanelReport.SuspendLayout();
            this.m_pnlFXReserves.SuspendLayout();
            this.m_pnlIIP.SuspendLayout();
            this.m_pnlHousing.SuspendLayout();
            this.m_pnlSpecial.SuspendLayout();
            this.panel2.SuspendLayout();
            this.m_pnlFooter.SuspendLayout();
            this.m_pnlGrid.SuspendLayout();
            this.m_pnlBrowser.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridView)).BeginInit();
            this.m_ContextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_PanelLabel
            // 
            this.m_PanelLabel.Controls.Add(this.m_TxtBoxLabel);
            this.m_PanelLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_PanelLabel.Location = new System.Drawing.Point(0, 0);
            this.m_PanelLabel.Name = "m_PanelLabel";
            this.m_PanelLabel.Size = new System.Drawing.Size(800, 28);
            this.m_PanelLabel.TabIndex = 0;
            this.m_PanelLabel.Visible = false;
            // 
            // m_TxtBoxLabel
            // 
            this.m_TxtBoxLabel.BackColor = System.Drawing.SystemColors.Highlight;
            this.m_TxtBoxLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TxtBoxLabel.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.m_TxtBoxLabel.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.m_TxtBoxLabel.Location = new System.Drawing.Point(0, 0);
            this.m_TxtBoxLabel.Name = "m_TxtBoxLabel";
            this.m_TxtBoxLabel.Size = new System.Drawing.Size(800, 27);
            this.m_TxtBoxLabel.TabIndex = 0;
            this.m_TxtBoxLabel.Text = "ENTER HEADING HERE";
            this.m_TxtBoxLabel.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.m_TxtBoxLabel.TextChanged += new System.EventHandler(this.m_TxtBoxLabel_TextChanged);
            this.m_TxtBoxLabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_TxtBoxLabel_MouseDown);
            // 
            // m_PanelHeader
            // 
            this.m_PanelHeader.Controls.Add(this.m_btnZoomIn);
            this.m_PanelHeader.Controls.Add(this.m_btnZoomOut);
            this.m_PanelHeader.Controls.Add(this.m_TPComboBoxBangladeshReport);
            this.m_PanelHeader.Controls.Add(this.panel1);
            this.m_PanelHeader.Controls.Add(this.m_PanelDateRange);
            this.m_PanelHeader.Controls.Add(this.m_TPPanelReport);
            this.m_PanelHeader.Controls.Add(this.m_pnlFXReserves);
            this.m_PanelHeader.Controls.Add(this.m_pnlIIP);
            this.m_PanelHeader.Controls.Add(this.m_pnlHousing);
            this.m_PanelHeader.Controls.Add(this.m_pnlSpecial);
            this.m_PanelHeader.Controls.Add(this.m_TPButtonBDSEApply);
            this.m_PanelHeader.Controls.Add(this.lblForexRates);
            this.m_PanelHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_PanelHeader.Location = new System.Drawing.Point(0, 28);
            this.m_PanelHeader.Name = "m_PanelHeader";
            this.m_PanelHeader.Size = new System.Drawing.Size(800, 32);
            this.m_PanelHeader.TabIndex = 1;
            // 
            // m_btnZoomIn
            // 
            this.m_btnZoomIn.Location = new System.Drawing.Point(4, 5);
            this.m_btnZoomIn.Name = "m_btnZoomIn";
            this.m_btnZoomIn.Size = new System.Drawing.Size(30, 23);
            this.m_btnZoomIn.TabIndex = 0;
            this.m_btnZoomIn.Text = "A+";
            this.m_btnZoomIn.UseVisualStyleBackColor = true;
            this.m_btnZoomIn.Click += new System.EventHandler(this.m_btnZoomIn_Click);
            // 
            // m_btnZoomOut
            // 
            this.m_btnZoomOut.Location = new System.Drawing.Point(33, 5);
            this.m_btnZoomOut.Name = "m_btnZoomOut";
            this.m_btnZoomOut.Size = new System.Drawing.Size(30, 23);
            this.m_btnZoomOut.TabIndex = 1;
            this.m_btnZoomOut.Text = "A-";
            this.m_btnZoomOut.UseVisualStyleBackColor = true;
            this.m_btnZoomOut.Click += new System.EventHandler(this.m_btnZoomOut_Click);
            // 
            // m_TPComboBoxBangladeshReport
            // 
            this.m_TPComboBoxBangladeshReport.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_TPComboBoxBangladeshReport.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPComboBoxBangladeshReport.FormattingEnabled = true;
            this.m_TPComboBoxBangladeshReport.Location = new System.Drawing.Point(72, 7);
            this.m_TPComboBoxBangladeshReport.Name = "m_TPComboBoxBangladeshReport";
            this.m_TPComboBoxBangladeshReport.Size = new System.Drawing.Size(180, 21);
            this.m_TPComboBoxBangladeshReport.TabIndex = 2;
            this.m_TPComboBoxBangladeshReport.SelectedIndexChanged += new System.EventHandler(this.m_TPComboBoxBangladeshReport_SelectedIndexChanged);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.m_TPComboboxBDSEMonth);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.m_ComboboxBDSEYear);
            this.panel1.Location = new System.Drawing.Point(258, 4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(270, 25);
            this.panel1.TabIndex = 3;
            this.panel1.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 6);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(37, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Month";
            // 
            // m_TPComboboxBDSEMonth
            // 
            this.m_TPComboboxBDSEMonth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_TPComboboxBDSEMonth.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPComboboxBDSEMonth.FormattingEnabled = true;
            this.m_TPComboboxBDSEMonth.Location = new System.Drawing.Point(45, 2);
            this.m_TPComboboxBDSEMonth.Name = "m_TPComboboxBDSEMonth";
            this.m_TPComboboxBDSEMonth.Size = new System.Drawing.Size(60, 21);
            this.m_TPComboboxBDSEMonth.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(115, 6);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(29, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Year";
            // 
            // m_ComboboxBDSEYear
            // 
            this.m_ComboboxBDSEYear.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboboxBDSEYear.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_ComboboxBDSEYear.FormattingEnabled = true;
            this.m_ComboboxBDSEYear.Location = new System.Drawing.Point(150, 2);
            this.m_ComboboxBDSEYear.Name = "m_ComboboxBDSEYear";
            this.m_ComboboxBDSEYear.Size = new System.Drawing.Size(80, 21);
            this.m_ComboboxBDSEYear.TabIndex = 3;
            // 
            // m_PanelDateRange
            // 
            this.m_PanelDateRange.Controls.Add(this.m_LblFromDate);
            this.m_PanelDateRange.Controls.Add(this.m_TextboxFromDate);
            this.m_PanelDateRange.Controls.Add(this.m_BtnFromDate);
            this.m_PanelDateRange.Controls.Add(this.m_LblToDate);
            this.m_PanelDateRange.Controls.Add(this.m_TextboxToDate);
            this.m_PanelDateRange.Controls.Add(this.m_BtnToDate);
            this.m_PanelDateRange.Location = new System.Drawing.Point(258, 4);
            this.m_PanelDateRange.Name = "m_PanelDateRange";
            this.m_PanelDateRange.Size = new System.Drawing.Size(275, 25);
            this.m_PanelDateRange.TabIndex = 4;
            this.m_PanelDateRange.Visible = false;
            // 
            // m_LblFromDate
            // 
            this.m_LblFromDate.AutoSize = true;
            this.m_LblFromDate.Location = new System.Drawing.Point(3, 6);
            this.m_LblFromDate.Name = "m_LblFromDate";
            this.m_LblFromDate.Size = new System.Drawing.Size(31, 13);
            this.m_LblFromDate.TabIndex = 0;
            this.m_LblFromDate.Text = "From";
            // 
            // m_TextboxFromDate
            // 
            this.m_TextboxFromDate.Location = new System.Drawing.Point(36, 2);
            this.m_TextboxFromDate.Name = "m_TextboxFromDate";
            this.m_TextboxFromDate.Size = new System.Drawing.Size(80, 21);
            this.m_TextboxFromDate.TabIndex = 1;
            // 
            // m_BtnFromDate
            // 
            this.m_BtnFromDate.Location = new System.Drawing.Point(117, 2);
            this.m_BtnFromDate.Name = "m_BtnFromDate";
            this.m_BtnFromDate.Size = new System.Drawing.Size(22, 23);
            this.m_BtnFromDate.TabIndex = 2;
            this.m_BtnFromDate.Text = "...";
            this.m_BtnFromDate.UseVisualStyleBackColor = true;
            this.m_BtnFromDate.Click += new System.EventHandler(this.m_BtnFromDate_Click);
            // 
            // m_LblToDate
            // 
            this.m_LblToDate.AutoSize = true;
            this.m_LblToDate.Location = new System.Drawing.Point(143, 6);
            this.m_LblToDate.Name = "m_LblToDate";
            this.m_LblToDate.Size = new System.Drawing.Size(20, 13);
            this.m_LblToDate.TabIndex = 3;
            this.m_LblToDate.Text = "To";
            // 
            // m_TextboxToDate
            // 
            this.m_TextboxToDate.Location = new System.Drawing.Point(166, 2);
            this.m_TextboxToDate.Name = "m_TextboxToDate";
            this.m_TextboxToDate.Size = new System.Drawing.Size(80, 21);
            this.m_TextboxToDate.TabIndex = 4;
            // 
            // m_BtnToDate
            // 
            this.m_BtnToDate.Location = new System.Drawing.Point(247, 2);
            this.m_BtnToDate.Name = "m_BtnToDate";
            this.m_BtnToDate.Size = new System.Drawing.Size(22, 23);
            this.m_BtnToDate.TabIndex = 5;
            this.m_BtnToDate.Text = "...";
            this.m_BtnToDate.UseVisualStyleBackColor = true;
            this.m_BtnToDate.Click += new System.EventHandler(this.m_BtnToDate_Click_1);
            // 
            // m_TPPanelReport
            // 
            this.m_TPPanelReport.Controls.Add(this.cLorvaDexLabel1);
            this.m_TPPanelReport.Controls.Add(this.m_TPComboBoxReport);
            this.m_TPPanelReport.Location = new System.Drawing.Point(533, 4);
            this.m_TPPanelReport.Name = "m_TPPanelReport";
            this.m_TPPanelReport.Size = new System.Drawing.Size(100, 25);
            this.m_TPPanelReport.TabIndex = 5;
            this.m_TPPanelReport.Visible = false;
            // 
            // cLorvaDexLabel1
            // 
            this.cLorvaDexLabel1.AutoSize = true;
            this.cLorvaDexLabel1.Location = new System.Drawing.Point(0, 6);
            this.cLorvaDexLabel1.Name = "cLorvaDexLabel1";
            this.cLorvaDexLabel1.Size = new System.Drawing.Size(28, 13);
            this.cLorvaDexLabel1.TabIndex = 0;
            this.cLorvaDexLabel1.Text = "Bill";
            // 
            // m_TPComboBoxReport
            // 
            this.m_TPComboBoxReport.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_TPComboBoxReport.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPComboBoxReport.FormattingEnabled = true;
            this.m_TPComboBoxReport.Location = new System.Drawing.Point(30, 2);
            this.m_TPComboBoxReport.Name = "m_TPComboBoxReport";
            this.m_TPComboBoxReport.Size = new System.Drawing.Size(68, 21);
            this.m_TPComboBoxReport.TabIndex = 1;
            // 
            // m_pnlFXReserves
            // 
            this.m_pnlFXReserves.Controls.Add(this.label3);
            this.m_pnlFXReserves.Controls.Add(this.m_cmbFXReseves);
            this.m_pnlFXReserves.Location = new System.Drawing.Point(258, 4);
            this.m_pnlFXReserves.Name = "m_pnlFXReserves";
            this.m_pnlFXReserves.Size = new System.Drawing.Size(175, 25);
            this.m_pnlFXReserves.TabIndex = 6;
            this.m_pnlFXReserves.Visible = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(3, 6);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(29, 13);
            this.label3.TabIndex = 0;
            this.label3.Text = "Year";
            // 
            // m_cmbFXReseves
            // 
            this.m_cmbFXReseves.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cmbFXReseves.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_cmbFXReseves.FormattingEnabled = true;
            this.m_cmbFXReseves.Location = new System.Drawing.Point(40, 2);
            this.m_cmbFXReseves.Name = "m_cmbFXReseves";
            this.m_cmbFXReseves.Size = new System.Drawing.Size(130, 21);
            this.m_cmbFXReseves.TabIndex = 1;
            // 
            // m_pnlIIP
            // 
            this.m_pnlIIP.Controls.Add(this.label4);
            this.m_pnlIIP.Controls.Add(this.m_cmbIIPQuarter);
            this.m_pnlIIP.Controls.Add(this.label5);
            this.m_pnlIIP.Controls.Add(this.m_cmbIIPYear);
            this.m_pnlIIP.Location = new System.Drawing.Point(258, 4);
            this.m_pnlIIP.Name = "m_pnlIIP";
            this.m_pnlIIP.Size = new System.Drawing.Size(275, 25);
            this.m_pnlIIP.TabIndex = 7;
            this.m_pnlIIP.Visible = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(3, 6);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(45, 13);
            this.label4.TabIndex = 0;
            this.label4.Text = "Quarter";
            // 
            // m_cmbIIPQuarter
            // 
            this.m_cmbIIPQuarter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cmbIIPQuarter.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_cmbIIPQuarter.FormattingEnabled = true;
            this.m_cmbIIPQuarter.Location = new System.Drawing.Point(52, 2);
            this.m_cmbIIPQuarter.Name = "m_cmbIIPQuarter";
            this.m_cmbIIPQuarter.Size = new System.Drawing.Size(80, 21);
            this.m_cmbIIPQuarter.TabIndex = 1;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(140, 6);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(29, 13);
            this.label5.TabIndex = 2;
            this.label5.Text = "Year";
            // 
            // m_cmbIIPYear
            // 
            this.m_cmbIIPYear.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cmbIIPYear.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_cmbIIPYear.FormattingEnabled = true;
            this.m_cmbIIPYear.Location = new System.Drawing.Point(175, 2);
            this.m_cmbIIPYear.Name = "m_cmbIIPYear";
            this.m_cmbIIPYear.Size = new System.Drawing.Size(90, 21);
            this.m_cmbIIPYear.TabIndex = 3;
            // 
            // m_pnlHousing
            // 
            this.m_pnlHousing.Controls.Add(this.label6);
            this.m_pnlHousing.Controls.Add(this.m_cmbSector);
            this.m_pnlHousing.Controls.Add(this.label7);
            this.m_pnlHousing.Controls.Add(this.m_cmbCompany);
            this.m_pnlHousing.Controls.Add(this.label8);
            this.m_pnlHousing.Controls.Add(this.m_txtMinValue);
            this.m_pnlHousing.Controls.Add(this.label9);
            this.m_pnlHousing.Controls.Add(this.m_txtMaxValue);
            this.m_pnlHousing.Controls.Add(this.m_TPBDHousingButton);
            this.m_pnlHousing.Location = new System.Drawing.Point(258, 4);
            this.m_pnlHousing.Name = "m_pnlHousing";
            this.m_pnlHousing.Size = new System.Drawing.Size(540, 25);
            this.m_pnlHousing.TabIndex = 8;
            this.m_pnlHousing.Visible = false;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(3, 6);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(38, 13);
            this.label6.TabIndex = 0;
            this.label6.Text = "Sector";
            // 
            // m_cmbSector
            // 
            this.m_cmbSector.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cmbSector.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_cmbSector.FormattingEnabled = true;
            this.m_cmbSector.Location = new System.Drawing.Point(44, 2);
            this.m_cmbSector.Name = "m_cmbSector";
            this.m_cmbSector.Size = new System.Drawing.Size(100, 21);
            this.m_cmbSector.TabIndex = 1;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(150, 6);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(51, 13);
            this.label7.TabIndex = 2;
            this.label7.Text = "Company";
            // 
            // m_cmbCompany
            // 
            this.m_cmbCompany.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cmbCompany.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_cmbCompany.FormattingEnabled = true;
            this.m_cmbCompany.Location = new System.Drawing.Point(205, 2);
            this.m_cmbCompany.Name = "m_cmbCompany";
            this.m_cmbCompany.Size = new System.Drawing.Size(110, 21);
            this.m_cmbCompany.TabIndex = 3;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(320, 6);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(25, 13);
            this.label8.TabIndex = 4;
            this.label8.Text = "Min";
            // 
            // m_txtMinValue
            // 
            this.m_txtMinValue.Location = new System.Drawing.Point(348, 2);
            this.m_txtMinValue.Name = "m_txtMinValue";
            this.m_txtMinValue.Size = new System.Drawing.Size(45, 21);
            this.m_txtMinValue.TabIndex = 5;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(397, 6);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(27, 13);
            this.label9.TabIndex = 6;
            this.label9.Text = "Max";
            // 
            // m_txtMaxValue
            // 
            this.m_txtMaxValue.Location = new System.Drawing.Point(427, 2);
            this.m_txtMaxValue.Name = "m_txtMaxValue";
            this.m_txtMaxValue.Size = new System.Drawing.Size(45, 21);
            this.m_txtMaxValue.TabIndex = 7;
            // 
            // m_TPBDHousingButton
            // 
            this.m_TPBDHousingButton.Location = new System.Drawing.Point(478, 1);
            this.m_TPBDHousingButton.Name = "m_TPBDHousingButton";
            this.m_TPBDHousingButton.Size = new System.Drawing.Size(55, 23);
            this.m_TPBDHousingButton.TabIndex = 8;
            this.m_TPBDHousingButton.Text = "Apply";
            this.m_TPBDHousingButton.UseVisualStyleBackColor = true;
            this.m_TPBDHousingButton.Click += new System.EventHandler(this.m_TPBDHousingButton_Click);
            // 
            // m_pnlSpecial
            // 
            this.m_pnlSpecial.Controls.Add(this.label10);
            this.m_pnlSpecial.Controls.Add(this.m_cmbSpecSlab);
            this.m_pnlSpecial.Controls.Add(this.label13);
            this.m_pnlSpecial.Controls.Add(this.m_cmbSpecSector);
            this.m_pnlSpecial.Controls.Add(this.label12);
            this.m_pnlSpecial.Controls.Add(this.m_cmbSpecBanks);
            this.m_pnlSpecial.Controls.Add(this.m_TPBDSpecialButton);
            this.m_pnlSpecial.Location = new System.Drawing.Point(258, 4);
            this.m_pnlSpecial.Name = "m_pnlSpecial";
            this.m_pnlSpecial.Size = new System.Drawing.Size(540, 25);
            this.m_pnlSpecial.TabIndex = 9;
            this.m_pnlSpecial.Visible = false;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(3, 6);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(28, 13);
            this.label10.TabIndex = 0;
            this.label10.Text = "Slab";
            // 
            // m_cmbSpecSlab
            // 
            this.m_cmbSpecSlab.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cmbSpecSlab.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_cmbSpecSlab.FormattingEnabled = true;
            this.m_cmbSpecSlab.Location = new System.Drawing.Point(34, 2);
            this.m_cmbSpecSlab.Name = "m_cmbSpecSlab";
            this.m_cmbSpecSlab.Size = new System.Drawing.Size(110, 21);
            this.m_cmbSpecSlab.TabIndex = 1;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(150, 6);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(38, 13);
            this.label13.TabIndex = 2;
            this.label13.Text = "Sector";
            // 
            // m_cmbSpecSector
            // 
            this.m_cmbSpecSector.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cmbSpecSector.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_cmbSpecSector.FormattingEnabled = true;
            this.m_cmbSpecSector.Location = new System.Drawing.Point(191, 2);
            this.m_cmbSpecSector.Name = "m_cmbSpecSector";
            this.m_cmbSpecSector.Size = new System.Drawing.Size(110, 21);
            this.m_cmbSpecSector.TabIndex = 3;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(306, 6);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(30, 13);
            this.label12.TabIndex = 4;
            this.label12.Text = "Bank";
            // 
            // m_cmbSpecBanks
            // 
            this.m_cmbSpecBanks.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cmbSpecBanks.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_cmbSpecBanks.FormattingEnabled = true;
            this.m_cmbSpecBanks.Location = new System.Drawing.Point(339, 2);
            this.m_cmbSpecBanks.Name = "m_cmbSpecBanks";
            this.m_cmbSpecBanks.Size = new System.Drawing.Size(130, 21);
            this.m_cmbSpecBanks.TabIndex = 5;
            // 
            // m_TPBDSpecialButton
            // 
            this.m_TPBDSpecialButton.Location = new System.Drawing.Point(478, 1);
            this.m_TPBDSpecialButton.Name = "m_TPBDSpecialButton";
            this.m_TPBDSpecialButton.Size = new System.Drawing.Size(55, 23);
            this.m_TPBDSpecialButton.TabIndex = 6;
            this.m_TPBDSpecialButton.Text = "Apply";
            this.m_TPBDSpecialButton.UseVisualStyleBackColor = true;
            this.m_TPBDSpecialButton.Click += new System.EventHandler(this.m_TPBDSpecialButton_Click);
            // 
            // m_TPButtonBDSEApply
            // 
            this.m_TPButtonBDSEApply.Location = new System.Drawing.Point(537, 5);
            this.m_TPButtonBDSEApply.Name = "m_TPButtonBDSEApply";
            this.m_TPButtonBDSEApply.Size = new System.Drawing.Size(55, 23);
            this.m_TPButtonBDSEApply.TabIndex = 10;
            this.m_TPButtonBDSEApply.Text = "Apply";
            this.m_TPButtonBDSEApply.UseVisualStyleBackColor = true;
            this.m_TPButtonBDSEApply.Click += new System.EventHandler(this.m_TPButtonBDSEApply_Click);
            this.m_TPButtonBDSEApply.Visible = false;
            // 
            // lblForexRates
            // 
            this.lblForexRates.AutoSize = true;
            this.lblForexRates.Location = new System.Drawing.Point(600, 10);
            this.lblForexRates.Name = "lblForexRates";
            this.lblForexRates.Size = new System.Drawing.Size(200, 13);
            this.lblForexRates.TabIndex = 11;
            this.lblForexRates.Text = "";
            this.lblForexRates.Visible = false;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.label11);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 60);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(800, 20);
            this.panel2.TabIndex = 2;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(4, 4);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(10, 13);
            this.label11.TabIndex = 0;
            this.label11.Text = "";
            // 
            // m_pnlFooter
            // 
            this.m_pnlFooter.Controls.Add(this.m_rtxtFooter);
            this.m_pnlFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.m_pnlFooter.Location = new System.Drawing.Point(0, 470);
            this.m_pnlFooter.Name = "m_pnlFooter";
            this.m_pnlFooter.Size = new System.Drawing.Size(800, 70);
            this.m_pnlFooter.TabIndex = 3;
            this.m_pnlFooter.Visible = false;
            // 
            // m_rtxtFooter
            // 
            this.m_rtxtFooter.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_rtxtFooter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_rtxtFooter.ReadOnly = true;
            this.m_rtxtFooter.Location = new System.Drawing.Point(0, 0);
            this.m_rtxtFooter.Name = "m_rtxtFooter";
            this.m_rtxtFooter.Size = new System.Drawing.Size(800, 70);
            this.m_rtxtFooter.TabIndex = 0;
            this.m_rtxtFooter.Text = "";
            // 
            // m_pnlGrid
            // 
            this.m_pnlGrid.Controls.Add(this.m_dgvGridView);
            this.m_pnlGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_pnlGrid.Location = new System.Drawing.Point(0, 80);
            this.m_pnlGrid.Name = "m_pnlGrid";
            this.m_pnlGrid.Size = new System.Drawing.Size(800, 390);
            this.m_pnlGrid.TabIndex = 4;
            // 
            // m_dgvGridView
            // 
            this.m_dgvGridView.AllowUserToAddRows = false;
            this.m_dgvGridView.AllowUserToDeleteRows = false;
            this.m_dgvGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dgvGridView.ContextMenuStrip = this.m_ContextMenuStrip;
            this.m_dgvGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dgvGridView.EnableHeadersVisualStyles = false;
            this.m_dgvGridView.ReadOnly = true;
            this.m_dgvGridView.RowHeadersVisible = false;
            this.m_dgvGridView.Location = new System.Drawing.Point(0, 0);
            this.m_dgvGridView.Name = "m_dgvGridView";
            this.m_dgvGridView.Size = new System.Drawing.Size(800, 390);
            this.m_dgvGridView.TabIndex = 0;
            this.m_dgvGridView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_dgvGridView_MouseDown);
            this.m_dgvGridView.VisibleChanged += new System.EventHandler(this.m_dgvGridView_VisibleChanged);
            this.m_dgvGridView.ColumnDataPropertyNameChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.m_dgvGridView_ColumnDataPropertyNameChanged);
            // 
            // m_pnlBrowser
            // 
            this.m_pnlBrowser.Controls.Add(this.webBrowser1);
            this.m_pnlBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_pnlBrowser.Location = new System.Drawing.Point(0, 80);
            this.m_pnlBrowser.Name = "m_pnlBrowser";
            this.m_pnlBrowser.Size = new System.Drawing.Size(800, 390);
            this.m_pnlBrowser.TabIndex = 5;
            this.m_pnlBrowser.Visible = false;
            // 
            // webBrowser1
            // 
            this.webBrowser1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowser1.Location = new System.Drawing.Point(0, 0);
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.Size = new System.Drawing.Size(800, 390);
            this.webBrowser1.TabIndex = 0;
            // 
            // m_ContextMenuStrip
            // 
            this.m_ContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemExportExcel,
            this.m_ToolStripMenuItemPrintPreview,
            this.m_ToolStripMenuItemPrint,
            this.m_ToolStripMenuItemShowHide});
            this.m_ContextMenuStrip.Name = "m_ContextMenuStrip";
            this.m_ContextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.m_ContextMenuStrip_Opening);
            // 
            // m_ToolStripMenuItemExportExcel
            // 
            this.m_ToolStripMenuItemExportExcel.Name = "m_ToolStripMenuItemExportExcel";
            this.m_ToolStripMenuItemExportExcel.Text = "Export to Excel";
            this.m_ToolStripMenuItemExportExcel.Click += new System.EventHandler(this.m_ToolStripMenuItemExportExcel_Click);
            // 
            // m_ToolStripMenuItemPrintPreview
            // 
            this.m_ToolStripMenuItemPrintPreview.Name = "m_ToolStripMenuItemPrintPreview";
            this.m_ToolStripMenuItemPrintPreview.Text = "Print Preview";
            this.m_ToolStripMenuItemPrintPreview.Click += new System.EventHandler(this.m_ToolStripMenuItemPrintPreview_Click);
            // 
            // m_ToolStripMenuItemPrint
            // 
            this.m_ToolStripMenuItemPrint.Name = "m_ToolStripMenuItemPrint";
            this.m_ToolStripMenuItemPrint.Text = "Print";
            this.m_ToolStripMenuItemPrint.Click += new System.EventHandler(this.m_ToolStripMenuItemPrint_Click);
            // 
            // m_ToolStripMenuItemShowHide
            // 
            this.m_ToolStripMenuItemShowHide.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemHeader,
            this.m_ToolStripMenuItemTitle,
            this.m_ToolStripMenuItemFloat,
            this.m_ToolStripMenuItemLabel});
            this.m_ToolStripMenuItemShowHide.Name = "m_ToolStripMenuItemShowHide";
            this.m_ToolStripMenuItemShowHide.Text = "Show/Hide";
            // 
            // m_ToolStripMenuItemHeader
            // 
            this.m_ToolStripMenuItemHeader.CheckOnClick = true;
            this.m_ToolStripMenuItemHeader.Checked = true;
            this.m_ToolStripMenuItemHeader.Name = "m_ToolStripMenuItemHeader";
            this.m_ToolStripMenuItemHeader.Text = "Header";
            this.m_ToolStripMenuItemHeader.CheckedChanged += new System.EventHandler(this.m_ToolStripMenuItemHeader_CheckedChanged);
            // 
            // m_ToolStripMenuItemTitle
            // 
            this.m_ToolStripMenuItemTitle.CheckOnClick = true;
            this.m_ToolStripMenuItemTitle.Checked = true;
            this.m_ToolStripMenuItemTitle.Name = "m_ToolStripMenuItemTitle";
            this.m_ToolStripMenuItemTitle.Text = "Title";
            this.m_ToolStripMenuItemTitle.CheckedChanged += new System.EventHandler(this.m_ToolStripMenuItemTitle_CheckedChanged);
            // 
            // m_ToolStripMenuItemFloat
            // 
            this.m_ToolStripMenuItemFloat.CheckOnClick = true;
            this.m_ToolStripMenuItemFloat.Checked = false;
            this.m_ToolStripMenuItemFloat.Name = "m_ToolStripMenuItemFloat";
            this.m_ToolStripMenuItemFloat.Text = "Float";
            this.m_ToolStripMenuItemFloat.CheckedChanged += new System.EventHandler(this.m_ToolStripMenuItemFloat_CheckedChanged);
            // 
            // m_ToolStripMenuItemLabel
            // 
            this.m_ToolStripMenuItemLabel.CheckOnClick = true;
            this.m_ToolStripMenuItemLabel.Checked = false;
            this.m_ToolStripMenuItemLabel.Name = "m_ToolStripMenuItemLabel";
            this.m_ToolStripMenuItemLabel.Text = "Label";
            this.m_ToolStripMenuItemLabel.CheckedChanged += new System.EventHandler(this.m_ToolStripMenuItemLabel_CheckedChanged);
            // 
            // CFrmBangladeshReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 540);
            this.Controls.Add(this.m_pnlGrid);
            this.Controls.Add(this.m_pnlBrowser);
            this.Controls.Add(this.m_pnlFooter);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.m_PanelHeader);
            this.Controls.Add(this.m_PanelLabel);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.KeyPreview = true;
            this.Name = "CFrmBangladeshReport";
            this.Text = "Bangladesh Report";
            this.Load += new System.EventHandler(this.CFrmBangladeshReport_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CFrmBangladeshReport_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CFrmBangladeshReport_KeyDown);
            this.m_PanelLabel.ResumeLayout(false);
            this.m_PanelLabel.PerformLayout();
            this.m_PanelHeader.ResumeLayout(false);
            this.m_PanelHeader.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.m_PanelDateRange.ResumeLayout(false);
            this.m_PanelDateRange.PerformLayout();
            this.m_TPPanelReport.ResumeLayout(false);
            this.m_TPPanelReport.PerformLayout();
            this.m_pnlFXReserves.ResumeLayout(false);
            this.m_pnlFXReserves.PerformLayout();
            this.m_pnlIIP.ResumeLayout(false);
            this.m_pnlIIP.PerformLayout();
            this.m_pnlHousing.ResumeLayout(false);
            this.m_pnlHousing.PerformLayout();
            this.m_pnlSpecial.ResumeLayout(false);
            this.m_pnlSpecial.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.m_pnlFooter.ResumeLayout(false);
            this.m_pnlGrid.ResumeLayout(false);
            this.m_pnlBrowser.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridView)).EndInit();
            this.m_ContextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
