namespace TickerPlant_UI
{
    public partial class CFrmIntradayHistory
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CFrmIntradayHistory));
            this.m_PanelHeader = new System.Windows.Forms.Panel();
            this.m_ButtonExport = new System.Windows.Forms.Button();
            this.m_PanelScripsDaysDetails = new System.Windows.Forms.Panel();
            this.m_TPComboBoxToTimeFormat = new FennoRel.CTickerPlantComboBox();
            this.m_TPComboBoxToTime = new FennoRel.CTickerPlantComboBox();
            this.m_TPComboBoxFromTimeFormat = new FennoRel.CTickerPlantComboBox();
            this.m_TPComboBoxTimeFrom = new FennoRel.CTickerPlantComboBox();
            this.m_LabelFromTime = new System.Windows.Forms.Label();
            this.m_LabelToTime = new System.Windows.Forms.Label();
            this.m_TPComboBoxToDate = new FennoRel.CTickerPlantComboBox();
            this.m_LabelToDate = new System.Windows.Forms.Label();
            this.m_TPComboBoxFromDate = new FennoRel.CTickerPlantComboBox();
            this.m_LabelFromDate = new System.Windows.Forms.Label();
            this.m_TPChkBoxSelectDays = new FennoRel.CTickerPlantCheckBox();
            this.m_TPChkBoxSevenDaysData = new FennoRel.CTickerPlantCheckBox();
            this.m_TPChkBoxAllScrips = new FennoRel.CTickerPlantCheckBox();
            this.m_TPComboBoxSelectProfile = new FennoRel.CTickerPlantComboBox();
            this.m_LadelSelectProfile = new System.Windows.Forms.Label();
            this.m_PanelGridView = new System.Windows.Forms.Panel();
            this.m_dgvGridView = new System.Windows.Forms.DataGridView();
            this.m_ColumnSelect = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.m_ColumnDelay = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.m_ColumnSort = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.m_ContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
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
            this.m_PanelHeader.SuspendLayout();
            this.m_PanelScripsDaysDetails.SuspendLayout();
            this.m_PanelGridView.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridView)).BeginInit();
            this.m_ContextMenuStrip.SuspendLayout();
            this.m_PanelLabel.SuspendLayout();
            this.m_PanelBody.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_PanelHeader
            // 
            this.m_PanelHeader.Controls.Add(this.m_ButtonExport);
            this.m_PanelHeader.Controls.Add(this.m_PanelScripsDaysDetails);
            this.m_PanelHeader.Controls.Add(this.m_TPChkBoxAllScrips);
            this.m_PanelHeader.Controls.Add(this.m_TPComboBoxSelectProfile);
            this.m_PanelHeader.Controls.Add(this.m_LadelSelectProfile);
            this.m_PanelHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_PanelHeader.Location = new System.Drawing.Point(0, 0);
            this.m_PanelHeader.Name = "m_PanelHeader";
            this.m_PanelHeader.Size = new System.Drawing.Size(927, 40);
            this.m_PanelHeader.TabIndex = 0;
            this.m_PanelHeader.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_PanelHeader_MouseUp);
            // 
            // m_ButtonExport
            // 
            this.m_ButtonExport.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_ButtonExport.Location = new System.Drawing.Point(151, 9);
            this.m_ButtonExport.Name = "m_ButtonExport";
            this.m_ButtonExport.Size = new System.Drawing.Size(55, 21);
            this.m_ButtonExport.TabIndex = 6;
            this.m_ButtonExport.Text = "Export";
            this.m_ButtonExport.UseVisualStyleBackColor = true;
            this.m_ButtonExport.Click += new System.EventHandler(this.m_ButtonExport_Click);
            // 
            // m_PanelScripsDaysDetails
            // 
            this.m_PanelScripsDaysDetails.Controls.Add(this.m_TPComboBoxToTimeFormat);
            this.m_PanelScripsDaysDetails.Controls.Add(this.m_TPComboBoxToTime);
            this.m_PanelScripsDaysDetails.Controls.Add(this.m_TPComboBoxFromTimeFormat);
            this.m_PanelScripsDaysDetails.Controls.Add(this.m_TPComboBoxTimeFrom);
            this.m_PanelScripsDaysDetails.Controls.Add(this.m_LabelFromTime);
            this.m_PanelScripsDaysDetails.Controls.Add(this.m_LabelToTime);
            this.m_PanelScripsDaysDetails.Controls.Add(this.m_TPComboBoxToDate);
            this.m_PanelScripsDaysDetails.Controls.Add(this.m_LabelToDate);
            this.m_PanelScripsDaysDetails.Controls.Add(this.m_TPComboBoxFromDate);
            this.m_PanelScripsDaysDetails.Controls.Add(this.m_LabelFromDate);
            this.m_PanelScripsDaysDetails.Controls.Add(this.m_TPChkBoxSelectDays);
            this.m_PanelScripsDaysDetails.Controls.Add(this.m_TPChkBoxSevenDaysData);
            this.m_PanelScripsDaysDetails.Location = new System.Drawing.Point(276, 0);
            this.m_PanelScripsDaysDetails.Name = "m_PanelScripsDaysDetails";
            this.m_PanelScripsDaysDetails.Size = new System.Drawing.Size(648, 40);
            this.m_PanelScripsDaysDetails.TabIndex = 3;
            // 
            // m_TPComboBoxToTimeFormat
            // 
            this.m_TPComboBoxToTimeFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_TPComboBoxToTimeFormat.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPComboBoxToTimeFormat.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_TPComboBoxToTimeFormat.FormattingEnabled = true;
            this.m_TPComboBoxToTimeFormat.Location = new System.Drawing.Point(588, 9);
            this.m_TPComboBoxToTimeFormat.Name = "m_TPComboBoxToTimeFormat";
            this.m_TPComboBoxToTimeFormat.Size = new System.Drawing.Size(53, 21);
            this.m_TPComboBoxToTimeFormat.TabIndex = 17;
            // 
            // m_TPComboBoxToTime
            // 
            this.m_TPComboBoxToTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_TPComboBoxToTime.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPComboBoxToTime.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_TPComboBoxToTime.FormattingEnabled = true;
            this.m_TPComboBoxToTime.Location = new System.Drawing.Point(534, 9);
            this.m_TPComboBoxToTime.Name = "m_TPComboBoxToTime";
            this.m_TPComboBoxToTime.Size = new System.Drawing.Size(53, 21);
            this.m_TPComboBoxToTime.TabIndex = 16;
            // 
            // m_TPComboBoxFromTimeFormat
            // 
            this.m_TPComboBoxFromTimeFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_TPComboBoxFromTimeFormat.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPComboBoxFromTimeFormat.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_TPComboBoxFromTimeFormat.FormattingEnabled = true;
            this.m_TPComboBoxFromTimeFormat.Location = new System.Drawing.Point(449, 9);
            this.m_TPComboBoxFromTimeFormat.Name = "m_TPComboBoxFromTimeFormat";
            this.m_TPComboBoxFromTimeFormat.Size = new System.Drawing.Size(53, 21);
            this.m_TPComboBoxFromTimeFormat.TabIndex = 14;
            // 
            // m_TPComboBoxTimeFrom
            // 
            this.m_TPComboBoxTimeFrom.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_TPComboBoxTimeFrom.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPComboBoxTimeFrom.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_TPComboBoxTimeFrom.FormattingEnabled = true;
            this.m_TPComboBoxTimeFrom.Location = new System.Drawing.Point(395, 9);
            this.m_TPComboBoxTimeFrom.Name = "m_TPComboBoxTimeFrom";
            this.m_TPComboBoxTimeFrom.Size = new System.Drawing.Size(53, 21);
            this.m_TPComboBoxTimeFrom.TabIndex = 13;
            // 
            // m_LabelFromTime
            // 
            this.m_LabelFromTime.AutoSize = true;
            this.m_LabelFromTime.Location = new System.Drawing.Point(365, 13);
            this.m_LabelFromTime.Name = "m_LabelFromTime";
            this.m_LabelFromTime.Size = new System.Drawing.Size(31, 13);
            this.m_LabelFromTime.TabIndex = 12;
            this.m_LabelFromTime.Text = "From";
            // 
            // m_LabelToTime
            // 
            this.m_LabelToTime.AutoSize = true;
            this.m_LabelToTime.Location = new System.Drawing.Point(516, 12);
            this.m_LabelToTime.Name = "m_LabelToTime";
            this.m_LabelToTime.Size = new System.Drawing.Size(19, 13);
            this.m_LabelToTime.TabIndex = 11;
            this.m_LabelToTime.Text = "To";
            // 
            // m_TPComboBoxToDate
            // 
            this.m_TPComboBoxToDate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_TPComboBoxToDate.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPComboBoxToDate.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_TPComboBoxToDate.FormattingEnabled = true;
            this.m_TPComboBoxToDate.Location = new System.Drawing.Point(271, 16);
            this.m_TPComboBoxToDate.Name = "m_TPComboBoxToDate";
            this.m_TPComboBoxToDate.Size = new System.Drawing.Size(85, 21);
            this.m_TPComboBoxToDate.TabIndex = 5;
            // 
            // m_LabelToDate
            // 
            this.m_LabelToDate.AutoSize = true;
            this.m_LabelToDate.Location = new System.Drawing.Point(229, 22);
            this.m_LabelToDate.Name = "m_LabelToDate";
            this.m_LabelToDate.Size = new System.Drawing.Size(45, 13);
            this.m_LabelToDate.TabIndex = 4;
            this.m_LabelToDate.Text = "To Date";
            // 
            // m_TPComboBoxFromDate
            // 
            this.m_TPComboBoxFromDate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_TPComboBoxFromDate.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPComboBoxFromDate.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_TPComboBoxFromDate.FormattingEnabled = true;
            this.m_TPComboBoxFromDate.Location = new System.Drawing.Point(138, 16);
            this.m_TPComboBoxFromDate.Name = "m_TPComboBoxFromDate";
            this.m_TPComboBoxFromDate.Size = new System.Drawing.Size(85, 21);
            this.m_TPComboBoxFromDate.TabIndex = 3;
            // 
            // m_LabelFromDate
            // 
            this.m_LabelFromDate.AutoSize = true;
            this.m_LabelFromDate.Location = new System.Drawing.Point(83, 23);
            this.m_LabelFromDate.Name = "m_LabelFromDate";
            this.m_LabelFromDate.Size = new System.Drawing.Size(57, 13);
            this.m_LabelFromDate.TabIndex = 2;
            this.m_LabelFromDate.Text = "From Date";
            // 
            // m_TPChkBoxSelectDays
            // 
            this.m_TPChkBoxSelectDays.AutoSize = true;
            this.m_TPChkBoxSelectDays.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_TPChkBoxSelectDays.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_TPChkBoxSelectDays.Location = new System.Drawing.Point(3, 20);
            this.m_TPChkBoxSelectDays.Name = "m_TPChkBoxSelectDays";
            this.m_TPChkBoxSelectDays.Size = new System.Drawing.Size(79, 17);
            this.m_TPChkBoxSelectDays.TabIndex = 1;
            this.m_TPChkBoxSelectDays.Text = "Select Days";
            this.m_TPChkBoxSelectDays.UseVisualStyleBackColor = true;
            this.m_TPChkBoxSelectDays.Click += new System.EventHandler(this.m_TPChkBoxSelectDays_Click);
            this.m_TPChkBoxSelectDays.CheckedChanged += new System.EventHandler(this.m_TPChkBoxSelectDays_CheckedChanged);
            // 
            // m_TPChkBoxSevenDaysData
            // 
            this.m_TPChkBoxSevenDaysData.AutoSize = true;
            this.m_TPChkBoxSevenDaysData.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_TPChkBoxSevenDaysData.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_TPChkBoxSevenDaysData.Location = new System.Drawing.Point(3, 2);
            this.m_TPChkBoxSevenDaysData.Name = "m_TPChkBoxSevenDaysData";
            this.m_TPChkBoxSevenDaysData.Size = new System.Drawing.Size(106, 17);
            this.m_TPChkBoxSevenDaysData.TabIndex = 0;
            this.m_TPChkBoxSevenDaysData.Text = "Seven Days Data";
            this.m_TPChkBoxSevenDaysData.UseVisualStyleBackColor = true;
            this.m_TPChkBoxSevenDaysData.Click += new System.EventHandler(this.m_TPChkBoxSevenDaysData_Click);
            this.m_TPChkBoxSevenDaysData.CheckedChanged += new System.EventHandler(this.m_TPChkBoxSevenDaysData_CheckedChanged);
            // 
            // m_TPChkBoxAllScrips
            // 
            this.m_TPChkBoxAllScrips.AutoSize = true;
            this.m_TPChkBoxAllScrips.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_TPChkBoxAllScrips.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_TPChkBoxAllScrips.Location = new System.Drawing.Point(212, 11);
            this.m_TPChkBoxAllScrips.Name = "m_TPChkBoxAllScrips";
            this.m_TPChkBoxAllScrips.Size = new System.Drawing.Size(65, 17);
            this.m_TPChkBoxAllScrips.TabIndex = 2;
            this.m_TPChkBoxAllScrips.Text = "All Scrips";
            this.m_TPChkBoxAllScrips.UseVisualStyleBackColor = true;
            this.m_TPChkBoxAllScrips.Click += new System.EventHandler(this.m_TPChkBoxAllScrips_Click);
            this.m_TPChkBoxAllScrips.CheckedChanged += new System.EventHandler(this.m_TPChkBoxAllScrips_CheckedChanged);
            // 
            // m_TPComboBoxSelectProfile
            // 
            this.m_TPComboBoxSelectProfile.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_TPComboBoxSelectProfile.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPComboBoxSelectProfile.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_TPComboBoxSelectProfile.FormattingEnabled = true;
            this.m_TPComboBoxSelectProfile.Location = new System.Drawing.Point(71, 9);
            this.m_TPComboBoxSelectProfile.Name = "m_TPComboBoxSelectProfile";
            this.m_TPComboBoxSelectProfile.Size = new System.Drawing.Size(80, 21);
            this.m_TPComboBoxSelectProfile.TabIndex = 1;
            this.m_TPComboBoxSelectProfile.SelectedIndexChanged += new System.EventHandler(this.m_TPComboBoxSelectProfile_SelectedIndexChanged);
            this.m_TPComboBoxSelectProfile.Click += new System.EventHandler(this.m_TPComboBoxSelectProfile_Click);
            // 
            // m_LadelSelectProfile
            // 
            this.m_LadelSelectProfile.AutoSize = true;
            this.m_LadelSelectProfile.Location = new System.Drawing.Point(3, 12);
            this.m_LadelSelectProfile.Name = "m_LadelSelectProfile";
            this.m_LadelSelectProfile.Size = new System.Drawing.Size(69, 13);
            this.m_LadelSelectProfile.TabIndex = 0;
            this.m_LadelSelectProfile.Text = "Select Profile";
            // 
            // m_PanelGridView
            // 
            this.m_PanelGridView.Controls.Add(this.m_dgvGridView);
            this.m_PanelGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_PanelGridView.Location = new System.Drawing.Point(0, 40);
            this.m_PanelGridView.Name = "m_PanelGridView";
            this.m_PanelGridView.Size = new System.Drawing.Size(927, 249);
            this.m_PanelGridView.TabIndex = 1;
            // 
            // m_dgvGridView
            // 
            this.m_dgvGridView.AllowDrop = true;
            this.m_dgvGridView.AllowUserToAddRows = false;
            this.m_dgvGridView.AllowUserToDeleteRows = false;
            this.m_dgvGridView.AllowUserToResizeRows = false;
            this.m_dgvGridView.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.m_dgvGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dgvGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.m_ColumnSelect,
            this.m_ColumnDelay,
            this.m_ColumnSort});
            this.m_dgvGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dgvGridView.EnableHeadersVisualStyles = false;
            this.m_dgvGridView.Location = new System.Drawing.Point(0, 0);
            this.m_dgvGridView.MultiSelect = false;
            this.m_dgvGridView.Name = "m_dgvGridView";
            this.m_dgvGridView.RowHeadersVisible = false;
            this.m_dgvGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.m_dgvGridView.Size = new System.Drawing.Size(927, 249);
            this.m_dgvGridView.TabIndex = 0;
            this.m_dgvGridView.CurrentCellDirtyStateChanged += new System.EventHandler(this.m_dgvGridView_CurrentCellDirtyStateChanged);
            this.m_dgvGridView.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_dgvGridView_CellValueChanged);
            this.m_dgvGridView.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_dgvGridView_MouseUp);
            this.m_dgvGridView.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_dgvGridView_CellContentClick);
            // 
            // m_ColumnSelect
            // 
            this.m_ColumnSelect.HeaderText = "Select";
            this.m_ColumnSelect.Name = "m_ColumnSelect";
            this.m_ColumnSelect.Width = 50;
            // 
            // m_ColumnDelay
            // 
            dataGridViewCellStyle1.NullValue = "-";
            this.m_ColumnDelay.DefaultCellStyle = dataGridViewCellStyle1;
            this.m_ColumnDelay.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.ComboBox;
            this.m_ColumnDelay.HeaderText = "Delay";
            this.m_ColumnDelay.Items.AddRange(new object[] {
            "-",
            "1",
            "5",
            "10",
            "15",
            "20",
            "25",
            "30"});
            this.m_ColumnDelay.Name = "m_ColumnDelay";
            this.m_ColumnDelay.Width = 50;
            // 
            // m_ColumnSort
            // 
            dataGridViewCellStyle2.NullValue = "ASC";
            this.m_ColumnSort.DefaultCellStyle = dataGridViewCellStyle2;
            this.m_ColumnSort.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.ComboBox;
            this.m_ColumnSort.HeaderText = "Sort";
            this.m_ColumnSort.Items.AddRange(new object[] {
            "ASC",
            "DESC"});
            this.m_ColumnSort.Name = "m_ColumnSort";
            this.m_ColumnSort.Width = 70;
            // 
            // m_ContextMenuStrip
            // 
            this.m_ContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemScrollBars,
            this.m_ToolStripMenuItemVisualSettings,
            this.m_ToolStripMenuItemShowHide,
            this.m_ToolStripMenuItemWindowOption,
            this.m_ToolStripMenuItemManageObject});
            this.m_ContextMenuStrip.Name = "m_ContextMenuStrip";
            this.m_ContextMenuStrip.Size = new System.Drawing.Size(159, 114);
            this.m_ContextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.m_ContextMenuStrip_Opening);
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
            // 
            // m_ToolStripMenuItemScrollBarNone
            // 
            this.m_ToolStripMenuItemScrollBarNone.Name = "m_ToolStripMenuItemScrollBarNone";
            this.m_ToolStripMenuItemScrollBarNone.Size = new System.Drawing.Size(133, 22);
            this.m_ToolStripMenuItemScrollBarNone.Text = "None";
            this.m_ToolStripMenuItemScrollBarNone.Click += new System.EventHandler(this.m_ToolStripMenuItemScrollBarNone_Click);
            // 
            // m_ToolStripMenuItemScrollBarHorizontal
            // 
            this.m_ToolStripMenuItemScrollBarHorizontal.Name = "m_ToolStripMenuItemScrollBarHorizontal";
            this.m_ToolStripMenuItemScrollBarHorizontal.Size = new System.Drawing.Size(133, 22);
            this.m_ToolStripMenuItemScrollBarHorizontal.Text = "Horizontal";
            this.m_ToolStripMenuItemScrollBarHorizontal.Click += new System.EventHandler(this.m_ToolStripMenuItemScrollBarHorizontal_Click);
            // 
            // m_ToolStripMenuItemScrollBarVertical
            // 
            this.m_ToolStripMenuItemScrollBarVertical.Name = "m_ToolStripMenuItemScrollBarVertical";
            this.m_ToolStripMenuItemScrollBarVertical.Size = new System.Drawing.Size(133, 22);
            this.m_ToolStripMenuItemScrollBarVertical.Text = "Vertical";
            this.m_ToolStripMenuItemScrollBarVertical.Click += new System.EventHandler(this.m_ToolStripMenuItemScrollBarVertical_Click);
            // 
            // m_ToolStripMenuItemScrollBarBoth
            // 
            this.m_ToolStripMenuItemScrollBarBoth.Name = "m_ToolStripMenuItemScrollBarBoth";
            this.m_ToolStripMenuItemScrollBarBoth.Size = new System.Drawing.Size(133, 22);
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
            this.m_ToolStripMenuItemHeader.Size = new System.Drawing.Size(120, 22);
            this.m_ToolStripMenuItemHeader.Text = "Header";
            this.m_ToolStripMenuItemHeader.CheckedChanged += new System.EventHandler(this.m_ToolStripMenuItemHeader_CheckedChanged);
            // 
            // m_ToolStripMenuItemTitle
            // 
            this.m_ToolStripMenuItemTitle.Checked = true;
            this.m_ToolStripMenuItemTitle.CheckOnClick = true;
            this.m_ToolStripMenuItemTitle.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_ToolStripMenuItemTitle.Name = "m_ToolStripMenuItemTitle";
            this.m_ToolStripMenuItemTitle.Size = new System.Drawing.Size(120, 22);
            this.m_ToolStripMenuItemTitle.Text = TERMINAL_COLUMN_DISPLAY_NAME_TITLE;
            this.m_ToolStripMenuItemTitle.CheckedChanged += new System.EventHandler(this.m_ToolStripMenuItemTitle_CheckedChanged);
            // 
            // m_ToolStripMenuItemFloat
            // 
            this.m_ToolStripMenuItemFloat.CheckOnClick = true;
            this.m_ToolStripMenuItemFloat.Name = "m_ToolStripMenuItemFloat";
            this.m_ToolStripMenuItemFloat.Size = new System.Drawing.Size(120, 22);
            this.m_ToolStripMenuItemFloat.Text = "Float";
            this.m_ToolStripMenuItemFloat.CheckedChanged += new System.EventHandler(this.m_ToolStripMenuItemFloat_CheckedChanged);
            // 
            // m_ToolStripMenuItemLabel
            // 
            this.m_ToolStripMenuItemLabel.Checked = true;
            this.m_ToolStripMenuItemLabel.CheckOnClick = true;
            this.m_ToolStripMenuItemLabel.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_ToolStripMenuItemLabel.Name = "m_ToolStripMenuItemLabel";
            this.m_ToolStripMenuItemLabel.Size = new System.Drawing.Size(120, 22);
            this.m_ToolStripMenuItemLabel.Text = "Label";
            this.m_ToolStripMenuItemLabel.CheckedChanged += new System.EventHandler(this.m_ToolStripMenuItemLabel_CheckedChanged);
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
            // m_ToolStripMenuItemManageObject
            // 
            this.m_ToolStripMenuItemManageObject.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemCopyObject,
            this.m_ToolStripMenuItemCutObject});
            this.m_ToolStripMenuItemManageObject.Name = "m_ToolStripMenuItemManageObject";
            this.m_ToolStripMenuItemManageObject.Size = new System.Drawing.Size(158, 22);
            this.m_ToolStripMenuItemManageObject.Text = "Manage Object";
            this.m_ToolStripMenuItemManageObject.Visible = false;
            // 
            // m_ToolStripMenuItemCopyObject
            // 
            this.m_ToolStripMenuItemCopyObject.Name = "m_ToolStripMenuItemCopyObject";
            this.m_ToolStripMenuItemCopyObject.Size = new System.Drawing.Size(145, 22);
            this.m_ToolStripMenuItemCopyObject.Text = "Copy Object";
            this.m_ToolStripMenuItemCopyObject.Click += new System.EventHandler(this.m_ToolStripMenuItemCopyObject_Click);
            // 
            // m_ToolStripMenuItemCutObject
            // 
            this.m_ToolStripMenuItemCutObject.Name = "m_ToolStripMenuItemCutObject";
            this.m_ToolStripMenuItemCutObject.Size = new System.Drawing.Size(145, 22);
            this.m_ToolStripMenuItemCutObject.Text = "Cut Object";
            this.m_ToolStripMenuItemCutObject.Click += new System.EventHandler(this.m_ToolStripMenuItemCutObject_Click);
            // 
            // m_PanelLabel
            // 
            this.m_PanelLabel.Controls.Add(this.m_TxtBoxLabel);
            this.m_PanelLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_PanelLabel.Location = new System.Drawing.Point(0, 0);
            this.m_PanelLabel.Name = "m_PanelLabel";
            this.m_PanelLabel.Size = new System.Drawing.Size(927, 27);
            this.m_PanelLabel.TabIndex = 2;
            // 
            // m_TxtBoxLabel
            // 
            this.m_TxtBoxLabel.BackColor = System.Drawing.SystemColors.Highlight;
            this.m_TxtBoxLabel.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.m_TxtBoxLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TxtBoxLabel.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.m_TxtBoxLabel.Location = new System.Drawing.Point(0, 0);
            this.m_TxtBoxLabel.Name = "m_TxtBoxLabel";
            this.m_TxtBoxLabel.Size = new System.Drawing.Size(927, 21);
            this.m_TxtBoxLabel.TabIndex = 0;
            this.m_TxtBoxLabel.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.m_TxtBoxLabel.LostFocus += new System.EventHandler(this.m_TxtBoxLabel_LostFocus);
            this.m_TxtBoxLabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_TxtBoxLabel_MouseDown);
            this.m_TxtBoxLabel.TextChanged += new System.EventHandler(this.m_TxtBoxLabel_TextChanged);
            this.m_TxtBoxLabel.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_TxtBoxLabel_KeyDown);
            // 
            // m_PanelBody
            // 
            this.m_PanelBody.Controls.Add(this.m_PanelGridView);
            this.m_PanelBody.Controls.Add(this.m_PanelHeader);
            this.m_PanelBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_PanelBody.Location = new System.Drawing.Point(0, 27);
            this.m_PanelBody.Name = "m_PanelBody";
            this.m_PanelBody.Size = new System.Drawing.Size(927, 289);
            this.m_PanelBody.TabIndex = 3;
            // 
            // CFrmIntradayHistory
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(927, 316);
            this.ContextMenuStrip = this.m_ContextMenuStrip;
            this.Controls.Add(this.m_PanelBody);
            this.Controls.Add(this.m_PanelLabel);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "CFrmIntradayHistory";
            this.Text = "Intraday History";
            this.Load += new System.EventHandler(this.CFrmIntradayHistory_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CFrmIntradayHistory_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CFrmIntradayHistory_KeyDown);
            this.m_PanelHeader.ResumeLayout(false);
            this.m_PanelHeader.PerformLayout();
            this.m_PanelScripsDaysDetails.ResumeLayout(false);
            this.m_PanelScripsDaysDetails.PerformLayout();
            this.m_PanelGridView.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridView)).EndInit();
            this.m_ContextMenuStrip.ResumeLayout(false);
            this.m_PanelLabel.ResumeLayout(false);
            this.m_PanelLabel.PerformLayout();
            this.m_PanelBody.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
