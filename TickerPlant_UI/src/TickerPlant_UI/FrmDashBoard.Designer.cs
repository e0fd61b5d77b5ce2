namespace TickerPlant_UI
{
    public partial class FrmDashBoard : frmUIBaseAsync
    {
        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmDashBoard));
            this.m_ContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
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
            this.m_ToolStripMenuItemMaximize = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemRestore = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemMinimize = new System.Windows.Forms.ToolStripMenuItem();
            this.m_PanelLabel = new System.Windows.Forms.Panel();
            this.m_TxtBoxLabel = new System.Windows.Forms.TextBox();
            this.m_PanelBody = new System.Windows.Forms.Panel();
            this.m_PanelDataGrid = new System.Windows.Forms.Panel();
            this.m_SplitContainerMainVertical = new System.Windows.Forms.SplitContainer();
            this.m_dgvGridView = new FennoRel.DataGridViewControl();
            sIndicator = new System.Windows.Forms.DataGridViewTextBoxColumn();
            s5Mins = new System.Windows.Forms.DataGridViewImageColumn();
            s10Mins = new System.Windows.Forms.DataGridViewImageColumn();
            s15Mins = new System.Windows.Forms.DataGridViewImageColumn();
            s30Mins = new System.Windows.Forms.DataGridViewImageColumn();
            s1Hours = new System.Windows.Forms.DataGridViewImageColumn();
            sDaily = new System.Windows.Forms.DataGridViewImageColumn();
            sWeekly = new System.Windows.Forms.DataGridViewImageColumn();
            this.m_SplitHorizontal = new System.Windows.Forms.SplitContainer();
            this.m_dgvGridViewBearish_Bullish = new FennoRel.DataGridViewControl();
            sDifferentPeriod = new System.Windows.Forms.DataGridViewTextBoxColumn();
            sBullish = new System.Windows.Forms.DataGridViewTextBoxColumn();
            sBearish = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_PanelHorizontalBearishBullish = new System.Windows.Forms.Panel();
            this.m_SpiltHorizontalForBearishBullish = new System.Windows.Forms.SplitContainer();
            this.m_PanelBullishCount = new System.Windows.Forms.Panel();
            this.m_btnBullishCount = new FennoRel.CTickerPlantButton();
            this.m_lblBullish = new FennoRel.CTickerPlantLabel();
            this.m_PanelBearishCount = new System.Windows.Forms.Panel();
            this.m_btnBearishCount = new FennoRel.CTickerPlantButton();
            this.m_lblBearish = new FennoRel.CTickerPlantLabel();
            this.m_labelTechnicalIndicator = new FennoRel.CTickerPlantLabel();
            this.m_PanelHeader = new System.Windows.Forms.Panel();
            this.m_TPChkAutoRefresh = new FennoRel.CTickerPlantCheckBox();
            this.m_ButtonLinkUnlink = new FennoRel.CTickerPlantButton();
            this.m_BtnRefresh = new System.Windows.Forms.Button();
            this.m_lblIndicators = new System.Windows.Forms.Label();
            this.m_TPComboBoxSelectScheme = new FennoRel.CTickerPlantCheckComboBoxMVT();
            this.m_btnZoomOut = new System.Windows.Forms.Button();
            this.m_btnZoomIn = new System.Windows.Forms.Button();
            this.m_ContextMenuStrip.SuspendLayout();
            this.m_PanelLabel.SuspendLayout();
            this.m_PanelBody.SuspendLayout();
            this.m_PanelDataGrid.SuspendLayout();
            this.m_SplitContainerMainVertical.Panel1.SuspendLayout();
            this.m_SplitContainerMainVertical.Panel2.SuspendLayout();
            this.m_SplitContainerMainVertical.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridView)).BeginInit();
            this.m_SplitHorizontal.Panel1.SuspendLayout();
            this.m_SplitHorizontal.Panel2.SuspendLayout();
            this.m_SplitHorizontal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridViewBearish_Bullish)).BeginInit();
            this.m_PanelHorizontalBearishBullish.SuspendLayout();
            this.m_SpiltHorizontalForBearishBullish.Panel1.SuspendLayout();
            this.m_SpiltHorizontalForBearishBullish.Panel2.SuspendLayout();
            this.m_SpiltHorizontalForBearishBullish.SuspendLayout();
            this.m_PanelBullishCount.SuspendLayout();
            this.m_PanelBearishCount.SuspendLayout();
            this.m_PanelHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_ContextMenuStrip
            // 
            this.m_ContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemSelectField,
            this.m_ToolStripMenuItemScrollBars,
            this.m_ToolStripMenuItemVisualSettings,
            this.m_ToolStripMenuItemShowHide});
            this.m_ContextMenuStrip.Name = "m_ContextMenuStrip";
            this.m_ContextMenuStrip.Size = new System.Drawing.Size(155, 92);
            this.m_ContextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.m_ContextMenuStrip_Opening);
            // 
            // m_ToolStripMenuItemSelectField
            // 
            this.m_ToolStripMenuItemSelectField.Name = "m_ToolStripMenuItemSelectField";
            this.m_ToolStripMenuItemSelectField.Size = new System.Drawing.Size(154, 22);
            this.m_ToolStripMenuItemSelectField.Text = "Select Fields";
            this.m_ToolStripMenuItemSelectField.Click += new System.EventHandler(this.m_ToolStripMenuItemSelectField_Click_1);
            // 
            // m_ToolStripMenuItemScrollBars
            // 
            this.m_ToolStripMenuItemScrollBars.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemScrollBarNone,
            this.m_ToolStripMenuItemScrollBarHorizontal,
            this.m_ToolStripMenuItemScrollBarVertical,
            this.m_ToolStripMenuItemScrollBarBoth});
            this.m_ToolStripMenuItemScrollBars.Name = "m_ToolStripMenuItemScrollBars";
            this.m_ToolStripMenuItemScrollBars.Size = new System.Drawing.Size(154, 22);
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
            this.m_ToolStripMenuItemVisualSettings.Size = new System.Drawing.Size(154, 22);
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
            this.m_ToolStripMenuItemShowHide.Size = new System.Drawing.Size(154, 22);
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
            // m_PanelLabel
            // 
            this.m_PanelLabel.Controls.Add(this.m_TxtBoxLabel);
            this.m_PanelLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_PanelLabel.Location = new System.Drawing.Point(0, 0);
            this.m_PanelLabel.Name = "m_PanelLabel";
            this.m_PanelLabel.Size = new System.Drawing.Size(970, 27);
            this.m_PanelLabel.TabIndex = 19;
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
            this.m_TxtBoxLabel.Size = new System.Drawing.Size(970, 27);
            this.m_TxtBoxLabel.TabIndex = 0;
            this.m_TxtBoxLabel.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.m_TxtBoxLabel.TextChanged += new System.EventHandler(this.m_TxtBoxLabel_TextChanged);
            this.m_TxtBoxLabel.LostFocus += new System.EventHandler(m_TxtBoxLabel_LostFocus);
            this.m_TxtBoxLabel.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_TxtBoxLabel_KeyDown);
            this.m_TxtBoxLabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_TxtBoxLabel_MouseDown);
            // 
            // m_PanelBody
            // 
            this.m_PanelBody.Controls.Add(this.m_PanelDataGrid);
            this.m_PanelBody.Controls.Add(this.m_PanelHeader);
            this.m_PanelBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_PanelBody.Location = new System.Drawing.Point(0, 27);
            this.m_PanelBody.Name = "m_PanelBody";
            this.m_PanelBody.Size = new System.Drawing.Size(970, 325);
            this.m_PanelBody.TabIndex = 22;
            // 
            // m_PanelDataGrid
            // 
            this.m_PanelDataGrid.Controls.Add(this.m_SplitContainerMainVertical);
            this.m_PanelDataGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_PanelDataGrid.Location = new System.Drawing.Point(0, 29);
            this.m_PanelDataGrid.Name = "m_PanelDataGrid";
            this.m_PanelDataGrid.Size = new System.Drawing.Size(970, 296);
            this.m_PanelDataGrid.TabIndex = 16;
            // 
            // m_SplitContainerMainVertical
            // 
            this.m_SplitContainerMainVertical.BackColor = System.Drawing.Color.Black;
            this.m_SplitContainerMainVertical.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_SplitContainerMainVertical.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_SplitContainerMainVertical.ForeColor = System.Drawing.Color.Transparent;
            this.m_SplitContainerMainVertical.Location = new System.Drawing.Point(0, 0);
            this.m_SplitContainerMainVertical.Name = "m_SplitContainerMainVertical";
            // 
            // m_SplitContainerMainVertical.Panel1
            // 
            this.m_SplitContainerMainVertical.Panel1.Controls.Add(this.m_dgvGridView);
            // 
            // m_SplitContainerMainVertical.Panel2
            // 
            this.m_SplitContainerMainVertical.Panel2.Controls.Add(this.m_SplitHorizontal);
            this.m_SplitContainerMainVertical.Size = new System.Drawing.Size(970, 296);
            this.m_SplitContainerMainVertical.SplitterDistance = 621;
            this.m_SplitContainerMainVertical.SplitterWidth = 1;
            this.m_SplitContainerMainVertical.TabIndex = 19;
            // 
            // m_dgvGridView
            // 
            this.m_dgvGridView.AllowUserToAddRows = false;
            this.m_dgvGridView.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.m_dgvGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.m_dgvGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            sIndicator,
            s5Mins,
            s10Mins,
            s15Mins,
            s30Mins,
            s1Hours,
            sDaily,
            sWeekly});
            this.m_dgvGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dgvGridView.EnableHeadersVisualStyles = false;
            this.m_dgvGridView.Location = new System.Drawing.Point(0, 0);
            this.m_dgvGridView.Name = "m_dgvGridView";
            this.m_dgvGridView.Size = new System.Drawing.Size(617, 292);
            this.m_dgvGridView.TabIndex = 0;
            this.m_dgvGridView.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_dgvGridView_CellDoubleClick);
            this.m_dgvGridView.ColumnDisplayIndexChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.m_dgvGridView_ColumnDisplayIndexChanged);
            this.m_dgvGridView.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.m_dgvGridView_ColumnWidthChanged);
            this.m_dgvGridView.DragDrop += new System.Windows.Forms.DragEventHandler(this.m_dgvGridView_DragDrop);
            this.m_dgvGridView.DragEnter += new System.Windows.Forms.DragEventHandler(this.m_dgvGridView_DragEnter);
            // 
            // sIndicator
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            sIndicator.DefaultCellStyle = dataGridViewCellStyle2;
            sIndicator.HeaderText = TERMINAL_COLUMN_DISPLAY_NAME_SINDICATOR;
            sIndicator.Name = TERMINAL_COLUMN_SINDICATOR;
            sIndicator.Width = 150;
            // 
            // s5Mins
            // 
            s5Mins.HeaderText = TERMINAL_COLUMN_DISPLAY_NAME_5MINS;
            s5Mins.Name = TERMINAL_COLUMN_5MINS;
            s5Mins.Width = 60;
            // 
            // s10Mins
            // 
            s10Mins.HeaderText = TERMINAL_COLUMN_DISPLAY_NAME_10MINS;
            s10Mins.Name = TERMINAL_COLUMN_10MINS;
            s10Mins.Width = 60;
            // 
            // s15Mins
            // 
            s15Mins.HeaderText = TERMINAL_COLUMN_DISPLAY_NAME_15MINS;
            s15Mins.Name = TERMINAL_COLUMN_15MINS;
            s15Mins.Width = 60;
            // 
            // s30Mins
            // 
            s30Mins.HeaderText = TERMINAL_COLUMN_DISPLAY_NAME_30MINS;
            s30Mins.Name = TERMINAL_COLUMN_30MINS;
            s30Mins.Width = 60;
            // 
            // s1Hours
            // 
            s1Hours.HeaderText = TERMINAL_COLUMN_DISPLAY_NAME_1HOUR;
            s1Hours.Name = TERMINAL_COLUMN_1HOUR;
            s1Hours.Width = 60;
            // 
            // sDaily
            // 
            sDaily.HeaderText = TERMINAL_COLUMN_DISPLAY_NAME_DAILY;
            sDaily.Name = TERMINAL_COLUMN_DAILY;
            sDaily.Width = 60;
            // 
            // sWeekly
            // 
            sWeekly.HeaderText = TERMINAL_COLUMN_DISPLAY_NAME_WEEKLY;
            sWeekly.Name = TERMINAL_COLUMN_WEEKLY;
            sWeekly.Width = 60;
            // 
            // m_SplitHorizontal
            // 
            this.m_SplitHorizontal.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_SplitHorizontal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_SplitHorizontal.Location = new System.Drawing.Point(0, 0);
            this.m_SplitHorizontal.Name = "m_SplitHorizontal";
            this.m_SplitHorizontal.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // m_SplitHorizontal.Panel1
            // 
            this.m_SplitHorizontal.Panel1.Controls.Add(this.m_dgvGridViewBearish_Bullish);
            // 
            // m_SplitHorizontal.Panel2
            // 
            this.m_SplitHorizontal.Panel2.Controls.Add(this.m_PanelHorizontalBearishBullish);
            this.m_SplitHorizontal.Size = new System.Drawing.Size(348, 296);
            this.m_SplitHorizontal.SplitterDistance = 178;
            this.m_SplitHorizontal.SplitterWidth = 1;
            this.m_SplitHorizontal.TabIndex = 0;
            // 
            // m_dgvGridViewBearish_Bullish
            // 
            this.m_dgvGridViewBearish_Bullish.AllowUserToAddRows = false;
            this.m_dgvGridViewBearish_Bullish.AllowUserToDeleteRows = false;
            this.m_dgvGridViewBearish_Bullish.AllowUserToResizeColumns = false;
            this.m_dgvGridViewBearish_Bullish.AllowUserToResizeRows = false;
            this.m_dgvGridViewBearish_Bullish.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dgvGridViewBearish_Bullish.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            sDifferentPeriod,
            sBullish,
            sBearish});
            this.m_dgvGridViewBearish_Bullish.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dgvGridViewBearish_Bullish.EnableHeadersVisualStyles = false;
            this.m_dgvGridViewBearish_Bullish.Location = new System.Drawing.Point(0, 0);
            this.m_dgvGridViewBearish_Bullish.Name = "m_dgvGridViewBearish_Bullish";
            this.m_dgvGridViewBearish_Bullish.Size = new System.Drawing.Size(344, 174);
            this.m_dgvGridViewBearish_Bullish.TabIndex = 1;
            this.m_dgvGridViewBearish_Bullish.ColumnDisplayIndexChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.m_dgvGridViewBearish_Bullish_ColumnDisplayIndexChanged);
            this.m_dgvGridViewBearish_Bullish.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.m_dgvGridViewBearish_Bullish_ColumnWidthChanged);
            // 
            // sDifferentPeriod
            // 
            sDifferentPeriod.HeaderText = "DifferentPeriod";
            sDifferentPeriod.Name = TERMINAL_COLUMN_SDIFFERENT_PERIOD;
            // 
            // sBullish
            // 
            sBullish.HeaderText = TERMINAL_COLUMN_DISPLAY_NAME_BULLISH;
            sBullish.Name = TERMINAL_COLUMN_BULLISH;
            // 
            // sBearish
            // 
            sBearish.HeaderText = TERMINAL_COLUMN_DISPLAY_NAME_BEARISH;
            sBearish.Name = TERMINAL_COLUMN_BEARISH;
            // 
            // m_PanelHorizontalBearishBullish
            // 
            this.m_PanelHorizontalBearishBullish.Controls.Add(this.m_SpiltHorizontalForBearishBullish);
            this.m_PanelHorizontalBearishBullish.Controls.Add(this.m_labelTechnicalIndicator);
            this.m_PanelHorizontalBearishBullish.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_PanelHorizontalBearishBullish.Location = new System.Drawing.Point(0, 0);
            this.m_PanelHorizontalBearishBullish.Name = "m_PanelHorizontalBearishBullish";
            this.m_PanelHorizontalBearishBullish.Size = new System.Drawing.Size(344, 113);
            this.m_PanelHorizontalBearishBullish.TabIndex = 0;
            // 
            // m_SpiltHorizontalForBearishBullish
            // 
            this.m_SpiltHorizontalForBearishBullish.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_SpiltHorizontalForBearishBullish.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_SpiltHorizontalForBearishBullish.IsSplitterFixed = true;
            this.m_SpiltHorizontalForBearishBullish.Location = new System.Drawing.Point(0, 13);
            this.m_SpiltHorizontalForBearishBullish.Name = "m_SpiltHorizontalForBearishBullish";
            this.m_SpiltHorizontalForBearishBullish.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // m_SpiltHorizontalForBearishBullish.Panel1
            // 
            this.m_SpiltHorizontalForBearishBullish.Panel1.Controls.Add(this.m_PanelBullishCount);
            this.m_SpiltHorizontalForBearishBullish.Panel1.Controls.Add(this.m_lblBullish);
            // 
            // m_SpiltHorizontalForBearishBullish.Panel2
            // 
            this.m_SpiltHorizontalForBearishBullish.Panel2.Controls.Add(this.m_PanelBearishCount);
            this.m_SpiltHorizontalForBearishBullish.Panel2.Controls.Add(this.m_lblBearish);
            this.m_SpiltHorizontalForBearishBullish.Size = new System.Drawing.Size(344, 100);
            this.m_SpiltHorizontalForBearishBullish.SplitterDistance = 49;
            this.m_SpiltHorizontalForBearishBullish.SplitterWidth = 1;
            this.m_SpiltHorizontalForBearishBullish.TabIndex = 6;
            // 
            // m_PanelBullishCount
            // 
            this.m_PanelBullishCount.Controls.Add(this.m_btnBullishCount);
            this.m_PanelBullishCount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_PanelBullishCount.Location = new System.Drawing.Point(0, 13);
            this.m_PanelBullishCount.Name = "m_PanelBullishCount";
            this.m_PanelBullishCount.Size = new System.Drawing.Size(340, 32);
            this.m_PanelBullishCount.TabIndex = 1;
            // 
            // m_btnBullishCount
            // 
            this.m_btnBullishCount.BackColor = System.Drawing.Color.Green;
            this.m_btnBullishCount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_btnBullishCount.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.m_btnBullishCount.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_btnBullishCount.ForeColor = System.Drawing.Color.White;
            this.m_btnBullishCount.Location = new System.Drawing.Point(0, 0);
            this.m_btnBullishCount.Name = "m_btnBullishCount";
            this.m_btnBullishCount.Size = new System.Drawing.Size(340, 32);
            this.m_btnBullishCount.TabIndex = 0;
            this.m_btnBullishCount.Text = "0";
            this.m_btnBullishCount.UseCompatibleTextRendering = true;
            this.m_btnBullishCount.UseVisualStyleBackColor = false;
            this.m_btnBullishCount.MouseHover += new System.EventHandler(this.m_btnBullishCount_MouseHover);
            // 
            // m_lblBullish
            // 
            this.m_lblBullish.BackColor = System.Drawing.Color.Black;
            this.m_lblBullish.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_lblBullish.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_lblBullish.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_lblBullish.ForeColor = System.Drawing.Color.White;
            this.m_lblBullish.Location = new System.Drawing.Point(0, 0);
            this.m_lblBullish.Name = "m_lblBullish";
            this.m_lblBullish.Size = new System.Drawing.Size(340, 13);
            this.m_lblBullish.TabIndex = 0;
            this.m_lblBullish.Text = "Total No. Of Bullish Technical Indicators";
            // 
            // m_PanelBearishCount
            // 
            this.m_PanelBearishCount.Controls.Add(this.m_btnBearishCount);
            this.m_PanelBearishCount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_PanelBearishCount.Location = new System.Drawing.Point(0, 13);
            this.m_PanelBearishCount.Name = "m_PanelBearishCount";
            this.m_PanelBearishCount.Size = new System.Drawing.Size(340, 33);
            this.m_PanelBearishCount.TabIndex = 3;
            // 
            // m_btnBearishCount
            // 
            this.m_btnBearishCount.BackColor = System.Drawing.Color.Red;
            this.m_btnBearishCount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_btnBearishCount.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.m_btnBearishCount.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_btnBearishCount.ForeColor = System.Drawing.Color.White;
            this.m_btnBearishCount.Location = new System.Drawing.Point(0, 0);
            this.m_btnBearishCount.Name = "m_btnBearishCount";
            this.m_btnBearishCount.Size = new System.Drawing.Size(340, 33);
            this.m_btnBearishCount.TabIndex = 0;
            this.m_btnBearishCount.Text = "0";
            this.m_btnBearishCount.UseVisualStyleBackColor = false;
            this.m_btnBearishCount.MouseHover += new System.EventHandler(this.m_btnBearishCount_MouseHover);
            // 
            // m_lblBearish
            // 
            this.m_lblBearish.BackColor = System.Drawing.Color.Black;
            this.m_lblBearish.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_lblBearish.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_lblBearish.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_lblBearish.ForeColor = System.Drawing.Color.White;
            this.m_lblBearish.Location = new System.Drawing.Point(0, 0);
            this.m_lblBearish.Name = "m_lblBearish";
            this.m_lblBearish.Size = new System.Drawing.Size(340, 13);
            this.m_lblBearish.TabIndex = 2;
            this.m_lblBearish.Text = "Total No. Of Bearish Technical Indicators";
            // 
            // m_labelTechnicalIndicator
            // 
            this.m_labelTechnicalIndicator.BackColor = System.Drawing.Color.Black;
            this.m_labelTechnicalIndicator.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_labelTechnicalIndicator.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_labelTechnicalIndicator.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_labelTechnicalIndicator.ForeColor = System.Drawing.Color.White;
            this.m_labelTechnicalIndicator.Location = new System.Drawing.Point(0, 0);
            this.m_labelTechnicalIndicator.Name = "m_labelTechnicalIndicator";
            this.m_labelTechnicalIndicator.Size = new System.Drawing.Size(344, 13);
            this.m_labelTechnicalIndicator.TabIndex = 5;
            this.m_labelTechnicalIndicator.Text = m_strTechnicalIndicators;
            // 
            // m_PanelHeader
            // 
            this.m_PanelHeader.Controls.Add(this.m_TPChkAutoRefresh);
            this.m_PanelHeader.Controls.Add(this.m_ButtonLinkUnlink);
            this.m_PanelHeader.Controls.Add(this.m_BtnRefresh);
            this.m_PanelHeader.Controls.Add(this.m_lblIndicators);
            this.m_PanelHeader.Controls.Add(this.m_TPComboBoxSelectScheme);
            this.m_PanelHeader.Controls.Add(this.m_btnZoomOut);
            this.m_PanelHeader.Controls.Add(this.m_btnZoomIn);
            this.m_PanelHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_PanelHeader.Location = new System.Drawing.Point(0, 0);
            this.m_PanelHeader.Name = "m_PanelHeader";
            this.m_PanelHeader.Size = new System.Drawing.Size(970, 29);
            this.m_PanelHeader.TabIndex = 15;
            // 
            // m_TPChkAutoRefresh
            // 
            this.m_TPChkAutoRefresh.AutoSize = true;
            this.m_TPChkAutoRefresh.Enabled = false;
            this.m_TPChkAutoRefresh.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_TPChkAutoRefresh.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_TPChkAutoRefresh.Location = new System.Drawing.Point(521, 7);
            this.m_TPChkAutoRefresh.Name = "m_TPChkAutoRefresh";
            this.m_TPChkAutoRefresh.Size = new System.Drawing.Size(97, 17);
            this.m_TPChkAutoRefresh.TabIndex = 24;
            this.m_TPChkAutoRefresh.Text = "Auto Refresh";
            this.m_TPChkAutoRefresh.UseVisualStyleBackColor = true;
            this.m_TPChkAutoRefresh.CheckedChanged += new System.EventHandler(this.m_TPChkAutoRefresh_CheckedChanged);
            // 
            // m_ButtonLinkUnlink
            // 
            this.m_ButtonLinkUnlink.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_ButtonLinkUnlink.BackgroundImage = global::TickerPlant_UI.Properties.Resources.Link;
            this.m_ButtonLinkUnlink.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.m_ButtonLinkUnlink.Cursor = System.Windows.Forms.Cursors.Default;
            this.m_ButtonLinkUnlink.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_ButtonLinkUnlink.Location = new System.Drawing.Point(484, 4);
            this.m_ButtonLinkUnlink.Name = "m_ButtonLinkUnlink";
            this.m_ButtonLinkUnlink.Size = new System.Drawing.Size(30, 23);
            this.m_ButtonLinkUnlink.TabIndex = 23;
            this.m_ButtonLinkUnlink.UseVisualStyleBackColor = true;
            this.m_ButtonLinkUnlink.Click += new System.EventHandler(this.m_ButtonLinkUnlink_Click);
            // 
            // m_BtnRefresh
            // 
            this.m_BtnRefresh.AutoSize = true;
            this.m_BtnRefresh.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_BtnRefresh.Location = new System.Drawing.Point(426, 4);
            this.m_BtnRefresh.Name = "m_BtnRefresh";
            this.m_BtnRefresh.Size = new System.Drawing.Size(54, 23);
            this.m_BtnRefresh.TabIndex = 22;
            this.m_BtnRefresh.Text = "Refresh";
            this.m_BtnRefresh.UseVisualStyleBackColor = true;
            this.m_BtnRefresh.Click += new System.EventHandler(this.m_BtnRefresh_Click);
            // 
            // m_lblIndicators
            // 
            this.m_lblIndicators.AutoSize = true;
            this.m_lblIndicators.Location = new System.Drawing.Point(64, 8);
            this.m_lblIndicators.Name = "m_lblIndicators";
            this.m_lblIndicators.Size = new System.Drawing.Size(48, 13);
            this.m_lblIndicators.TabIndex = 19;
            this.m_lblIndicators.Text = TERMINAL_COLUMN_DISPLAY_NAME_SINDICATOR;
            // 
            // m_TPComboBoxSelectScheme
            // 
            this.m_TPComboBoxSelectScheme.CheckOnClick = true;
            this.m_TPComboBoxSelectScheme.DisplayMember = "Name";
            this.m_TPComboBoxSelectScheme.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.m_TPComboBoxSelectScheme.DropDownHeight = 1;
            this.m_TPComboBoxSelectScheme.FormattingEnabled = true;
            this.m_TPComboBoxSelectScheme.IntegralHeight = false;
            this.m_TPComboBoxSelectScheme.Location = new System.Drawing.Point(120, 5);
            this.m_TPComboBoxSelectScheme.MaxDropDownItems = 20;
            this.m_TPComboBoxSelectScheme.Name = "m_TPComboBoxSelectScheme";
            this.m_TPComboBoxSelectScheme.ShowSelection = false;
            this.m_TPComboBoxSelectScheme.Size = new System.Drawing.Size(MAX_NO_OF_CANDLES, 21);
            this.m_TPComboBoxSelectScheme.TabIndex = 18;
            this.m_TPComboBoxSelectScheme.Text = "--Select Indicators--";
            this.m_TPComboBoxSelectScheme.ValueSeparator = ", ";
            this.m_TPComboBoxSelectScheme.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.m_TPComboBoxSelectScheme_CheckStateChanged);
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
            // FrmDashBoard
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(970, 352);
            this.ContextMenuStrip = this.m_ContextMenuStrip;
            this.Controls.Add(this.m_PanelBody);
            this.Controls.Add(this.m_PanelLabel);
            this.DoubleBuffered = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "FrmDashBoard";
            this.Text = "DashBoard";
            this.Load += new System.EventHandler(this.FrmDashBoard_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmDashBoard_KeyDown);
            this.m_ContextMenuStrip.ResumeLayout(false);
            this.m_PanelLabel.ResumeLayout(false);
            this.m_PanelLabel.PerformLayout();
            this.m_PanelBody.ResumeLayout(false);
            this.m_PanelDataGrid.ResumeLayout(false);
            this.m_SplitContainerMainVertical.Panel1.ResumeLayout(false);
            this.m_SplitContainerMainVertical.Panel2.ResumeLayout(false);
            this.m_SplitContainerMainVertical.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridView)).EndInit();
            this.m_SplitHorizontal.Panel1.ResumeLayout(false);
            this.m_SplitHorizontal.Panel2.ResumeLayout(false);
            this.m_SplitHorizontal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridViewBearish_Bullish)).EndInit();
            this.m_PanelHorizontalBearishBullish.ResumeLayout(false);
            this.m_SpiltHorizontalForBearishBullish.Panel1.ResumeLayout(false);
            this.m_SpiltHorizontalForBearishBullish.Panel2.ResumeLayout(false);
            this.m_SpiltHorizontalForBearishBullish.ResumeLayout(false);
            this.m_PanelBullishCount.ResumeLayout(false);
            this.m_PanelBearishCount.ResumeLayout(false);
            this.m_PanelHeader.ResumeLayout(false);
            this.m_PanelHeader.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
