namespace TorveZo
{
    partial class CFrmMutualFundScreener
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CFrmMutualFundScreener));
            this.m_PanelHeader = new System.Windows.Forms.Panel();
            this.m_TextBoxSchemeName = new System.Windows.Forms.TextBox();
            this.m_LabelSchemeName = new System.Windows.Forms.Label();
            this.m_TPCheckComboBoxSchemeCategory = new FennoRel.CTickerPlantCheckComboBoxMVT();
            this.m_LabelSubSchemeCategory = new System.Windows.Forms.Label();
            this.m_TPComboBoxMainSchemeCategory = new FennoRel.CTickerPlantComboBox();
            this.m_LabelMainSchemeCategory = new System.Windows.Forms.Label();
            this.m_TPCheckComboBoxPlan = new FennoRel.CTickerPlantCheckComboBoxMVT();
            this.m_LabelPlan = new System.Windows.Forms.Label();
            this.m_TPComboBoxSchemeType = new FennoRel.CTickerPlantCheckComboBoxMVT();
            this.m_TPComboBoxMutualFundName = new FennoRel.CTickerPlantCheckComboBoxMVT();
            this.m_btnFilters = new System.Windows.Forms.Button();
            this.m_LabelOrderBy = new System.Windows.Forms.Label();
            this.m_TPComboBoxOrderBy = new FennoRel.CTickerPlantComboBox();
            this.m_BtnApply = new System.Windows.Forms.Button();
            this.m_btnZoomOut = new System.Windows.Forms.Button();
            this.m_LabelMutualFundName = new System.Windows.Forms.Label();
            this.m_btnZoomIn = new System.Windows.Forms.Button();
            this.m_LabelSchemeType = new System.Windows.Forms.Label();
            this.m_dgvGridView = new FennoRel.TickerPlantPagingDataGridView();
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
            this.m_ToolStripMenuItemChart = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemWindowOption = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemMaximize = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemRestore = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemMinimize = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemClose = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemManageObject = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemCopyObject = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemCutObject = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolTipCompareFunds = new System.Windows.Forms.ToolTip(this.components);
            this.m_PanelGridView = new System.Windows.Forms.Panel();
            this.m_PanelBody = new System.Windows.Forms.Panel();
            this.m_PanelLabel = new System.Windows.Forms.Panel();
            this.m_TxtBoxLabel = new System.Windows.Forms.TextBox();
            this.m_PanelHeader.SuspendLayout();
            this.m_ContextMenuStrip.SuspendLayout();
            this.m_PanelGridView.SuspendLayout();
            this.m_PanelBody.SuspendLayout();
            this.m_PanelLabel.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_PanelHeader
            // 
            this.m_PanelHeader.Controls.Add(this.m_TextBoxSchemeName);
            this.m_PanelHeader.Controls.Add(this.m_LabelSchemeName);
            this.m_PanelHeader.Controls.Add(this.m_TPCheckComboBoxSchemeCategory);
            this.m_PanelHeader.Controls.Add(this.m_LabelSubSchemeCategory);
            this.m_PanelHeader.Controls.Add(this.m_TPComboBoxMainSchemeCategory);
            this.m_PanelHeader.Controls.Add(this.m_LabelMainSchemeCategory);
            this.m_PanelHeader.Controls.Add(this.m_TPCheckComboBoxPlan);
            this.m_PanelHeader.Controls.Add(this.m_LabelPlan);
            this.m_PanelHeader.Controls.Add(this.m_TPComboBoxSchemeType);
            this.m_PanelHeader.Controls.Add(this.m_TPComboBoxMutualFundName);
            this.m_PanelHeader.Controls.Add(this.m_btnFilters);
            this.m_PanelHeader.Controls.Add(this.m_LabelOrderBy);
            this.m_PanelHeader.Controls.Add(this.m_TPComboBoxOrderBy);
            this.m_PanelHeader.Controls.Add(this.m_BtnApply);
            this.m_PanelHeader.Controls.Add(this.m_btnZoomOut);
            this.m_PanelHeader.Controls.Add(this.m_LabelMutualFundName);
            this.m_PanelHeader.Controls.Add(this.m_btnZoomIn);
            this.m_PanelHeader.Controls.Add(this.m_LabelSchemeType);
            this.m_PanelHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_PanelHeader.Location = new System.Drawing.Point(0, 0);
            this.m_PanelHeader.Name = "m_PanelHeader";
            this.m_PanelHeader.Size = new System.Drawing.Size(1245, 70);
            this.m_PanelHeader.TabIndex = 16;
            // 
            // m_TextBoxSchemeName
            // 
            this.m_TextBoxSchemeName.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.m_TextBoxSchemeName.Location = new System.Drawing.Point(496, 41);
            this.m_TextBoxSchemeName.Name = "m_TextBoxSchemeName";
            this.m_TextBoxSchemeName.Size = new System.Drawing.Size(92, 20);
            this.m_TextBoxSchemeName.TabIndex = 37;
            this.m_TextBoxSchemeName.KeyUp += new System.Windows.Forms.KeyEventHandler(this.m_TextBoxSchemeName_KeyUp);
            // 
            // m_LabelSchemeName
            // 
            this.m_LabelSchemeName.AutoSize = true;
            this.m_LabelSchemeName.Location = new System.Drawing.Point(413, 45);
            this.m_LabelSchemeName.Margin = new System.Windows.Forms.Padding(30);
            this.m_LabelSchemeName.Name = "m_LabelSchemeName";
            this.m_LabelSchemeName.Size = new System.Drawing.Size(80, 13);
            this.m_LabelSchemeName.TabIndex = 36;
            this.m_LabelSchemeName.Text = "Scheme Name:";
            // 
            // m_TPCheckComboBoxSchemeCategory
            // 
            this.m_TPCheckComboBoxSchemeCategory.CheckOnClick = true;
            this.m_TPCheckComboBoxSchemeCategory.DisplayMember = "Name";
            this.m_TPCheckComboBoxSchemeCategory.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.m_TPCheckComboBoxSchemeCategory.DropDownHeight = 1;
            this.m_TPCheckComboBoxSchemeCategory.FormattingEnabled = true;
            this.m_TPCheckComboBoxSchemeCategory.IntegralHeight = false;
            this.m_TPCheckComboBoxSchemeCategory.Location = new System.Drawing.Point(149, 41);
            this.m_TPCheckComboBoxSchemeCategory.MaxDropDownItems = 20;
            this.m_TPCheckComboBoxSchemeCategory.Name = "m_TPCheckComboBoxSchemeCategory";
            this.m_TPCheckComboBoxSchemeCategory.ShowSelection = false;
            this.m_TPCheckComboBoxSchemeCategory.Size = new System.Drawing.Size(240, 21);
            this.m_TPCheckComboBoxSchemeCategory.TabIndex = 35;
            this.m_TPCheckComboBoxSchemeCategory.Text = "Select Sub Category";
            this.m_TPCheckComboBoxSchemeCategory.ValueSeparator = ", ";
            this.m_TPCheckComboBoxSchemeCategory.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.m_TPCheckComboBoxSchemeCategory_CheckStateChanged);
            // 
            // m_LabelSubSchemeCategory
            // 
            this.m_LabelSubSchemeCategory.AutoSize = true;
            this.m_LabelSubSchemeCategory.Location = new System.Drawing.Point(71, 44);
            this.m_LabelSubSchemeCategory.Margin = new System.Windows.Forms.Padding(30);
            this.m_LabelSubSchemeCategory.Name = "m_LabelSubSchemeCategory";
            this.m_LabelSubSchemeCategory.Size = new System.Drawing.Size(74, 13);
            this.m_LabelSubSchemeCategory.TabIndex = 34;
            this.m_LabelSubSchemeCategory.Text = "Sub Category:";
            // 
            // m_TPComboBoxMainSchemeCategory
            // 
            this.m_TPComboBoxMainSchemeCategory.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_TPComboBoxMainSchemeCategory.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPComboBoxMainSchemeCategory.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_TPComboBoxMainSchemeCategory.FormattingEnabled = true;
            this.m_TPComboBoxMainSchemeCategory.Location = new System.Drawing.Point(702, 10);
            this.m_TPComboBoxMainSchemeCategory.Name = "m_TPComboBoxMainSchemeCategory";
            this.m_TPComboBoxMainSchemeCategory.Size = new System.Drawing.Size(99, 21);
            this.m_TPComboBoxMainSchemeCategory.TabIndex = 33;
            this.m_TPComboBoxMainSchemeCategory.SelectedIndexChanged += new System.EventHandler(this.m_TPComboBoxMainSchemeCategory_SelectedIndexChanged);
            // 
            // m_LabelMainSchemeCategory
            // 
            this.m_LabelMainSchemeCategory.AutoSize = true;
            this.m_LabelMainSchemeCategory.Location = new System.Drawing.Point(642, 15);
            this.m_LabelMainSchemeCategory.Margin = new System.Windows.Forms.Padding(30);
            this.m_LabelMainSchemeCategory.Name = "m_LabelMainSchemeCategory";
            this.m_LabelMainSchemeCategory.Size = new System.Drawing.Size(55, 13);
            this.m_LabelMainSchemeCategory.TabIndex = 32;
            this.m_LabelMainSchemeCategory.Text = " Category:";
            // 
            // m_TPCheckComboBoxPlan
            // 
            this.m_TPCheckComboBoxPlan.CheckOnClick = true;
            this.m_TPCheckComboBoxPlan.DisplayMember = "Name";
            this.m_TPCheckComboBoxPlan.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.m_TPCheckComboBoxPlan.DropDownHeight = 1;
            this.m_TPCheckComboBoxPlan.FormattingEnabled = true;
            this.m_TPCheckComboBoxPlan.IntegralHeight = false;
            this.m_TPCheckComboBoxPlan.Location = new System.Drawing.Point(538, 11);
            this.m_TPCheckComboBoxPlan.MaxDropDownItems = 20;
            this.m_TPCheckComboBoxPlan.Name = "m_TPCheckComboBoxPlan";
            this.m_TPCheckComboBoxPlan.ShowSelection = false;
            this.m_TPCheckComboBoxPlan.Size = new System.Drawing.Size(92, 21);
            this.m_TPCheckComboBoxPlan.TabIndex = 31;
            this.m_TPCheckComboBoxPlan.Text = "Select Plan";
            this.m_TPCheckComboBoxPlan.ValueSeparator = ", ";
            this.m_TPCheckComboBoxPlan.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.m_TPCheckComboBoxPlan_CheckStateChanged);
            // 
            // m_LabelPlan
            // 
            this.m_LabelPlan.AutoSize = true;
            this.m_LabelPlan.Location = new System.Drawing.Point(504, 15);
            this.m_LabelPlan.Margin = new System.Windows.Forms.Padding(30);
            this.m_LabelPlan.Name = "m_LabelPlan";
            this.m_LabelPlan.Size = new System.Drawing.Size(31, 13);
            this.m_LabelPlan.TabIndex = 30;
            this.m_LabelPlan.Text = "Plan:";
            // 
            // m_TPComboBoxSchemeType
            // 
            this.m_TPComboBoxSchemeType.CheckOnClick = true;
            this.m_TPComboBoxSchemeType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.m_TPComboBoxSchemeType.DropDownHeight = 1;
            this.m_TPComboBoxSchemeType.FormattingEnabled = true;
            this.m_TPComboBoxSchemeType.IntegralHeight = false;
            this.m_TPComboBoxSchemeType.Location = new System.Drawing.Point(415, 11);
            this.m_TPComboBoxSchemeType.Name = "m_TPComboBoxSchemeType";
            this.m_TPComboBoxSchemeType.ShowSelection = false;
            this.m_TPComboBoxSchemeType.Size = new System.Drawing.Size(76, 21);
            this.m_TPComboBoxSchemeType.TabIndex = 26;
            this.m_TPComboBoxSchemeType.ValueSeparator = ", ";
            this.m_TPComboBoxSchemeType.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.m_TPComboBoxSchemeType_ItemCheck);
            // 
            // m_TPComboBoxMutualFundName
            // 
            this.m_TPComboBoxMutualFundName.CheckOnClick = true;
            this.m_TPComboBoxMutualFundName.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.m_TPComboBoxMutualFundName.DropDownHeight = 1;
            this.m_TPComboBoxMutualFundName.FormattingEnabled = true;
            this.m_TPComboBoxMutualFundName.IntegralHeight = false;
            this.m_TPComboBoxMutualFundName.Location = new System.Drawing.Point(149, 10);
            this.m_TPComboBoxMutualFundName.Name = "m_TPComboBoxMutualFundName";
            this.m_TPComboBoxMutualFundName.ShowSelection = false;
            this.m_TPComboBoxMutualFundName.Size = new System.Drawing.Size(170, 21);
            this.m_TPComboBoxMutualFundName.TabIndex = 24;
            this.m_TPComboBoxMutualFundName.ValueSeparator = ", ";
            this.m_TPComboBoxMutualFundName.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.m_TPComboBoxMutualFundName_ItemCheck);
            // 
            // m_btnFilters
            // 
            this.m_btnFilters.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_btnFilters.Location = new System.Drawing.Point(765, 40);
            this.m_btnFilters.Name = "m_btnFilters";
            this.m_btnFilters.Size = new System.Drawing.Size(45, 22);
            this.m_btnFilters.TabIndex = 23;
            this.m_btnFilters.Text = "Filter";
            this.m_ToolTipCompareFunds.SetToolTip(this.m_btnFilters, "Filter");
            this.m_btnFilters.UseVisualStyleBackColor = true;
            this.m_btnFilters.Click += new System.EventHandler(this.m_btnFilters_Click);
            // 
            // m_LabelOrderBy
            // 
            this.m_LabelOrderBy.AutoSize = true;
            this.m_LabelOrderBy.Location = new System.Drawing.Point(601, 46);
            this.m_LabelOrderBy.Margin = new System.Windows.Forms.Padding(30);
            this.m_LabelOrderBy.Name = "m_LabelOrderBy";
            this.m_LabelOrderBy.Size = new System.Drawing.Size(51, 13);
            this.m_LabelOrderBy.TabIndex = 22;
            this.m_LabelOrderBy.Text = "Order By:";
            // 
            // m_TPComboBoxOrderBy
            // 
            this.m_TPComboBoxOrderBy.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_TPComboBoxOrderBy.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPComboBoxOrderBy.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_TPComboBoxOrderBy.FormattingEnabled = true;
            this.m_TPComboBoxOrderBy.Location = new System.Drawing.Point(656, 41);
            this.m_TPComboBoxOrderBy.Name = "m_TPComboBoxOrderBy";
            this.m_TPComboBoxOrderBy.Size = new System.Drawing.Size(99, 21);
            this.m_TPComboBoxOrderBy.TabIndex = 4;
            // 
            // m_BtnApply
            // 
            this.m_BtnApply.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_BtnApply.Location = new System.Drawing.Point(818, 40);
            this.m_BtnApply.Name = "m_BtnApply";
            this.m_BtnApply.Size = new System.Drawing.Size(47, 22);
            this.m_BtnApply.TabIndex = 17;
            this.m_BtnApply.Text = "Apply";
            this.m_ToolTipCompareFunds.SetToolTip(this.m_BtnApply, "Apply");
            this.m_BtnApply.UseVisualStyleBackColor = true;
            this.m_BtnApply.Click += new System.EventHandler(this.m_BtnApply_Click);
            // 
            // m_btnZoomOut
            // 
            this.m_btnZoomOut.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_btnZoomOut.Location = new System.Drawing.Point(33, 4);
            this.m_btnZoomOut.Name = "m_btnZoomOut";
            this.m_btnZoomOut.Size = new System.Drawing.Size(30, 23);
            this.m_btnZoomOut.TabIndex = 19;
            this.m_btnZoomOut.Text = "A-";
            this.m_btnZoomOut.UseVisualStyleBackColor = true;
            this.m_btnZoomOut.Click += new System.EventHandler(this.m_btnZoomOut_Click);
            // 
            // m_LabelMutualFundName
            // 
            this.m_LabelMutualFundName.AutoSize = true;
            this.m_LabelMutualFundName.Location = new System.Drawing.Point(75, 12);
            this.m_LabelMutualFundName.Margin = new System.Windows.Forms.Padding(30);
            this.m_LabelMutualFundName.Name = "m_LabelMutualFundName";
            this.m_LabelMutualFundName.Size = new System.Drawing.Size(69, 13);
            this.m_LabelMutualFundName.TabIndex = 3;
            this.m_LabelMutualFundName.Text = "Mutual Fund:";
            // 
            // m_btnZoomIn
            // 
            this.m_btnZoomIn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_btnZoomIn.Location = new System.Drawing.Point(3, 4);
            this.m_btnZoomIn.Name = "m_btnZoomIn";
            this.m_btnZoomIn.Size = new System.Drawing.Size(30, 23);
            this.m_btnZoomIn.TabIndex = 18;
            this.m_btnZoomIn.Text = "A+";
            this.m_btnZoomIn.UseVisualStyleBackColor = true;
            this.m_btnZoomIn.Click += new System.EventHandler(this.m_btnZoomIn_Click);
            // 
            // m_LabelSchemeType
            // 
            this.m_LabelSchemeType.AutoSize = true;
            this.m_LabelSchemeType.Location = new System.Drawing.Point(335, 14);
            this.m_LabelSchemeType.Margin = new System.Windows.Forms.Padding(30);
            this.m_LabelSchemeType.Name = "m_LabelSchemeType";
            this.m_LabelSchemeType.Size = new System.Drawing.Size(76, 13);
            this.m_LabelSchemeType.TabIndex = 11;
            this.m_LabelSchemeType.Text = "Scheme Type:";
            // 
            // m_dgvGridView
            // 
            this.m_dgvGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dgvGridView.Location = new System.Drawing.Point(0, 0);
            this.m_dgvGridView.Name = "m_dgvGridView";
            this.m_dgvGridView.Size = new System.Drawing.Size(1245, 358);
            this.m_dgvGridView.TabIndex = 7;
            this.m_dgvGridView.TPDataSource = null;
            this.m_dgvGridView.TPNoOfRecords = ((short)(0));
            this.m_dgvGridView.TPSetZeroToBlank = true;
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
            this.m_ToolStripMenuItemChart,
            this.m_ToolStripMenuItemWindowOption,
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
            this.m_ToolStripMenuItemExportExcel.Click += new System.EventHandler(this.m_MenuItemExportToExcel_Click);
            // 
            // m_ToolStripMenuItemChart
            // 
            this.m_ToolStripMenuItemChart.Name = "m_ToolStripMenuItemChart";
            this.m_ToolStripMenuItemChart.ShortcutKeys = System.Windows.Forms.Keys.F6;
            this.m_ToolStripMenuItemChart.Size = new System.Drawing.Size(181, 22);
            this.m_ToolStripMenuItemChart.Text = "Chart";
            this.m_ToolStripMenuItemChart.Click += new System.EventHandler(this.m_ToolStripMenuItemChart_Click);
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
            // m_PanelGridView
            // 
            this.m_PanelGridView.Controls.Add(this.m_dgvGridView);
            this.m_PanelGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_PanelGridView.Location = new System.Drawing.Point(0, 70);
            this.m_PanelGridView.Name = "m_PanelGridView";
            this.m_PanelGridView.Size = new System.Drawing.Size(1245, 358);
            this.m_PanelGridView.TabIndex = 18;
            // 
            // m_PanelBody
            // 
            this.m_PanelBody.Controls.Add(this.m_PanelGridView);
            this.m_PanelBody.Controls.Add(this.m_PanelHeader);
            this.m_PanelBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_PanelBody.Location = new System.Drawing.Point(0, 27);
            this.m_PanelBody.Name = "m_PanelBody";
            this.m_PanelBody.Size = new System.Drawing.Size(1245, 428);
            this.m_PanelBody.TabIndex = 19;
            // 
            // m_PanelLabel
            // 
            this.m_PanelLabel.Controls.Add(this.m_TxtBoxLabel);
            this.m_PanelLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_PanelLabel.Location = new System.Drawing.Point(0, 0);
            this.m_PanelLabel.Name = "m_PanelLabel";
            this.m_PanelLabel.Size = new System.Drawing.Size(1245, 27);
            this.m_PanelLabel.TabIndex = 19;
            // 
            // m_TxtBoxLabel
            // 
            this.m_TxtBoxLabel.BackColor = System.Drawing.SystemColors.Highlight;
            this.m_TxtBoxLabel.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.m_TxtBoxLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TxtBoxLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_TxtBoxLabel.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.m_TxtBoxLabel.Location = new System.Drawing.Point(0, 0);
            this.m_TxtBoxLabel.Name = "m_TxtBoxLabel";
            this.m_TxtBoxLabel.Size = new System.Drawing.Size(1245, 21);
            this.m_TxtBoxLabel.TabIndex = 0;
            this.m_TxtBoxLabel.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.m_TxtBoxLabel.TextChanged += new System.EventHandler(this.m_TxtBoxLabel_TextChanged);
            this.m_TxtBoxLabel.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_TxtBoxLabel_KeyDown);
            this.m_TxtBoxLabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_TxtBoxLabel_MouseDown);
            this.m_TxtBoxLabel.LostFocus += new System.EventHandler(this.m_TxtBoxLabel_LostFocus);
            // 
            // CFrmMutualFundScreener
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1245, 455);
            this.Controls.Add(this.m_PanelBody);
            this.Controls.Add(this.m_PanelLabel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "CFrmMutualFundScreener";
            this.Text = "Mutual Funds - MF Screener";
            this.Load += new System.EventHandler(this.CFrmMutualFundScreener_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CFrmMutualFundScreener_KeyDown);
            this.m_PanelHeader.ResumeLayout(false);
            this.m_PanelHeader.PerformLayout();
            this.m_ContextMenuStrip.ResumeLayout(false);
            this.m_PanelGridView.ResumeLayout(false);
            this.m_PanelBody.ResumeLayout(false);
            this.m_PanelLabel.ResumeLayout(false);
            this.m_PanelLabel.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
