namespace TorveZo
{
    partial class CFrmNAVReport : TickerPlant_UI.frmUIBaseAsync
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
            this.m_ContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.m_ToolStripMenuItemHeader = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemTitle = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemFloat = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemLabel = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemWindowOption = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemClose = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemMinimize = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemMaximize = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemRestore = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemManageObject = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemPrintPreview = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemPint = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemVisualSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemScrollBars = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemScrollBarNone = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemScrollBarHorizontal = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemScrollBarVertical = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemScrollBarBoth = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemExportExcel = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemSelectField = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemSaveColumnProfile = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemChart = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemShowHide = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemCopyObject = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemCutObject = new System.Windows.Forms.ToolStripMenuItem();
            this.m_PanelHeader = new System.Windows.Forms.Panel();
            this.m_BtnApply = new FennoRel.CTickerPlantButton();
            this.m_LabelMainSchemeCategory = new System.Windows.Forms.Label();
            this.m_TPComboBoxMainSchemeCategory = new FennoRel.CTickerPlantComboBox();
            this.m_LabelPlan = new System.Windows.Forms.Label();
            this.m_TPCheckComboBoxPlan = new FennoRel.CTickerPlantCheckComboBoxMVT();
            this.m_btnZoomOut = new System.Windows.Forms.Button();
            this.m_btnZoomIn = new System.Windows.Forms.Button();
            this.m_LabelSubSchemeCategory = new System.Windows.Forms.Label();
            this.m_TPCheckComboBoxSchemeCategory = new FennoRel.CTickerPlantCheckComboBoxMVT();
            this.m_LabelSchemeType = new System.Windows.Forms.Label();
            this.m_TPCheckComboBoxSchemeType = new FennoRel.CTickerPlantCheckComboBoxMVT();
            this.m_LabelSchemeName = new System.Windows.Forms.Label();
            this.m_TextBoxSchemeName = new System.Windows.Forms.TextBox();
            this.m_LabelMutualFundName = new System.Windows.Forms.Label();
            this.m_TPComboBoxMutualFundName = new FennoRel.CTickerPlantCheckComboBoxMVT();
            this.m_dgvGridView = new System.Windows.Forms.DataGridView();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.m_BtnLastPosition = new FennoRel.CTickerPlantButton();
            this.m_TxtBoxCounter = new System.Windows.Forms.TextBox();
            this.m_BtnFirstPosition = new FennoRel.CTickerPlantButton();
            this.m_BtnPrevious = new FennoRel.CTickerPlantButton();
            this.m_BtnNext = new FennoRel.CTickerPlantButton();
            this.m_PanelGridView = new System.Windows.Forms.Panel();
            this.m_PanelBody = new System.Windows.Forms.Panel();
            this.m_panelFooter = new System.Windows.Forms.Panel();
            this.m_PanelLabel = new System.Windows.Forms.Panel();
            this.m_TxtBoxLabel = new System.Windows.Forms.TextBox();
            this.m_ContextMenuStrip.SuspendLayout();
            this.m_PanelHeader.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.m_PanelBody.SuspendLayout();
            this.m_panelFooter.SuspendLayout();
            this.m_PanelLabel.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_ContextMenuStrip
            // 
            this.m_ContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemHeader,
            this.m_ToolStripMenuItemWindowOption,
            this.m_ToolStripMenuItemManageObject,
            this.m_ToolStripMenuItemVisualSettings,
            this.m_ToolStripMenuItemPrintPreview,
            this.m_ToolStripMenuItemChart});
            this.m_ContextMenuStrip.Name = "ContextMenu";
            this.m_ContextMenuStrip.Size = new System.Drawing.Size(164, 120);
            // 
            // m_ToolStripMenuItemHeader
            // 
            this.m_ToolStripMenuItemHeader.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemTitle,
            this.m_ToolStripMenuItemFloat,
            this.m_ToolStripMenuItemLabel});
            this.m_ToolStripMenuItemHeader.Name = "m_ToolStripMenuItemHeader";
            this.m_ToolStripMenuItemHeader.Size = new System.Drawing.Size(163, 22);
            this.m_ToolStripMenuItemHeader.Text = "&Header";
            // 
            // m_ToolStripMenuItemTitle
            // 
            this.m_ToolStripMenuItemTitle.CheckOnClick = true;
            this.m_ToolStripMenuItemTitle.Name = "m_ToolStripMenuItemTitle";
            this.m_ToolStripMenuItemTitle.Size = new System.Drawing.Size(101, 22);
            this.m_ToolStripMenuItemTitle.Text = "&Title";
            this.m_ToolStripMenuItemTitle.Click += new System.EventHandler(this.ToolStripMenuItemTitle_Click);
            // 
            // m_ToolStripMenuItemFloat
            // 
            this.m_ToolStripMenuItemFloat.CheckOnClick = true;
            this.m_ToolStripMenuItemFloat.Name = "m_ToolStripMenuItemFloat";
            this.m_ToolStripMenuItemFloat.Size = new System.Drawing.Size(101, 22);
            this.m_ToolStripMenuItemFloat.Text = "&Float";
            this.m_ToolStripMenuItemFloat.Click += new System.EventHandler(this.EventToolStripMenuItemFloat_Click);
            // 
            // m_ToolStripMenuItemLabel
            // 
            this.m_ToolStripMenuItemLabel.CheckOnClick = true;
            this.m_ToolStripMenuItemLabel.Name = "m_ToolStripMenuItemLabel";
            this.m_ToolStripMenuItemLabel.Size = new System.Drawing.Size(101, 22);
            this.m_ToolStripMenuItemLabel.Text = "&Label";
            this.m_ToolStripMenuItemLabel.Click += new System.EventHandler(this.ToolStripMenuItemLabel_Click);
            // 
            // m_ToolStripMenuItemWindowOption
            // 
            this.m_ToolStripMenuItemWindowOption.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemClose,
            this.m_ToolStripMenuItemMinimize,
            this.m_ToolStripMenuItemMaximize,
            this.m_ToolStripMenuItemRestore});
            this.m_ToolStripMenuItemWindowOption.Name = "m_ToolStripMenuItemWindowOption";
            this.m_ToolStripMenuItemWindowOption.Size = new System.Drawing.Size(163, 22);
            this.m_ToolStripMenuItemWindowOption.Text = "&Window Option";
            this.m_ToolStripMenuItemWindowOption.Click += new System.EventHandler(this.m_ToolStripMenuItemWindowOption_Click);
            // 
            // m_ToolStripMenuItemClose
            // 
            this.m_ToolStripMenuItemClose.Name = "m_ToolStripMenuItemClose";
            this.m_ToolStripMenuItemClose.Size = new System.Drawing.Size(119, 22);
            this.m_ToolStripMenuItemClose.Text = "&Close";
            this.m_ToolStripMenuItemClose.Click += new System.EventHandler(this.EventToolStripMenuItemClose_Click);
            // 
            // m_ToolStripMenuItemMinimize
            // 
            this.m_ToolStripMenuItemMinimize.Name = "m_ToolStripMenuItemMinimize";
            this.m_ToolStripMenuItemMinimize.Size = new System.Drawing.Size(119, 22);
            this.m_ToolStripMenuItemMinimize.Text = "Mi&nimize";
            this.m_ToolStripMenuItemMinimize.Click += new System.EventHandler(this.ToolStripMenuItemMinimize_Click);
            // 
            // m_ToolStripMenuItemMaximize
            // 
            this.m_ToolStripMenuItemMaximize.Name = "m_ToolStripMenuItemMaximize";
            this.m_ToolStripMenuItemMaximize.Size = new System.Drawing.Size(119, 22);
            this.m_ToolStripMenuItemMaximize.Text = "Ma&ximize";
            this.m_ToolStripMenuItemMaximize.Click += new System.EventHandler(this.ToolStripMenuItemMaximize_Click);
            // 
            // m_ToolStripMenuItemRestore
            // 
            this.m_ToolStripMenuItemRestore.Name = "m_ToolStripMenuItemRestore";
            this.m_ToolStripMenuItemRestore.Size = new System.Drawing.Size(119, 22);
            this.m_ToolStripMenuItemRestore.Text = "&Restore";
            this.m_ToolStripMenuItemRestore.Click += new System.EventHandler(this.ToolStripMenuItemRestore_Click);
            // 
            // m_ToolStripMenuItemManageObject
            // 
            this.m_ToolStripMenuItemManageObject.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemCopyObject,
            this.m_ToolStripMenuItemCutObject});
            this.m_ToolStripMenuItemManageObject.Name = "m_ToolStripMenuItemManageObject";
            this.m_ToolStripMenuItemManageObject.Size = new System.Drawing.Size(163, 22);
            this.m_ToolStripMenuItemManageObject.Text = "&Manage Object";
            this.m_ToolStripMenuItemManageObject.Click += new System.EventHandler(this.EventToolStripMenuItemManageObject_Click);
            // 
            // m_ToolStripMenuItemPrintPreview
            // 
            this.m_ToolStripMenuItemPrintPreview.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemPint,
            this.m_ToolStripMenuItemExportExcel});
            this.m_ToolStripMenuItemPrintPreview.Name = "m_ToolStripMenuItemPrintPreview";
            this.m_ToolStripMenuItemPrintPreview.Size = new System.Drawing.Size(163, 22);
            this.m_ToolStripMenuItemPrintPreview.Text = "&Print Preview";
            // 
            // m_ToolStripMenuItemPint
            // 
            this.m_ToolStripMenuItemPint.Name = "m_ToolStripMenuItemPint";
            this.m_ToolStripMenuItemPint.Size = new System.Drawing.Size(139, 22);
            this.m_ToolStripMenuItemPint.Text = "&Print";
            // 
            // m_ToolStripMenuItemVisualSettings
            // 
            this.m_ToolStripMenuItemVisualSettings.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemScrollBars,
            this.m_ToolStripMenuItemSelectField,
            this.m_ToolStripMenuItemSaveColumnProfile});
            this.m_ToolStripMenuItemVisualSettings.Name = "m_ToolStripMenuItemVisualSettings";
            this.m_ToolStripMenuItemVisualSettings.Size = new System.Drawing.Size(163, 22);
            this.m_ToolStripMenuItemVisualSettings.Text = "&Visual Settings";
            // 
            // m_ToolStripMenuItemScrollBars
            // 
            this.m_ToolStripMenuItemScrollBars.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemScrollBarNone,
            this.m_ToolStripMenuItemScrollBarHorizontal,
            this.m_ToolStripMenuItemScrollBarVertical,
            this.m_ToolStripMenuItemScrollBarBoth});
            this.m_ToolStripMenuItemScrollBars.Name = "m_ToolStripMenuItemScrollBars";
            this.m_ToolStripMenuItemScrollBars.Size = new System.Drawing.Size(152, 22);
            this.m_ToolStripMenuItemScrollBars.Text = "Scroll&Bars";
            // 
            // m_ToolStripMenuItemScrollBarNone
            // 
            this.m_ToolStripMenuItemScrollBarNone.Name = "m_ToolStripMenuItemScrollBarNone";
            this.m_ToolStripMenuItemScrollBarNone.Size = new System.Drawing.Size(105, 22);
            this.m_ToolStripMenuItemScrollBarNone.Text = " (&None)";
            this.m_ToolStripMenuItemScrollBarNone.Click += new System.EventHandler(this.ToolStripMenuItemScrollBarNone_Click);
            // 
            // m_ToolStripMenuItemScrollBarHorizontal
            // 
            this.m_ToolStripMenuItemScrollBarHorizontal.Name = "m_ToolStripMenuItemScrollBarHorizontal";
            this.m_ToolStripMenuItemScrollBarHorizontal.Size = new System.Drawing.Size(105, 22);
            this.m_ToolStripMenuItemScrollBarHorizontal.Text = "(&H) Only";
            this.m_ToolStripMenuItemScrollBarHorizontal.Click += new System.EventHandler(this.ToolStripMenuItemScrollBarHorizontal_Click);
            // 
            // m_ToolStripMenuItemScrollBarVertical
            // 
            this.m_ToolStripMenuItemScrollBarVertical.Name = "m_ToolStripMenuItemScrollBarVertical";
            this.m_ToolStripMenuItemScrollBarVertical.Size = new System.Drawing.Size(105, 22);
            this.m_ToolStripMenuItemScrollBarVertical.Text = "(&V) Only";
            this.m_ToolStripMenuItemScrollBarVertical.Click += new System.EventHandler(this.ToolStripMenuItemScrollBarVertical_Click);
            // 
            // m_ToolStripMenuItemScrollBarBoth
            // 
            this.m_ToolStripMenuItemScrollBarBoth.Name = "m_ToolStripMenuItemScrollBarBoth";
            this.m_ToolStripMenuItemScrollBarBoth.Size = new System.Drawing.Size(105, 22);
            this.m_ToolStripMenuItemScrollBarBoth.Text = "(&B) Both";
            this.m_ToolStripMenuItemScrollBarBoth.Click += new System.EventHandler(this.ToolStripMenuItemScrollBarBoth_Click);
            // 
            // m_ToolStripMenuItemExportExcel
            // 
            this.m_ToolStripMenuItemExportExcel.Name = "m_ToolStripMenuItemExportExcel";
            this.m_ToolStripMenuItemExportExcel.Size = new System.Drawing.Size(139, 22);
            this.m_ToolStripMenuItemExportExcel.Text = "&Export Excel";
            this.m_ToolStripMenuItemExportExcel.Click += new System.EventHandler(this.ToolStripMenuItemExportExcel_Click);
            // 
            // m_ToolStripMenuItemSelectField
            // 
            this.m_ToolStripMenuItemSelectField.Name = "m_ToolStripMenuItemSelectField";
            this.m_ToolStripMenuItemSelectField.Size = new System.Drawing.Size(152, 22);
            this.m_ToolStripMenuItemSelectField.Text = "&Select Field";
            this.m_ToolStripMenuItemSelectField.Click += new System.EventHandler(this.m_ToolStripMenuItemSelectField_Click);
            // 
            // m_ToolStripMenuItemSaveColumnProfile
            // 
            this.m_ToolStripMenuItemSaveColumnProfile.Name = "m_ToolStripMenuItemSaveColumnProfile";
            this.m_ToolStripMenuItemSaveColumnProfile.Size = new System.Drawing.Size(152, 22);
            this.m_ToolStripMenuItemSaveColumnProfile.Text = "Save Column Profile";
            // 
            // m_ToolStripMenuItemChart
            // 
            this.m_ToolStripMenuItemChart.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemShowHide});
            this.m_ToolStripMenuItemChart.Name = "m_ToolStripMenuItemChart";
            this.m_ToolStripMenuItemChart.Size = new System.Drawing.Size(163, 22);
            this.m_ToolStripMenuItemChart.Text = "&Chart";
            // 
            // m_ToolStripMenuItemShowHide
            // 
            this.m_ToolStripMenuItemShowHide.Name = "m_ToolStripMenuItemShowHide";
            this.m_ToolStripMenuItemShowHide.Size = new System.Drawing.Size(125, 22);
            this.m_ToolStripMenuItemShowHide.Text = "Hide";
            this.m_ToolStripMenuItemShowHide.Click += new System.EventHandler(this.m_ToolStripMenuItemShowHide_Click);
            // 
            // m_ToolStripMenuItemCopyObject
            // 
            this.m_ToolStripMenuItemCopyObject.Name = "m_ToolStripMenuItemCopyObject";
            this.m_ToolStripMenuItemCopyObject.Size = new System.Drawing.Size(131, 22);
            this.m_ToolStripMenuItemCopyObject.Text = "&Copy";
            this.m_ToolStripMenuItemCopyObject.Click += new System.EventHandler(this.m_ToolStripMenuItemCopyObject_Click);
            // 
            // m_ToolStripMenuItemCutObject
            // 
            this.m_ToolStripMenuItemCutObject.Name = "m_ToolStripMenuItemCutObject";
            this.m_ToolStripMenuItemCutObject.Size = new System.Drawing.Size(131, 22);
            this.m_ToolStripMenuItemCutObject.Text = "C&ut";
            this.m_ToolStripMenuItemCutObject.Click += new System.EventHandler(this.m_ToolStripMenuItemCutObject_Click);
            // 
            // m_PanelHeader
            // 
            this.m_PanelHeader.Controls.Add(this.m_BtnApply);
            this.m_PanelHeader.Controls.Add(this.m_LabelMainSchemeCategory);
            this.m_PanelHeader.Controls.Add(this.m_TPComboBoxMainSchemeCategory);
            this.m_PanelHeader.Controls.Add(this.m_LabelPlan);
            this.m_PanelHeader.Controls.Add(this.m_TPCheckComboBoxPlan);
            this.m_PanelHeader.Controls.Add(this.m_btnZoomOut);
            this.m_PanelHeader.Controls.Add(this.m_btnZoomIn);
            this.m_PanelHeader.Controls.Add(this.m_LabelSubSchemeCategory);
            this.m_PanelHeader.Controls.Add(this.m_TPCheckComboBoxSchemeCategory);
            this.m_PanelHeader.Controls.Add(this.m_LabelSchemeType);
            this.m_PanelHeader.Controls.Add(this.m_TPCheckComboBoxSchemeType);
            this.m_PanelHeader.Controls.Add(this.m_LabelSchemeName);
            this.m_PanelHeader.Controls.Add(this.m_TextBoxSchemeName);
            this.m_PanelHeader.Controls.Add(this.m_LabelMutualFundName);
            this.m_PanelHeader.Controls.Add(this.m_TPComboBoxMutualFundName);
            this.m_PanelHeader.Location = new System.Drawing.Point(0, 0);
            this.m_PanelHeader.Name = "m_PanelHeader";
            this.m_PanelHeader.Size = new System.Drawing.Size(632, 87);
            this.m_PanelHeader.TabIndex = 2;
            this.m_PanelHeader.Visible = false;
            // 
            // m_BtnApply
            // 
            this.m_BtnApply.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_BtnApply.FlatAppearance.BorderColor = System.Drawing.SystemColors.Highlight;
            this.m_BtnApply.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_BtnApply.Font = new System.Drawing.Font("Tahoma", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_BtnApply.ForeColor = System.Drawing.Color.Black;
            this.m_BtnApply.Location = new System.Drawing.Point(544, 20);
            this.m_BtnApply.Name = "m_BtnApply";
            this.m_BtnApply.Size = new System.Drawing.Size(80, 54);
            this.m_BtnApply.TabIndex = 8;
            this.m_BtnApply.Text = "Apply";
            this.m_BtnApply.UseVisualStyleBackColor = false;
            this.m_BtnApply.Click += new System.EventHandler(this.m_BtnApply_Click);
            // 
            // m_LabelMainSchemeCategory
            // 
            this.m_LabelMainSchemeCategory.AutoSize = true;
            this.m_LabelMainSchemeCategory.Location = new System.Drawing.Point(8, 61);
            this.m_LabelMainSchemeCategory.Name = "m_LabelMainSchemeCategory";
            this.m_LabelMainSchemeCategory.Size = new System.Drawing.Size(124, 13);
            this.m_LabelMainSchemeCategory.TabIndex = 35;
            this.m_LabelMainSchemeCategory.Text = "Main Scheme Category";
            // 
            // m_TPComboBoxMainSchemeCategory
            // 
            this.m_TPComboBoxMainSchemeCategory.FormattingEnabled = true;
            this.m_TPComboBoxMainSchemeCategory.Location = new System.Drawing.Point(136, 57);
            this.m_TPComboBoxMainSchemeCategory.Margin = new System.Windows.Forms.Padding(3, 3, 3, 15);
            this.m_TPComboBoxMainSchemeCategory.Name = "m_TPComboBoxMainSchemeCategory";
            this.m_TPComboBoxMainSchemeCategory.Size = new System.Drawing.Size(120, 21);
            this.m_TPComboBoxMainSchemeCategory.TabIndex = 4;
            this.m_TPComboBoxMainSchemeCategory.SelectedIndexChanged += new System.EventHandler(this.m_TPComboBoxMainSchemeCategory_SelectedIndexChanged);
            // 
            // m_LabelPlan
            // 
            this.m_LabelPlan.AutoSize = true;
            this.m_LabelPlan.Location = new System.Drawing.Point(264, 8);
            this.m_LabelPlan.Name = "m_LabelPlan";
            this.m_LabelPlan.Size = new System.Drawing.Size(28, 13);
            this.m_LabelPlan.TabIndex = 32;
            this.m_LabelPlan.Text = "Plan";
            // 
            // m_TPCheckComboBoxPlan
            // 
            this.m_TPCheckComboBoxPlan.FormattingEnabled = true;
            this.m_TPCheckComboBoxPlan.Location = new System.Drawing.Point(392, 5);
            this.m_TPCheckComboBoxPlan.Margin = new System.Windows.Forms.Padding(3, 3, 3, 15);
            this.m_TPCheckComboBoxPlan.Name = "m_TPCheckComboBoxPlan";
            this.m_TPCheckComboBoxPlan.Size = new System.Drawing.Size(120, 21);
            this.m_TPCheckComboBoxPlan.TabIndex = 1;
            // 
            // m_btnZoomOut
            // 
            this.m_btnZoomOut.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.m_btnZoomOut.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_btnZoomOut.Font = new System.Drawing.Font("Tahoma", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_btnZoomOut.Location = new System.Drawing.Point(448, 58);
            this.m_btnZoomOut.Name = "m_btnZoomOut";
            this.m_btnZoomOut.Size = new System.Drawing.Size(40, 25);
            this.m_btnZoomOut.TabIndex = 11;
            this.m_btnZoomOut.Text = "A-";
            this.m_btnZoomOut.UseVisualStyleBackColor = true;
            this.m_btnZoomOut.Click += new System.EventHandler(this.m_btnZoomOut_Click);
            // 
            // m_btnZoomIn
            // 
            this.m_btnZoomIn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.m_btnZoomIn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_btnZoomIn.Font = new System.Drawing.Font("Tahoma", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_btnZoomIn.Location = new System.Drawing.Point(488, 58);
            this.m_btnZoomIn.Name = "m_btnZoomIn";
            this.m_btnZoomIn.Size = new System.Drawing.Size(40, 25);
            this.m_btnZoomIn.TabIndex = 10;
            this.m_btnZoomIn.Text = "A+";
            this.m_btnZoomIn.UseVisualStyleBackColor = true;
            this.m_btnZoomIn.Click += new System.EventHandler(this.m_btnZoomIn_Click);
            // 
            // m_LabelSubSchemeCategory
            // 
            this.m_LabelSubSchemeCategory.AutoSize = true;
            this.m_LabelSubSchemeCategory.Location = new System.Drawing.Point(8, 34);
            this.m_LabelSubSchemeCategory.Name = "m_LabelSubSchemeCategory";
            this.m_LabelSubSchemeCategory.Size = new System.Drawing.Size(123, 13);
            this.m_LabelSubSchemeCategory.TabIndex = 29;
            this.m_LabelSubSchemeCategory.Text = "Sub Scheme Category";
            // 
            // m_TPCheckComboBoxSchemeCategory
            // 
            this.m_TPCheckComboBoxSchemeCategory.FormattingEnabled = true;
            this.m_TPCheckComboBoxSchemeCategory.Location = new System.Drawing.Point(136, 29);
            this.m_TPCheckComboBoxSchemeCategory.Margin = new System.Windows.Forms.Padding(3, 3, 3, 15);
            this.m_TPCheckComboBoxSchemeCategory.Name = "m_TPCheckComboBoxSchemeCategory";
            this.m_TPCheckComboBoxSchemeCategory.Size = new System.Drawing.Size(120, 21);
            this.m_TPCheckComboBoxSchemeCategory.TabIndex = 3;
            // 
            // m_LabelSchemeType
            // 
            this.m_LabelSchemeType.AutoSize = true;
            this.m_LabelSchemeType.Location = new System.Drawing.Point(264, 34);
            this.m_LabelSchemeType.Name = "m_LabelSchemeType";
            this.m_LabelSchemeType.Size = new System.Drawing.Size(69, 13);
            this.m_LabelSchemeType.TabIndex = 26;
            this.m_LabelSchemeType.Text = "Scheme Type";
            // 
            // m_TPCheckComboBoxSchemeType
            // 
            this.m_TPCheckComboBoxSchemeType.FormattingEnabled = true;
            this.m_TPCheckComboBoxSchemeType.Location = new System.Drawing.Point(392, 31);
            this.m_TPCheckComboBoxSchemeType.Margin = new System.Windows.Forms.Padding(3, 3, 3, 15);
            this.m_TPCheckComboBoxSchemeType.Name = "m_TPCheckComboBoxSchemeType";
            this.m_TPCheckComboBoxSchemeType.Size = new System.Drawing.Size(120, 21);
            this.m_TPCheckComboBoxSchemeType.TabIndex = 2;
            // 
            // m_LabelSchemeName
            // 
            this.m_LabelSchemeName.AutoSize = true;
            this.m_LabelSchemeName.Location = new System.Drawing.Point(264, 61);
            this.m_LabelSchemeName.Name = "m_LabelSchemeName";
            this.m_LabelSchemeName.Size = new System.Drawing.Size(78, 13);
            this.m_LabelSchemeName.TabIndex = 20;
            this.m_LabelSchemeName.Text = "Scheme Name";
            // 
            // m_TextBoxSchemeName
            // 
            this.m_TextBoxSchemeName.Location = new System.Drawing.Point(392, 57);
            this.m_TextBoxSchemeName.Margin = new System.Windows.Forms.Padding(3, 3, 3, 15);
            this.m_TextBoxSchemeName.Name = "m_TextBoxSchemeName";
            this.m_TextBoxSchemeName.Size = new System.Drawing.Size(120, 20);
            this.m_TextBoxSchemeName.TabIndex = 5;
            // 
            // m_LabelMutualFundName
            // 
            this.m_LabelMutualFundName.AutoSize = true;
            this.m_LabelMutualFundName.Location = new System.Drawing.Point(8, 8);
            this.m_LabelMutualFundName.Name = "m_LabelMutualFundName";
            this.m_LabelMutualFundName.Size = new System.Drawing.Size(81, 13);
            this.m_LabelMutualFundName.TabIndex = 23;
            this.m_LabelMutualFundName.Text = "Mutual Fund ";
            // 
            // m_TPComboBoxMutualFundName
            // 
            this.m_TPComboBoxMutualFundName.FormattingEnabled = true;
            this.m_TPComboBoxMutualFundName.Location = new System.Drawing.Point(136, 5);
            this.m_TPComboBoxMutualFundName.Margin = new System.Windows.Forms.Padding(3, 3, 3, 15);
            this.m_TPComboBoxMutualFundName.Name = "m_TPComboBoxMutualFundName";
            this.m_TPComboBoxMutualFundName.Size = new System.Drawing.Size(120, 21);
            this.m_TPComboBoxMutualFundName.TabIndex = 0;
            // 
            // m_dgvGridView
            // 
            this.m_dgvGridView.BackgroundColor = System.Drawing.Color.Black;
            this.m_dgvGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dgvGridView.Location = new System.Drawing.Point(0, 0);
            this.m_dgvGridView.Name = "m_dgvGridView";
            this.m_dgvGridView.Size = new System.Drawing.Size(632, 166);
            this.m_dgvGridView.TabIndex = 2;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.m_BtnLastPosition);
            this.groupBox2.Controls.Add(this.m_TxtBoxCounter);
            this.groupBox2.Controls.Add(this.m_BtnFirstPosition);
            this.groupBox2.Controls.Add(this.m_BtnPrevious);
            this.groupBox2.Controls.Add(this.m_BtnNext);
            this.groupBox2.ForeColor = System.Drawing.Color.Black;
            this.groupBox2.Location = new System.Drawing.Point(184, 0);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(264, 48);
            this.groupBox2.TabIndex = 6;
            this.groupBox2.TabStop = false;
            // 
            // m_BtnLastPosition
            // 
            this.m_BtnLastPosition.Enabled = false;
            this.m_BtnLastPosition.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_BtnLastPosition.Font = new System.Drawing.Font("Tahoma", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_BtnLastPosition.ForeColor = System.Drawing.Color.Black;
            this.m_BtnLastPosition.Location = new System.Drawing.Point(251, 17);
            this.m_BtnLastPosition.Name = "m_BtnLastPosition";
            this.m_BtnLastPosition.Size = new System.Drawing.Size(30, 24);
            this.m_BtnLastPosition.TabIndex = 17;
            this.m_BtnLastPosition.Text = ">>";
            this.m_BtnLastPosition.UseVisualStyleBackColor = true;
            this.m_BtnLastPosition.Click += new System.EventHandler(this.m_BtnLastPosition_Click);
            // 
            // m_TxtBoxCounter
            // 
            this.m_TxtBoxCounter.Font = new System.Drawing.Font("Tahoma", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_TxtBoxCounter.ForeColor = System.Drawing.Color.Orange;
            this.m_TxtBoxCounter.Location = new System.Drawing.Point(33, 20);
            this.m_TxtBoxCounter.Name = "m_TxtBoxCounter";
            this.m_TxtBoxCounter.Size = new System.Drawing.Size(194, 18);
            this.m_TxtBoxCounter.TabIndex = 16;
            this.m_TxtBoxCounter.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // m_BtnFirstPosition
            // 
            this.m_BtnFirstPosition.Enabled = false;
            this.m_BtnFirstPosition.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_BtnFirstPosition.Font = new System.Drawing.Font("Tahoma", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_BtnFirstPosition.ForeColor = System.Drawing.Color.Black;
            this.m_BtnFirstPosition.Location = new System.Drawing.Point(3, 17);
            this.m_BtnFirstPosition.Name = "m_BtnFirstPosition";
            this.m_BtnFirstPosition.Size = new System.Drawing.Size(30, 24);
            this.m_BtnFirstPosition.TabIndex = 13;
            this.m_BtnFirstPosition.Text = "<<";
            this.m_BtnFirstPosition.UseVisualStyleBackColor = true;
            this.m_BtnFirstPosition.Click += new System.EventHandler(this.m_BtnFirstPosition_Click);
            // 
            // m_BtnPrevious
            // 
            this.m_BtnPrevious.Enabled = false;
            this.m_BtnPrevious.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_BtnPrevious.Font = new System.Drawing.Font("Tahoma", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_BtnPrevious.ForeColor = System.Drawing.Color.Black;
            this.m_BtnPrevious.Location = new System.Drawing.Point(35, 17);
            this.m_BtnPrevious.Name = "m_BtnPrevious";
            this.m_BtnPrevious.Size = new System.Drawing.Size(60, 24);
            this.m_BtnPrevious.TabIndex = 14;
            this.m_BtnPrevious.Text = "<< Prev";
            this.m_BtnPrevious.UseVisualStyleBackColor = true;
            this.m_BtnPrevious.Click += new System.EventHandler(this.m_BtnPrevious_Click);
            // 
            // m_BtnNext
            // 
            this.m_BtnNext.Enabled = false;
            this.m_BtnNext.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_BtnNext.Font = new System.Drawing.Font("Tahoma", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_BtnNext.ForeColor = System.Drawing.Color.Black;
            this.m_BtnNext.Location = new System.Drawing.Point(216, 17);
            this.m_BtnNext.Name = "m_BtnNext";
            this.m_BtnNext.Size = new System.Drawing.Size(60, 24);
            this.m_BtnNext.TabIndex = 15;
            this.m_BtnNext.Text = "Next >>";
            this.m_BtnNext.UseVisualStyleBackColor = true;
            this.m_BtnNext.Click += new System.EventHandler(this.m_BtnNext_Click);
            // 
            // m_PanelGridView
            // 
            this.m_PanelGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_PanelGridView.Location = new System.Drawing.Point(0, 0);
            this.m_PanelGridView.Name = "m_PanelGridView";
            this.m_PanelGridView.Size = new System.Drawing.Size(632, 166);
            this.m_PanelGridView.TabIndex = 7;
            // 
            // m_PanelBody
            // 
            this.m_PanelBody.Controls.Add(this.m_dgvGridView);
            this.m_PanelBody.Location = new System.Drawing.Point(0, 0);
            this.m_PanelBody.Name = "m_PanelBody";
            this.m_PanelBody.Size = new System.Drawing.Size(632, 166);
            this.m_PanelBody.TabIndex = 8;
            // 
            // m_panelFooter
            // 
            this.m_panelFooter.Controls.Add(this.groupBox2);
            this.m_panelFooter.Location = new System.Drawing.Point(645, 13);
            this.m_panelFooter.Name = "m_panelFooter";
            this.m_panelFooter.Size = new System.Drawing.Size(632, 48);
            this.m_panelFooter.TabIndex = 9;
            // 
            // m_PanelLabel
            // 
            this.m_PanelLabel.Controls.Add(this.m_TxtBoxLabel);
            this.m_PanelLabel.Location = new System.Drawing.Point(0, 169);
            this.m_PanelLabel.Name = "m_PanelLabel";
            this.m_PanelLabel.Size = new System.Drawing.Size(632, 24);
            this.m_PanelLabel.TabIndex = 10;
            // 
            // m_TxtBoxLabel
            // 
            this.m_TxtBoxLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TxtBoxLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_TxtBoxLabel.Location = new System.Drawing.Point(0, 0);
            this.m_TxtBoxLabel.Name = "m_TxtBoxLabel";
            this.m_TxtBoxLabel.Size = new System.Drawing.Size(632, 18);
            this.m_TxtBoxLabel.TabIndex = 0;
            this.m_TxtBoxLabel.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // CFrmNAVReport
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(632, 193);
            this.ContextMenuStrip = this.m_ContextMenuStrip;
            this.Controls.Add(this.m_PanelLabel);
            this.Controls.Add(this.m_panelFooter);
            this.Controls.Add(this.m_PanelBody);
            this.Controls.Add(this.m_PanelHeader);
            this.Controls.Add(this.m_PanelGridView);
            this.MaximumSize = new System.Drawing.Size(10000, 10000);
            this.Name = "CFrmNAVReport";
            this.Tag = "Market Commentry";
            this.TPWindowType = TickerPlant_UI.CWindowType.Random;
            this.Text = "NAV Report";
            this.Closed += new System.EventHandler(this.CFrmNAVReport_Closed);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CFrmNAVReport_KeyDown);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CFrmNAVReport_KeyPress);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.CFrmNAVReport_KeyUp);
            this.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.CFrmNAVReport_MouseWheel);
            this.m_ContextMenuStrip.ResumeLayout(false);
            this.m_PanelHeader.ResumeLayout(false);
            this.m_PanelHeader.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.m_PanelBody.ResumeLayout(false);
            this.m_panelFooter.ResumeLayout(false);
            this.m_PanelLabel.ResumeLayout(false);
            this.m_PanelLabel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ContextMenuStrip m_ContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemPrintPreview;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemPint;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemVisualSettings;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemExportExcel;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemSelectField;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemSaveColumnProfile;
        private System.Windows.Forms.Panel m_PanelHeader;
        private System.Windows.Forms.Label m_LabelMutualFundName;
        private System.Windows.Forms.DataGridView m_dgvGridView;
        private System.Windows.Forms.Label m_LabelSubSchemeCategory;
        private System.Windows.Forms.Label m_LabelSchemeType;
        private System.Windows.Forms.Label m_LabelSchemeName;
        private System.Windows.Forms.Button m_btnZoomOut;
        private System.Windows.Forms.Button m_btnZoomIn;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBars;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBarNone;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBarHorizontal;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBarVertical;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBarBoth;
        private System.Windows.Forms.Panel m_PanelGridView;
        private System.Windows.Forms.Panel m_PanelBody;
        private System.Windows.Forms.Panel m_PanelLabel;
        private System.Windows.Forms.TextBox m_TxtBoxLabel;
        private FennoRel.CTickerPlantButton m_BtnApply;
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
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemManageObject;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemCopyObject;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemCutObject;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemChart;
        private FennoRel.CTickerPlantCheckComboBoxMVT m_TPComboBoxMutualFundName;
        private System.Windows.Forms.Panel m_panelFooter;
        private System.Windows.Forms.GroupBox groupBox2;
        private FennoRel.CTickerPlantButton m_BtnLastPosition;
        private System.Windows.Forms.TextBox m_TxtBoxCounter;
        private FennoRel.CTickerPlantButton m_BtnFirstPosition;
        private FennoRel.CTickerPlantButton m_BtnPrevious;
        private FennoRel.CTickerPlantButton m_BtnNext;
        private FennoRel.CTickerPlantCheckComboBoxMVT m_TPCheckComboBoxSchemeCategory;
        private FennoRel.CTickerPlantCheckComboBoxMVT m_TPCheckComboBoxSchemeType;
        private System.Windows.Forms.TextBox m_TextBoxSchemeName;
        private System.Windows.Forms.Label m_LabelPlan;
        private FennoRel.CTickerPlantCheckComboBoxMVT m_TPCheckComboBoxPlan;
        private FennoRel.CTickerPlantComboBox m_TPComboBoxMainSchemeCategory;
        private System.Windows.Forms.Label m_LabelMainSchemeCategory;
    }
}
