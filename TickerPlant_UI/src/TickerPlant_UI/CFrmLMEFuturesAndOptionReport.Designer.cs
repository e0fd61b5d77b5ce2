using System.Windows.Forms;

namespace TickerPlant_UI
{
    partial class CFrmLMEFuturesAndOptionReport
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
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CFrmLMEFuturesAndOptionReport));
            m_BtnApply = new System.Windows.Forms.Button();
            m_ContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(components);
            m_ToolStripMenuItemPrint = new System.Windows.Forms.ToolStripMenuItem();
            m_ToolStripMenuItemPrintPreview = new System.Windows.Forms.ToolStripMenuItem();
            m_ToolStripMenuItemSaveColumnProfile = new System.Windows.Forms.ToolStripMenuItem();
            m_ToolStripMenuItemScrollBars = new System.Windows.Forms.ToolStripMenuItem();
            m_ToolStripMenuItemScrollBarNone = new System.Windows.Forms.ToolStripMenuItem();
            m_ToolStripMenuItemScrollBarHorizontal = new System.Windows.Forms.ToolStripMenuItem();
            m_ToolStripMenuItemScrollBarVertical = new System.Windows.Forms.ToolStripMenuItem();
            m_ToolStripMenuItemScrollBarBoth = new System.Windows.Forms.ToolStripMenuItem();
            m_ToolStripMenuItemVisualSettings = new System.Windows.Forms.ToolStripMenuItem();
            m_ToolStripMenuItemShowHide = new System.Windows.Forms.ToolStripMenuItem();
            m_ToolStripMenuItemHeader = new System.Windows.Forms.ToolStripMenuItem();
            m_ToolStripMenuItemTitle = new System.Windows.Forms.ToolStripMenuItem();
            m_ToolStripMenuItemFloat = new System.Windows.Forms.ToolStripMenuItem();
            m_ToolStripMenuItemLabel = new System.Windows.Forms.ToolStripMenuItem();
            m_ToolStripMenuItemExportExcel = new System.Windows.Forms.ToolStripMenuItem();
            m_ToolStripMenuItemWindowOption = new System.Windows.Forms.ToolStripMenuItem();
            m_ToolStripMenuItemMaximize = new System.Windows.Forms.ToolStripMenuItem();
            m_ToolStripMenuItemRestore = new System.Windows.Forms.ToolStripMenuItem();
            m_ToolStripMenuItemMinimize = new System.Windows.Forms.ToolStripMenuItem();
            m_ToolStripMenuItemClose = new System.Windows.Forms.ToolStripMenuItem();
            m_btnZoomOut = new System.Windows.Forms.Button();
            m_btnZoomIn = new System.Windows.Forms.Button();
            m_LabelYear = new System.Windows.Forms.Label();
            m_LabelMonth = new System.Windows.Forms.Label();
            m_LabelOption = new System.Windows.Forms.Label();
            m_LabelOptionType = new System.Windows.Forms.Label();
            m_LabelSymbol = new System.Windows.Forms.Label();
            m_LabelCommodity = new System.Windows.Forms.Label();
            m_dgvGridView = new System.Windows.Forms.DataGridView();
            m_ComboOptionType = new System.Windows.Forms.ComboBox();
            m_ComboMonth = new System.Windows.Forms.ComboBox();
            m_ComboOption = new System.Windows.Forms.ComboBox();
            m_ComboCommodity = new System.Windows.Forms.ComboBox();
            m_ComboYear = new System.Windows.Forms.ComboBox();
            m_ComboSymbol = new System.Windows.Forms.ComboBox();
            m_PanelHeader = new System.Windows.Forms.Panel();
            m_PanelLabel = new System.Windows.Forms.Panel();
            m_TxtBoxLabel = new System.Windows.Forms.TextBox();
            m_PanelBody = new System.Windows.Forms.Panel();
            m_PanelGridView = new System.Windows.Forms.Panel();
            m_ContextMenuStrip.SuspendLayout();
            this.m_PanelHeader.SuspendLayout();
            this.m_PanelLabel.SuspendLayout();
            this.m_PanelBody.SuspendLayout();
            this.m_PanelGridView.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridView)).BeginInit();
            this.SuspendLayout(); 
            // 
            // m_BtnApply
            // 
            this.m_BtnApply.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_BtnApply.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_BtnApply.Location = new System.Drawing.Point(759, 3); 
            this.m_BtnApply.Name = "m_BtnApply";
            this.m_BtnApply.Size = new System.Drawing.Size(57, 23);
            this.m_BtnApply.TabIndex = 7;
            this.m_BtnApply.Text = "Apply"; 
            this.m_BtnApply.UseVisualStyleBackColor = true;
            this.m_BtnApply.Click += new System.EventHandler(this.m_BtnApply_Click); 
            // 
             // m_ContextMenuStrip
             // 
             this.m_ContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemPrint,
            this.m_ToolStripMenuItemPrintPreview,
            this.m_ToolStripMenuItemSaveColumnProfile,
            this.m_ToolStripMenuItemScrollBars,            
            this.m_ToolStripMenuItemVisualSettings,
            this.m_ToolStripMenuItemShowHide,
            this.m_ToolStripMenuItemExportExcel,
            this.m_ToolStripMenuItemWindowOption});
             this.m_ContextMenuStrip.Name = "m_ContextMenuStrip";
             this.m_ContextMenuStrip.Size = new System.Drawing.Size(182, 180);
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
             // m_btnZoomOut
             // 
             this.m_btnZoomOut.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
             this.m_btnZoomOut.Location = new System.Drawing.Point(31, 3); 
             this.m_btnZoomOut.Name = "m_btnZoomOut";
             this.m_btnZoomOut.Size = new System.Drawing.Size(30, 21);
             this.m_btnZoomOut.TabIndex = 33; 
             this.m_btnZoomOut.Text = "A-"; 
             this.m_btnZoomOut.UseVisualStyleBackColor = true;
             this.m_btnZoomOut.Click += new System.EventHandler(this.m_btnZoomOut_Click); 
             // 
             // m_btnZoomIn
             // 
             this.m_btnZoomIn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
             this.m_btnZoomIn.Location = new System.Drawing.Point(2, 3); 
             this.m_btnZoomIn.Name = "m_btnZoomIn";
             this.m_btnZoomIn.Size = new System.Drawing.Size(30, 21);
             this.m_btnZoomIn.TabIndex = 32; 
             this.m_btnZoomIn.Text = "A+"; 
             this.m_btnZoomIn.UseVisualStyleBackColor = true;
             this.m_btnZoomIn.Click += new System.EventHandler(this.m_btnZoomIn_Click);
            // 
            // m_LabelYear
            // 
            this.m_LabelYear.AutoSize = true;
            this.m_LabelYear.Location = new System.Drawing.Point(679, 8); 
            this.m_LabelYear.Name = "m_LabelYear";
            this.m_LabelYear.Size = new System.Drawing.Size(29, 13);
            this.m_LabelYear.TabIndex = 31;
            this.m_LabelYear.Text = TERMINAL_COLUMN_DISPLAY_NAME_YEAR;
            // 
            // m_LabelMonth
            // 
            this.m_LabelMonth.AutoSize = true;
            this.m_LabelMonth.Location = new System.Drawing.Point(580, 8); 
            this.m_LabelMonth.Name = "m_LabelMonth";
            this.m_LabelMonth.Size = new System.Drawing.Size(37, 13);
            this.m_LabelMonth.TabIndex = 30;
            this.m_LabelMonth.Text = TERMINAL_COLUMN_DISPLAY_NAME_SMONTH;
            // 
            // m_LabelOption
            // 
            this.m_LabelOption.AutoSize = true;
            this.m_LabelOption.Location = new System.Drawing.Point(347, 8); 
            this.m_LabelOption.Name = "m_LabelOption";
            this.m_LabelOption.Size = new System.Drawing.Size(38, 13);
            this.m_LabelOption.TabIndex = 29;
            this.m_LabelOption.Text = TERMINAL_COLUMN_DISPLAY_NAME_OPTION_TYPE;
            // 
            // m_LabelOptionType
            // 
            this.m_LabelOptionType.AutoSize = true;
            this.m_LabelOptionType.Location = new System.Drawing.Point(458, 8); 
            this.m_LabelOptionType.Name = "m_LabelOptionType";
            this.m_LabelOptionType.Size = new System.Drawing.Size(51, 13);
            this.m_LabelOptionType.TabIndex = 28;
            this.m_LabelOptionType.Text = TERMINAL_COLUMN_DISPLAY_NAME_OPTIONTYPE;
            // 
            // m_LabelSymbol
            // 
            this.m_LabelSymbol.AutoSize = true;
            this.m_LabelSymbol.Location = new System.Drawing.Point(160, 8); 
            this.m_LabelSymbol.Name = "m_LabelSymbol";
            this.m_LabelSymbol.Size = new System.Drawing.Size(41, 13);
            this.m_LabelSymbol.TabIndex = 27;
            this.m_LabelSymbol.Text = "Symbol";
            // 
            // m_LabelCommodity
            // 
            this.m_LabelCommodity.AutoSize = true;
            this.m_LabelCommodity.Location = new System.Drawing.Point(61, 8); 
            this.m_LabelCommodity.Name = "m_LabelCommodity";
            this.m_LabelCommodity.Size = new System.Drawing.Size(27, 13);
            this.m_LabelCommodity.TabIndex = 26;
            this.m_LabelCommodity.Text = TERMINAL_COLUMN_DISPLAY_NAME_INSTRUMENT;             
            // 
            // m_ComboOptionType
            // 
            this.m_ComboOptionType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboOptionType.Font = new System.Drawing.Font("Tahoma", 8.25F); 
            this.m_ComboOptionType.FormattingEnabled = true;
            this.m_ComboOptionType.Location = new System.Drawing.Point(510, 4); 
            this.m_ComboOptionType.Name = "m_ComboOptionType";
            this.m_ComboOptionType.Size = new System.Drawing.Size(71, 21);
            this.m_ComboOptionType.TabIndex = 23; 
            // 
            // m_ComboMonth
            // 
            this.m_ComboMonth.Font = new System.Drawing.Font("Tahoma", 8.25F); 
            this.m_ComboMonth.FormattingEnabled = true;
            this.m_ComboMonth.Location = new System.Drawing.Point(617, 4); 
            this.m_ComboMonth.Name = "m_ComboMonth";
            this.m_ComboMonth.Size = new System.Drawing.Size(61, 21);
            this.m_ComboMonth.TabIndex = 24; 
            // 
            // m_ComboOption
            // 
            this.m_ComboOption.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboOption.Font = new System.Drawing.Font("Tahoma", 8.25F); 
            this.m_ComboOption.FormattingEnabled = true;
            this.m_ComboOption.Location = new System.Drawing.Point(385, 4); 
            this.m_ComboOption.Name = "m_ComboOption";
            this.m_ComboOption.Size = new System.Drawing.Size(73, 21);
            this.m_ComboOption.TabIndex = 22; 
            // 
            // m_ComboCommodity
            // 
            this.m_ComboCommodity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboCommodity.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.m_ComboCommodity.FormattingEnabled = true;
            this.m_ComboCommodity.Location = new System.Drawing.Point(86, 4); 
            this.m_ComboCommodity.Name = "m_ComboCommodity";
            this.m_ComboCommodity.Size = new System.Drawing.Size(73, 21);
            this.m_ComboCommodity.TabIndex = 20; 
            this.m_ComboCommodity.SelectedIndexChanged += new System.EventHandler(this.m_ComboCommodity_SelectedIndexChanged);
            // 
            // m_ComboYear
            // 
            this.m_ComboYear.Font = new System.Drawing.Font("Tahoma", 8.25F); 
            this.m_ComboYear.FormattingEnabled = true;
            this.m_ComboYear.Location = new System.Drawing.Point(709, 4); 
            this.m_ComboYear.Name = "m_ComboYear";
            this.m_ComboYear.Size = new System.Drawing.Size(48, 21);
            this.m_ComboYear.TabIndex = 25; 
            // 
            // m_ComboSymbol
            // 
            this.m_ComboSymbol.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.m_ComboSymbol.FormattingEnabled = true;
            this.m_ComboSymbol.Location = new System.Drawing.Point(201, 4); 
            this.m_ComboSymbol.Name = "m_ComboSymbol";
            this.m_ComboSymbol.Size = new System.Drawing.Size(145, 21);
            this.m_ComboSymbol.TabIndex = 21; 
            // 
            // m_PanelHeader
            // 
            this.m_PanelHeader.Controls.Add(this.m_ComboOptionType);
            this.m_PanelHeader.Controls.Add(this.m_BtnApply);
            this.m_PanelHeader.Controls.Add(this.m_btnZoomOut);
            this.m_PanelHeader.Controls.Add(this.m_ComboSymbol);
            this.m_PanelHeader.Controls.Add(this.m_btnZoomIn);
            this.m_PanelHeader.Controls.Add(this.m_ComboYear);
            this.m_PanelHeader.Controls.Add(this.m_LabelYear);
            this.m_PanelHeader.Controls.Add(this.m_ComboCommodity);
            this.m_PanelHeader.Controls.Add(this.m_LabelMonth);
            this.m_PanelHeader.Controls.Add(this.m_ComboOption);
            this.m_PanelHeader.Controls.Add(this.m_LabelOption);
            this.m_PanelHeader.Controls.Add(this.m_ComboMonth);
            this.m_PanelHeader.Controls.Add(this.m_LabelOptionType);
            this.m_PanelHeader.Controls.Add(this.m_LabelCommodity);
            this.m_PanelHeader.Controls.Add(this.m_LabelSymbol);
            this.m_PanelHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_PanelHeader.Location = new System.Drawing.Point(0, 0);
            this.m_PanelHeader.Name = "m_PanelHeader";
            this.m_PanelHeader.Size = new System.Drawing.Size(825, 29);
            this.m_PanelHeader.TabIndex = 34;
            // 
            // m_PanelLabel
            // 
            this.m_PanelLabel.Controls.Add(this.m_TxtBoxLabel);
            this.m_PanelLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_PanelLabel.Location = new System.Drawing.Point(0, 0);
            this.m_PanelLabel.Name = "m_PanelLabel";
            this.m_PanelLabel.Size = new System.Drawing.Size(825, 27);
            this.m_PanelLabel.TabIndex = 35;
            // 
            // m_TxtBoxLabel
            // 
            this.m_TxtBoxLabel.BackColor = System.Drawing.SystemColors.Highlight;
            this.m_TxtBoxLabel.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.m_TxtBoxLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TxtBoxLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.m_TxtBoxLabel.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.m_TxtBoxLabel.Location = new System.Drawing.Point(0, 0);
            this.m_TxtBoxLabel.Name = "m_TxtBoxLabel";
            this.m_TxtBoxLabel.Size = new System.Drawing.Size(825, 21);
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
            this.m_PanelBody.Size = new System.Drawing.Size(825, 363);
            this.m_PanelBody.TabIndex = 36;
            // 
            // m_PanelGridView
            // 
            this.m_PanelGridView.Controls.Add(this.m_dgvGridView);
            this.m_PanelGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_PanelGridView.Location = new System.Drawing.Point(0, 29);
            this.m_PanelGridView.Name = "m_PanelGridView";
            this.m_PanelGridView.Size = new System.Drawing.Size(825, 334);
            this.m_PanelGridView.TabIndex = 37;
            // 
            // m_dgvGridView
            // 
            this.m_dgvGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dgvGridView.ContextMenuStrip = this.m_ContextMenuStrip;
            this.m_dgvGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dgvGridView.EnableHeadersVisualStyles = false;
            this.m_dgvGridView.Location = new System.Drawing.Point(0, 0);
            this.m_dgvGridView.Name = "m_dgvGridView";
            this.m_dgvGridView.RowHeadersVisible = false;
            this.m_dgvGridView.Size = new System.Drawing.Size(825, 334);
            this.m_dgvGridView.TabIndex = 19;
            this.m_dgvGridView.Sorted += new System.EventHandler(this.m_dgvGridView_Sorted); 
            this.m_dgvGridView.ColumnDisplayIndexChanged += new DataGridViewColumnEventHandler(this.m_dgvGridView_ColumnDisplayIndexChanged); 
            this.m_dgvGridView.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_dgvGridView_MouseUp);
            this.m_dgvGridView.CellPainting += new DataGridViewCellPaintingEventHandler(this.m_dgvGridView_CellPainting);  
            this.m_dgvGridView.ColumnWidthChanged += new DataGridViewColumnEventHandler(m_dgvGridView_ColumnWidthChanged); 
            // 
            // CFrmLMEFuturesAndOptionReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(825, 390); 
            this.Controls.Add(this.m_PanelBody);
            this.Controls.Add(this.m_PanelLabel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "CFrmLMEFuturesAndOptionReport";
            this.Load += new System.EventHandler(this.FrmLMEFuturesAndOptionRport_Load); 
            this.KeyDown += new KeyEventHandler(CFrmLMEFuturesAndOptionReport_KeyDown); 
            this.m_ContextMenuStrip.ResumeLayout(false);
            this.m_PanelHeader.ResumeLayout(false);
            this.m_PanelHeader.PerformLayout();
            this.m_PanelLabel.ResumeLayout(false);
            this.m_PanelLabel.PerformLayout(); 
            this.m_PanelBody.ResumeLayout(false); 
            this.m_PanelGridView.ResumeLayout(false); 
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridView)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        #region Controls
        private Button m_BtnApply; 
        private Button m_btnZoomOut;
        private Button m_btnZoomIn;
        private System.Windows.Forms.Label m_LabelYear;
        private System.Windows.Forms.Label m_LabelMonth;
        private System.Windows.Forms.Label m_LabelOption;
        private System.Windows.Forms.Label m_LabelOptionType;
        private System.Windows.Forms.Label m_LabelSymbol;
        private System.Windows.Forms.Label m_LabelCommodity;
        private System.Windows.Forms.ComboBox m_ComboOptionType;
        private System.Windows.Forms.ComboBox m_ComboMonth;
        private System.Windows.Forms.ComboBox m_ComboOption;
        private System.Windows.Forms.ComboBox m_ComboCommodity;
        private System.Windows.Forms.ComboBox m_ComboYear;
        private System.Windows.Forms.ComboBox m_ComboSymbol;
        private System.Windows.Forms.ContextMenuStrip m_ContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemPrint;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemPrintPreview;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemSaveColumnProfile;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBars;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBarNone;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBarHorizontal;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBarVertical;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBarBoth;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemVisualSettings;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemShowHide;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemHeader;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemTitle;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemFloat;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemLabel;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemExportExcel;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemWindowOption;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemMaximize;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemRestore;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemMinimize;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemClose;
        private System.Windows.Forms.Panel m_PanelHeader;
        private System.Windows.Forms.Panel m_PanelLabel;
        private System.Windows.Forms.TextBox m_TxtBoxLabel;
        private System.Windows.Forms.Panel m_PanelBody;
        private System.Windows.Forms.Panel m_PanelGridView;
        private System.Windows.Forms.DataGridView m_dgvGridView;
        public delegate void m_DelFillLMESymbolName(int l_nInstrumentType, ref System.Collections.ArrayList f_ArrayListSymbol);
        public event m_DelFillLMESymbolName m_eventFillLMESymbolName;
        #endregion 
    }
}
