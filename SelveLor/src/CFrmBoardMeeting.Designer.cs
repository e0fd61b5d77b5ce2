using System.Windows.Forms;
namespace SelveLor
{
    
    partial class CFrmBoardMeeting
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CFrmBoardMeeting));
            this.m_ContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.m_ToolStripMenuItemPrint = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemPrintPreView = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemSelectField = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemSaveColumnProfile = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemScrollBars = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemScrollBarsNone = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemScrollBarHorizontal = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemScrollBarsVertical = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemScrollBarsBoth = new System.Windows.Forms.ToolStripMenuItem();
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
            this.m_PanelHeader = new System.Windows.Forms.Panel();
            this.l_labelExpDt = new System.Windows.Forms.Label();
            this.m_comboBoxExpDt = new System.Windows.Forms.ComboBox();
            this.m_PictureBoxLoading = new System.Windows.Forms.PictureBox();
            this.m_comboboxSearch = new FennoRel.CTickerPlantComboBox();
            this.btn_Apply = new System.Windows.Forms.Button();
            this.l_labelForSymbol = new System.Windows.Forms.Label();
            this.m_btnZoomOut = new System.Windows.Forms.Button();
            this.m_btnZoomIn = new System.Windows.Forms.Button();
            this.m_ComboBoxSymbol = new FennoRel.CTickerPlantComboBox();
            this.m_PanelLabel = new System.Windows.Forms.Panel();
            this.m_TxtBoxLabel = new System.Windows.Forms.TextBox();
            this.m_PanelBody = new System.Windows.Forms.Panel();
            this.m_TxtBoxHeading = new System.Windows.Forms.TextBox();
            this.m_dgvGridView = new System.Windows.Forms.DataGridView();
            this.m_ContextMenuStrip.SuspendLayout();
            this.m_PanelHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_PictureBoxLoading)).BeginInit();
            this.m_PanelLabel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // m_ContextMenuStrip
            // 
            this.m_ContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemPrint,
            this.m_ToolStripMenuItemPrintPreView,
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
            // m_ToolStripMenuItemPrintPreView
            // 
            this.m_ToolStripMenuItemPrintPreView.Name = "m_ToolStripMenuItemPrintPreView";
            this.m_ToolStripMenuItemPrintPreView.Size = new System.Drawing.Size(181, 22);
            this.m_ToolStripMenuItemPrintPreView.Text = "Print PreView";
            this.m_ToolStripMenuItemPrintPreView.Click += new System.EventHandler(this.m_ToolStripMenuItemPrintPreView_Click);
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
            this.m_ToolStripMenuItemScrollBarsNone,
            this.m_ToolStripMenuItemScrollBarHorizontal,
            this.m_ToolStripMenuItemScrollBarsVertical,
            this.m_ToolStripMenuItemScrollBarsBoth});
            this.m_ToolStripMenuItemScrollBars.Name = "m_ToolStripMenuItemScrollBars";
            this.m_ToolStripMenuItemScrollBars.Size = new System.Drawing.Size(181, 22);
            this.m_ToolStripMenuItemScrollBars.Text = "ScrollBars";
            // 
            // m_ToolStripMenuItemScrollBarsNone
            // 
            this.m_ToolStripMenuItemScrollBarsNone.Name = "m_ToolStripMenuItemScrollBarsNone";
            this.m_ToolStripMenuItemScrollBarsNone.Size = new System.Drawing.Size(129, 22);
            this.m_ToolStripMenuItemScrollBarsNone.Text = "None";
            this.m_ToolStripMenuItemScrollBarsNone.Click += new System.EventHandler(this.m_ToolStripMenuItemScrollBarsNone_Click);
            // 
            // m_ToolStripMenuItemScrollBarHorizontal
            // 
            this.m_ToolStripMenuItemScrollBarHorizontal.Name = "m_ToolStripMenuItemScrollBarHorizontal";
            this.m_ToolStripMenuItemScrollBarHorizontal.Size = new System.Drawing.Size(129, 22);
            this.m_ToolStripMenuItemScrollBarHorizontal.Text = "Horizontal";
            this.m_ToolStripMenuItemScrollBarHorizontal.Click += new System.EventHandler(this.m_ToolStripMenuItemScrollBarHorizontal_Click);
            // 
            // m_ToolStripMenuItemScrollBarsVertical
            // 
            this.m_ToolStripMenuItemScrollBarsVertical.Name = "m_ToolStripMenuItemScrollBarsVertical";
            this.m_ToolStripMenuItemScrollBarsVertical.Size = new System.Drawing.Size(129, 22);
            this.m_ToolStripMenuItemScrollBarsVertical.Text = "Vertical";
            this.m_ToolStripMenuItemScrollBarsVertical.Click += new System.EventHandler(this.m_ToolStripMenuItemScrollBarsVertical_Click);
            // 
            // m_ToolStripMenuItemScrollBarsBoth
            // 
            this.m_ToolStripMenuItemScrollBarsBoth.Name = "m_ToolStripMenuItemScrollBarsBoth";
            this.m_ToolStripMenuItemScrollBarsBoth.Size = new System.Drawing.Size(129, 22);
            this.m_ToolStripMenuItemScrollBarsBoth.Text = "Both";
            this.m_ToolStripMenuItemScrollBarsBoth.Click += new System.EventHandler(this.m_ToolStripMenuItemScrollBarsBoth_Click);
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
            this.m_ToolStripMenuItemHeader.Click += new System.EventHandler(this.m_ToolStripMenuItemHeader_Click);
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
            this.m_ToolStripMenuItemExportExcel.Click += new System.EventHandler(this.m_ToolStripMenuItemExportExcel_Click);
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
            // m_PanelHeader
            // 
            this.m_PanelHeader.Controls.Add(this.l_labelExpDt);
            this.m_PanelHeader.Controls.Add(this.m_comboBoxExpDt);
            this.m_PanelHeader.Controls.Add(this.m_PictureBoxLoading);
            this.m_PanelHeader.Controls.Add(this.m_comboboxSearch);
            this.m_PanelHeader.Controls.Add(this.btn_Apply);
            this.m_PanelHeader.Controls.Add(this.l_labelForSymbol);
            this.m_PanelHeader.Controls.Add(this.m_btnZoomOut);
            this.m_PanelHeader.Controls.Add(this.m_btnZoomIn);
            this.m_PanelHeader.Controls.Add(this.m_ComboBoxSymbol);
            this.m_PanelHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_PanelHeader.Location = new System.Drawing.Point(0, 27);
            this.m_PanelHeader.Name = "m_PanelHeader";
            this.m_PanelHeader.Size = new System.Drawing.Size(952, 29);
            this.m_PanelHeader.TabIndex = 18;
            // 
            // l_labelExpDt
            // 
            this.l_labelExpDt.AutoSize = true;
            this.l_labelExpDt.Location = new System.Drawing.Point(413, 9);
            this.l_labelExpDt.Name = "l_labelExpDt";
            this.l_labelExpDt.Size = new System.Drawing.Size(34, 13);
            this.l_labelExpDt.TabIndex = 24;
            this.l_labelExpDt.Text = "Date:";
            // 
            // m_comboBoxExpDt
            // 
            this.m_comboBoxExpDt.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxExpDt.FormattingEnabled = true;
            this.m_comboBoxExpDt.Location = new System.Drawing.Point(453, 4);
            this.m_comboBoxExpDt.Name = "m_comboBoxExpDt";
            this.m_comboBoxExpDt.Size = new System.Drawing.Size(121, 21);
            this.m_comboBoxExpDt.TabIndex = 27;
            this.m_comboBoxExpDt.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxExpDt_SelectedIndexChanged);
            // 
            // m_PictureBoxLoading
            // 
            this.m_PictureBoxLoading.Image = global::SelveLor.Properties.Resources.loading;
            this.m_PictureBoxLoading.Location = new System.Drawing.Point(582, 3);
            this.m_PictureBoxLoading.Name = "m_PictureBoxLoading";
            this.m_PictureBoxLoading.Size = new System.Drawing.Size(16, 21);
            this.m_PictureBoxLoading.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.m_PictureBoxLoading.TabIndex = 26;
            this.m_PictureBoxLoading.TabStop = false;
            // 
            // m_comboboxSearch
            // 
            this.m_comboboxSearch.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboboxSearch.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_comboboxSearch.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_comboboxSearch.FormattingEnabled = true;
            this.m_comboboxSearch.Location = new System.Drawing.Point(90, 4);
            this.m_comboboxSearch.Name = "m_comboboxSearch";
            this.m_comboboxSearch.Size = new System.Drawing.Size(121, 21);
            this.m_comboboxSearch.TabIndex = 25;
            this.m_comboboxSearch.SelectedIndexChanged += new System.EventHandler(this.m_comboboxSearch_SelectedIndexChanged);
            // 
            // btn_Apply
            // 
            this.btn_Apply.Location = new System.Drawing.Point(608, 3);
            this.btn_Apply.Name = "btn_Apply";
            this.btn_Apply.Size = new System.Drawing.Size(121, 21);
            this.btn_Apply.TabIndex = 24;
            this.btn_Apply.Text = "Apply";
            this.btn_Apply.UseVisualStyleBackColor = true;
            this.btn_Apply.Visible = false;
            this.btn_Apply.Click += new System.EventHandler(this.btn_Apply_Click);
            // 
            // l_labelForSymbol
            // 
            this.l_labelForSymbol.AutoSize = true;
            this.l_labelForSymbol.Location = new System.Drawing.Point(222, 9);
            this.l_labelForSymbol.Name = "l_labelForSymbol";
            this.l_labelForSymbol.Size = new System.Drawing.Size(48, 13);
            this.l_labelForSymbol.TabIndex = 11;
            this.l_labelForSymbol.Text = "Symbol :";
            // 
            // m_btnZoomOut
            // 
            this.m_btnZoomOut.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_btnZoomOut.Location = new System.Drawing.Point(39, 3);
            this.m_btnZoomOut.Name = "m_btnZoomOut";
            this.m_btnZoomOut.Size = new System.Drawing.Size(33, 22);
            this.m_btnZoomOut.TabIndex = 7;
            this.m_btnZoomOut.Text = "A-";
            this.m_btnZoomOut.UseVisualStyleBackColor = true;
            this.m_btnZoomOut.Click += new System.EventHandler(this.m_btnZoomOut_Click);
            // 
            // m_btnZoomIn
            // 
            this.m_btnZoomIn.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_btnZoomIn.Location = new System.Drawing.Point(6, 3);
            this.m_btnZoomIn.Name = "m_btnZoomIn";
            this.m_btnZoomIn.Size = new System.Drawing.Size(33, 22);
            this.m_btnZoomIn.TabIndex = 6;
            this.m_btnZoomIn.Text = "A+";
            this.m_btnZoomIn.UseVisualStyleBackColor = true;
            this.m_btnZoomIn.Click += new System.EventHandler(this.m_btnZoomIn_Click);
            // 
            // m_ComboBoxSymbol
            // 
            this.m_ComboBoxSymbol.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.m_ComboBoxSymbol.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.m_ComboBoxSymbol.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_ComboBoxSymbol.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_ComboBoxSymbol.FormattingEnabled = true;
            this.m_ComboBoxSymbol.Location = new System.Drawing.Point(272, 4);
            this.m_ComboBoxSymbol.Name = "m_ComboBoxSymbol";
            this.m_ComboBoxSymbol.Size = new System.Drawing.Size(121, 21);
            this.m_ComboBoxSymbol.TabIndex = 10;
            this.m_ComboBoxSymbol.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_ComboBoxProfiles_MouseUp);
            this.m_ComboBoxSymbol.SelectedIndexChanged += new System.EventHandler(this.m_ComboBoxProfiles_SelectedIndexChanged);
            this.m_ComboBoxSymbol.MouseEnter += new System.EventHandler(this.m_ComboBoxProfiles_MouseEnter);
            this.m_ComboBoxSymbol.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_ComboBoxSymbol_KeyPress);
            this.m_ComboBoxSymbol.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_ComboBoxProfiles_KeyDown);
            // 
            // m_PanelLabel
            // 
            this.m_PanelLabel.Controls.Add(this.m_TxtBoxLabel);
            this.m_PanelLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_PanelLabel.Location = new System.Drawing.Point(0, 0);
            this.m_PanelLabel.Name = "m_PanelLabel";
            this.m_PanelLabel.Size = new System.Drawing.Size(892, 27);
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
            this.m_TxtBoxLabel.Size = new System.Drawing.Size(892, 27);
            this.m_TxtBoxLabel.TabIndex = 0;
            this.m_TxtBoxLabel.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // m_PanelBody
            // 
            this.m_PanelBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_PanelBody.Location = new System.Drawing.Point(0, 27);
            this.m_PanelBody.Name = "m_PanelBody";
            this.m_PanelBody.Size = new System.Drawing.Size(892, 212);
            this.m_PanelBody.TabIndex = 18;
            // 
            // m_TxtBoxHeading
            // 
            this.m_TxtBoxHeading.BackColor = System.Drawing.SystemColors.Highlight;
            this.m_TxtBoxHeading.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TxtBoxHeading.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.m_TxtBoxHeading.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_TxtBoxHeading.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_TxtBoxHeading.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.m_TxtBoxHeading.Location = new System.Drawing.Point(0, 0);
            this.m_TxtBoxHeading.MaxLength = 30;
            this.m_TxtBoxHeading.Name = "m_TxtBoxHeading";
            this.m_TxtBoxHeading.Size = new System.Drawing.Size(952, 27);
            this.m_TxtBoxHeading.TabIndex = 22;
            this.m_TxtBoxHeading.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.m_TxtBoxHeading.TextChanged += new System.EventHandler(this.m_TxtBoxHeading_TextChanged);
            this.m_TxtBoxHeading.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_TxtBoxHeading_KeyDown);
            this.m_TxtBoxHeading.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_TxtBoxHeading_MouseDown);
            this.m_TxtBoxHeading.LostFocus += new System.EventHandler(this.m_TxtBoxHeading_LostFocus);
            // 
            // m_dgvGridView
            // 
            this.m_dgvGridView.AllowUserToAddRows = false;
            this.m_dgvGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dgvGridView.EnableHeadersVisualStyles = false;
            this.m_dgvGridView.GridColor = System.Drawing.Color.White;
            this.m_dgvGridView.Location = new System.Drawing.Point(0, 56);
            this.m_dgvGridView.MultiSelect = false;
            this.m_dgvGridView.Name = "m_dgvGridView";
            this.m_dgvGridView.ReadOnly = true;
            this.m_dgvGridView.RowHeadersVisible = false;
            this.m_dgvGridView.Size = new System.Drawing.Size(952, 281);
            this.m_dgvGridView.TabIndex = 1;
            this.m_dgvGridView.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_dgvGridView_CellDoubleClick);
            this.m_dgvGridView.ColumnDisplayIndexChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.m_dgvGridView_ColumnDisplayIndexChanged);
            this.m_dgvGridView.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.m_dgvGridView_RowsAdded);
            this.m_dgvGridView.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.m_dgvGridView_DataBindingComplete);
            this.m_dgvGridView.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_dgvGridView_KeyPress);
            this.m_dgvGridView.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.m_dgvGridView_ColumnWidthChanged);
            // 
            // CFrmBoardMeeting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.ClientSize = new System.Drawing.Size(952, 337);
            this.ContextMenuStrip = this.m_ContextMenuStrip;
            this.Controls.Add(this.m_dgvGridView);
            this.Controls.Add(this.m_PanelHeader);
            this.Controls.Add(this.m_TxtBoxHeading);
            this.Cursor = System.Windows.Forms.Cursors.Default;
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "CFrmBoardMeeting";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Board Meeting";
            this.Load += new System.EventHandler(this.CFrmBoardMeeting_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.CFrmBoardMeeting_FormClosed);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CFrmBoardMeeting_KeyDown);
            this.m_ContextMenuStrip.ResumeLayout(false);
            this.m_PanelHeader.ResumeLayout(false);
            this.m_PanelHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_PictureBoxLoading)).EndInit();
            this.m_PanelLabel.ResumeLayout(false);
            this.m_PanelLabel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ContextMenuStrip m_ContextMenuStrip;

        private System.Windows.Forms.Panel m_PanelHeader;
        private System.Windows.Forms.Panel m_PanelLabel;
        private System.Windows.Forms.TextBox m_TxtBoxLabel;
        private System.Windows.Forms.Panel m_PanelBody;
        private System.Windows.Forms.TextBox m_TxtBoxHeading;

        #region Control Declarations.
        private FennoRel.CTickerPlantComboBox m_ComboBoxSymbol;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemVisualSettings;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemPrintPreView;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemPrint;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBars;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBarsNone;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBarHorizontal;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBarsVertical;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBarsBoth;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemExportExcel;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemSelectField;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemSaveColumnProfile;
        private System.Windows.Forms.Button m_btnZoomOut;
        private System.Windows.Forms.Button m_btnZoomIn;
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
        #endregion Control Declarations.
        private System.Windows.Forms.Label l_labelForSymbol;
        private System.Windows.Forms.Button btn_Apply;
        private FennoRel.CTickerPlantComboBox m_comboboxSearch;
        private PictureBox m_PictureBoxLoading;
        private System.Windows.Forms.DataGridView m_dgvGridView;
        private ComboBox m_comboBoxExpDt;
        private Label l_labelExpDt;
         


    }

    
}
