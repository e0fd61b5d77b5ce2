namespace DalvaRix
{
    partial class CFrmBankDepositRateMCLR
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
            this.m_dgvGridView = new FennoRel.TickerPlantPagingDataGridView();
            this.m_TPBtnToDate = new FennoRel.CTickerPlantButton();
            this.m_TPTextBoxToDate = new FennoRel.CLorvaDexTextBoxCaps();
            this.m_TPBtnFromDate = new FennoRel.CTickerPlantButton();
            this.m_TPTextBoxFromDate = new FennoRel.CLorvaDexTextBoxCaps();
            this.m_LabelFrom = new System.Windows.Forms.Label();
            this.m_LabelTo = new System.Windows.Forms.Label();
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
            this.m_TPSectorComboBox = new FennoRel.CTickerPlantCheckComboBoxMVT();
            this.m_TPBankNameComboBox = new FennoRel.CTickerPlantCheckComboBoxMVT();
            this.m_PanelHeader = new System.Windows.Forms.Panel();
            this.m_objLabelFormDetails = new FennoRel.CTickerPlantLabel();
            this.m_btnApply = new System.Windows.Forms.Button();
            this.m_LabelBankName = new System.Windows.Forms.Label();
            this.m_LabelSector = new System.Windows.Forms.Label();
            this.m_btnZoomOut = new System.Windows.Forms.Button();
            this.m_btnZoomIn = new System.Windows.Forms.Button();
            this.m_PanelGridView = new System.Windows.Forms.Panel();
            this.m_PanelLabel = new System.Windows.Forms.Panel();
            this.m_TxtBoxLabel = new System.Windows.Forms.TextBox();
            this.m_PanelBody = new System.Windows.Forms.Panel();
            this.m_ContextMenuStrip.SuspendLayout();
            this.m_PanelHeader.SuspendLayout();
            this.m_PanelGridView.SuspendLayout();
            this.m_PanelLabel.SuspendLayout();
            this.m_PanelBody.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_dgvGridView
            // 
            this.m_dgvGridView.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.m_dgvGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dgvGridView.Location = new System.Drawing.Point(0, 0);
            this.m_dgvGridView.Name = "m_dgvGridView";
            this.m_dgvGridView.Size = new System.Drawing.Size(855, 296);
            this.m_dgvGridView.TabIndex = 66;
            this.m_dgvGridView.TPDataSource = null;
            this.m_dgvGridView.TPNoOfRecords = ((short)(0));
            this.m_dgvGridView.TPSetZeroToBlank = true;
            this.m_dgvGridView.m_dgvGridView.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_dgvGridView_CellClick);
            this.m_dgvGridView.m_dgvGridView.MouseMove += new System.Windows.Forms.MouseEventHandler(this.m_dgvGridView_MouseMove);
            // 
            // m_TPBtnToDate
            // 
            this.m_TPBtnToDate.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_TPBtnToDate.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_TPBtnToDate.Image = global::DalvaRix.Properties.Resources.calbtn;
            this.m_TPBtnToDate.Location = new System.Drawing.Point(720, 7);
            this.m_TPBtnToDate.Name = "m_TPBtnToDate";
            this.m_TPBtnToDate.Size = new System.Drawing.Size(17, 17);
            this.m_TPBtnToDate.TabIndex = 3;
            this.m_TPBtnToDate.UseVisualStyleBackColor = true;
            this.m_TPBtnToDate.Click += new System.EventHandler(this.m_TPBtnToDate_Click);
            // 
            // m_TPTextBoxToDate
            // 
            this.m_TPTextBoxToDate.BackColor = System.Drawing.SystemColors.Window;
            this.m_TPTextBoxToDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TPTextBoxToDate.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.m_TPTextBoxToDate.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPTextBoxToDate.ForeColor = System.Drawing.Color.Black;
            this.m_TPTextBoxToDate.Location = new System.Drawing.Point(653, 4);
            this.m_TPTextBoxToDate.Name = "m_TPTextBoxToDate";
            this.m_TPTextBoxToDate.Size = new System.Drawing.Size(61, 21);
            this.m_TPTextBoxToDate.TabIndex = 3;
            // 
            // m_TPBtnFromDate
            // 
            this.m_TPBtnFromDate.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_TPBtnFromDate.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_TPBtnFromDate.Image = global::DalvaRix.Properties.Resources.calbtn;
            this.m_TPBtnFromDate.Location = new System.Drawing.Point(604, 7);
            this.m_TPBtnFromDate.Name = "m_TPBtnFromDate";
            this.m_TPBtnFromDate.Size = new System.Drawing.Size(17, 17);
            this.m_TPBtnFromDate.TabIndex = 2;
            this.m_TPBtnFromDate.UseVisualStyleBackColor = true;
            this.m_TPBtnFromDate.Click += new System.EventHandler(this.m_TPBtnFromDate_Click);
            // 
            // m_TPTextBoxFromDate
            // 
            this.m_TPTextBoxFromDate.BackColor = System.Drawing.SystemColors.Window;
            this.m_TPTextBoxFromDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TPTextBoxFromDate.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.m_TPTextBoxFromDate.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPTextBoxFromDate.ForeColor = System.Drawing.Color.Black;
            this.m_TPTextBoxFromDate.Location = new System.Drawing.Point(537, 4);
            this.m_TPTextBoxFromDate.Name = "m_TPTextBoxFromDate";
            this.m_TPTextBoxFromDate.Size = new System.Drawing.Size(61, 21);
            this.m_TPTextBoxFromDate.TabIndex = 34;
            // 
            // m_LabelFrom
            // 
            this.m_LabelFrom.AutoSize = true;
            this.m_LabelFrom.Location = new System.Drawing.Point(501, 8);
            this.m_LabelFrom.Name = "m_LabelFrom";
            this.m_LabelFrom.Size = new System.Drawing.Size(30, 13);
            this.m_LabelFrom.TabIndex = 33;
            this.m_LabelFrom.Text = "From";
            // 
            // m_LabelTo
            // 
            this.m_LabelTo.AutoSize = true;
            this.m_LabelTo.Location = new System.Drawing.Point(627, 9);
            this.m_LabelTo.Name = "m_LabelTo";
            this.m_LabelTo.Size = new System.Drawing.Size(20, 13);
            this.m_LabelTo.TabIndex = 32;
            this.m_LabelTo.Text = "To";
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
            // m_TPSectorComboBox
            // 
            this.m_TPSectorComboBox.CheckOnClick = true;
            this.m_TPSectorComboBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.m_TPSectorComboBox.DropDownHeight = 1;
            this.m_TPSectorComboBox.FormattingEnabled = true;
            this.m_TPSectorComboBox.IntegralHeight = false;
            this.m_TPSectorComboBox.Location = new System.Drawing.Point(118, 4);
            this.m_TPSectorComboBox.Name = "m_TPSectorComboBox";
            this.m_TPSectorComboBox.ShowSelection = false;
            this.m_TPSectorComboBox.Size = new System.Drawing.Size(145, 21);
            this.m_TPSectorComboBox.TabIndex = 38;
            this.m_TPSectorComboBox.ValueSeparator = ", ";
            this.m_TPSectorComboBox.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.m_TPSectorCheckComboBox_ItemCheck);
            // 
            // m_TPBankNameComboBox
            // 
            this.m_TPBankNameComboBox.CheckOnClick = true;
            this.m_TPBankNameComboBox.DisplayMember = "Name";
            this.m_TPBankNameComboBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.m_TPBankNameComboBox.DropDownHeight = 1;
            this.m_TPBankNameComboBox.FormattingEnabled = true;
            this.m_TPBankNameComboBox.IntegralHeight = false;
            this.m_TPBankNameComboBox.Location = new System.Drawing.Point(344, 4);
            this.m_TPBankNameComboBox.Name = "m_TPBankNameComboBox";
            this.m_TPBankNameComboBox.ShowSelection = false;
            this.m_TPBankNameComboBox.Size = new System.Drawing.Size(151, 21);
            this.m_TPBankNameComboBox.TabIndex = 23;
            this.m_TPBankNameComboBox.Text = "Select Options";
            this.m_TPBankNameComboBox.ValueSeparator = ", ";
            this.m_TPBankNameComboBox.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.m_TPBankNameComboBox_ItemCheck);
            // 
            // m_PanelHeader
            // 
            this.m_PanelHeader.Controls.Add(this.m_objLabelFormDetails);
            this.m_PanelHeader.Controls.Add(this.m_btnApply);
            this.m_PanelHeader.Controls.Add(this.m_LabelBankName);
            this.m_PanelHeader.Controls.Add(this.m_LabelSector);
            this.m_PanelHeader.Controls.Add(this.m_btnZoomOut);
            this.m_PanelHeader.Controls.Add(this.m_btnZoomIn);
            this.m_PanelHeader.Controls.Add(this.m_TPSectorComboBox);
            this.m_PanelHeader.Controls.Add(this.m_TPBankNameComboBox);
            this.m_PanelHeader.Controls.Add(this.m_TPBtnToDate);
            this.m_PanelHeader.Controls.Add(this.m_TPTextBoxToDate);
            this.m_PanelHeader.Controls.Add(this.m_TPBtnFromDate);
            this.m_PanelHeader.Controls.Add(this.m_TPTextBoxFromDate);
            this.m_PanelHeader.Controls.Add(this.m_LabelFrom);
            this.m_PanelHeader.Controls.Add(this.m_LabelTo);
            this.m_PanelHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_PanelHeader.Location = new System.Drawing.Point(0, 0);
            this.m_PanelHeader.Name = "m_PanelHeader";
            this.m_PanelHeader.Size = new System.Drawing.Size(855, 53);
            this.m_PanelHeader.TabIndex = 9;
            this.m_PanelHeader.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_PanelHeader_MouseUp);
            // 
            // m_objLabelFormDetails
            // 
            this.m_objLabelFormDetails.AutoSize = true;
            this.m_objLabelFormDetails.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.m_objLabelFormDetails.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_objLabelFormDetails.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_objLabelFormDetails.Location = new System.Drawing.Point(10, 30);
            this.m_objLabelFormDetails.Name = "m_objLabelFormDetails";
            this.m_objLabelFormDetails.Size = new System.Drawing.Size(0, 13);
            this.m_objLabelFormDetails.TabIndex = 22;
            // 
            // m_btnApply
            // 
            this.m_btnApply.Location = new System.Drawing.Point(753, 4);
            this.m_btnApply.Name = "m_btnApply";
            this.m_btnApply.Size = new System.Drawing.Size(51, 24);
            this.m_btnApply.TabIndex = 13;
            this.m_btnApply.Text = "Apply";
            this.m_btnApply.UseVisualStyleBackColor = true;
            this.m_btnApply.Click += new System.EventHandler(this.m_btnApply_Click);
            // 
            // m_LabelBankName
            // 
            this.m_LabelBankName.AutoSize = true;
            this.m_LabelBankName.Location = new System.Drawing.Point(269, 8);
            this.m_LabelBankName.Name = "m_LabelBankName";
            this.m_LabelBankName.Size = new System.Drawing.Size(69, 13);
            this.m_LabelBankName.TabIndex = 11;
            this.m_LabelBankName.Text = "Bank Name :";
            // 
            // m_LabelSector
            // 
            this.m_LabelSector.AutoSize = true;
            this.m_LabelSector.Location = new System.Drawing.Point(68, 8);
            this.m_LabelSector.Name = "m_LabelSector";
            this.m_LabelSector.Size = new System.Drawing.Size(44, 13);
            this.m_LabelSector.TabIndex = 10;
            this.m_LabelSector.Text = "Sector :";
            // 
            // m_btnZoomOut
            // 
            this.m_btnZoomOut.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_btnZoomOut.Location = new System.Drawing.Point(33, 1);
            this.m_btnZoomOut.Name = "m_btnZoomOut";
            this.m_btnZoomOut.Size = new System.Drawing.Size(30, 23);
            this.m_btnZoomOut.TabIndex = 9;
            this.m_btnZoomOut.Text = "A-";
            this.m_btnZoomOut.UseVisualStyleBackColor = true;
            this.m_btnZoomOut.Click += new System.EventHandler(this.m_btnZoomOut_Click);
            // 
            // m_btnZoomIn
            // 
            this.m_btnZoomIn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_btnZoomIn.Location = new System.Drawing.Point(3, 1);
            this.m_btnZoomIn.Name = "m_btnZoomIn";
            this.m_btnZoomIn.Size = new System.Drawing.Size(30, 23);
            this.m_btnZoomIn.TabIndex = 8;
            this.m_btnZoomIn.Text = "A+";
            this.m_btnZoomIn.UseVisualStyleBackColor = true;
            this.m_btnZoomIn.Click += new System.EventHandler(this.m_btnZoomIn_Click);
            // 
            // m_PanelGridView
            // 
            this.m_PanelGridView.Controls.Add(this.m_dgvGridView);
            this.m_PanelGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_PanelGridView.Location = new System.Drawing.Point(0, 53);
            this.m_PanelGridView.Name = "m_PanelGridView";
            this.m_PanelGridView.Size = new System.Drawing.Size(855, 296);
            this.m_PanelGridView.TabIndex = 10;
            // 
            // m_PanelLabel
            // 
            this.m_PanelLabel.Controls.Add(this.m_TxtBoxLabel);
            this.m_PanelLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_PanelLabel.Location = new System.Drawing.Point(0, 0);
            this.m_PanelLabel.Name = "m_PanelLabel";
            this.m_PanelLabel.Size = new System.Drawing.Size(855, 27);
            this.m_PanelLabel.TabIndex = 11;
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
            this.m_TxtBoxLabel.Size = new System.Drawing.Size(855, 21);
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
            this.m_PanelBody.Controls.Add(this.m_PanelHeader);
            this.m_PanelBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_PanelBody.Location = new System.Drawing.Point(0, 27);
            this.m_PanelBody.Name = "m_PanelBody";
            this.m_PanelBody.Size = new System.Drawing.Size(855, 349);
            this.m_PanelBody.TabIndex = 12;
            // 
            // CFrmBankDepositRateMCLR
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(855, 376);
            this.Controls.Add(this.m_PanelBody);
            this.Controls.Add(this.m_PanelLabel);
            this.KeyPreview = true;
            this.Name = "CFrmBankDepositRateMCLR";
            this.Text = "BankDepositRate MCLR";
            this.Load += new System.EventHandler(this.CFrmBankDepositRateMCLR_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.CFrmBankDepositRateMCLR_FormClosed);
            this.m_ContextMenuStrip.ResumeLayout(false);
            this.m_PanelHeader.ResumeLayout(false);
            this.m_PanelHeader.PerformLayout();
            this.m_PanelGridView.ResumeLayout(false);
            this.m_PanelLabel.ResumeLayout(false);
            this.m_PanelLabel.PerformLayout();
            this.m_PanelBody.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        public FennoRel.TickerPlantPagingDataGridView m_dgvGridView;

        private System.Windows.Forms.ContextMenuStrip m_ContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemPrintPreview;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemPint;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemVisualSettings;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemExportExcel;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemSelectField;
        private System.Windows.Forms.Panel m_PanelHeader;
        private System.Windows.Forms.Panel m_PanelGridView;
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
        private FennoRel.CTickerPlantCheckComboBoxMVT m_TPSectorComboBox;
        private FennoRel.CTickerPlantCheckComboBoxMVT m_TPBankNameComboBox;
        private System.Windows.Forms.Label m_LabelSector;
        private System.Windows.Forms.Label m_LabelBankName;
        private System.Windows.Forms.Button m_btnApply;
        private FennoRel.CTickerPlantLabel m_objLabelFormDetails;

        private FennoRel.CTickerPlantButton m_TPBtnToDate;
        private FennoRel.CLorvaDexTextBoxCaps m_TPTextBoxToDate;
        private FennoRel.CTickerPlantButton m_TPBtnFromDate;
        private FennoRel.CLorvaDexTextBoxCaps m_TPTextBoxFromDate;
        private System.Windows.Forms.Label m_LabelFrom;
        private System.Windows.Forms.Label m_LabelTo;
    }
}
