using TickerPlant_UI;
using FennoRel;

namespace DalvaRix
{
    partial class FrmDebtMoneyBASERATE
    {
        #region Declaration
        #region VariableDeclerations
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region Controls Declarations
        //Control for Toolstrip 
        private System.Windows.Forms.TextBox m_TxtBoxLabel;
        private System.Windows.Forms.Panel m_PanelBaseRateHeader;
        private System.Windows.Forms.Panel m_objPanelFooter;
        private System.Windows.Forms.Panel m_PanelBody;
        private CTickerPlantLabel m_LabelFormHeader;
        private System.Windows.Forms.Button m_BtnZoomOut;
        private System.Windows.Forms.Button m_BtnZoomIn;
        private System.Windows.Forms.Panel m_PanelHeader;
        private CTickerPlantLabel m_LabelFooter;
        private System.Windows.Forms.RichTextBox m_RichTextBoxFootNotes;
        #endregion
        #region Menu Declarations
        private System.Windows.Forms.ContextMenuStrip m_ContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripPrintPreviewMenuItem;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripPrintMenuItem;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripVisualSettingsMenuItem;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripExportToExcelMenuItem;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripScrollBarsMenuItem;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripNoneMenuItem;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripHorizontalMenuItem;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripVerticalMenuItem;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripBothMenuItem;
        #endregion
        #endregion

        /**
         * Clean up any resources being used.
         */
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /**
         * This function is used to create instances of Controls 
         */
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmDebtMoneyBASERATE));
            this.m_TxtBoxLabel = new System.Windows.Forms.TextBox();
            this.m_ContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.m_ToolStripPrintMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripPrintPreviewMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripScrollBarsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripNoneMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripHorizontalMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripVerticalMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripBothMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripVisualSettingsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemShowHide = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripHeaderMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripTitleMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripFloatMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripLabelMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripExportToExcelMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemWindowOption = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemMaximize = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemRestore = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemMinimize = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemClose = new System.Windows.Forms.ToolStripMenuItem();
            this.m_PanelBaseRateHeader = new System.Windows.Forms.Panel();
            this.m_BtnApply = new System.Windows.Forms.Button();
            this.m_ComboBoxBaseRate = new FennoRel.CTickerPlantComboBox();
            this.m_LabelBaseRate = new System.Windows.Forms.Label();
            this.m_LabelBankName = new System.Windows.Forms.Label();
            this.m_ComboBoxSector = new FennoRel.CTickerPlantComboBox();
            this.m_ComboBoxBankName = new FennoRel.CTickerPlantComboBox();
            this.m_LabelSector = new System.Windows.Forms.Label();
            this.m_PanelHeader = new System.Windows.Forms.Panel();
            this.m_LabelUpdatedOnValue = new FennoRel.CTickerPlantLabel();
            this.m_LabelUpdatedOn = new FennoRel.CTickerPlantLabel();
            this.m_LabelFormHeader = new FennoRel.CTickerPlantLabel();
            this.m_BtnZoomOut = new System.Windows.Forms.Button();
            this.m_BtnZoomIn = new System.Windows.Forms.Button();
            this.m_objPanelFooter = new System.Windows.Forms.Panel();
            this.m_LabelFooter = new FennoRel.CTickerPlantLabel();
            this.m_RichTextBoxFootNotes = new System.Windows.Forms.RichTextBox();
            this.m_dgvGridView = new FennoRel.DataGridViewControl();
            this.m_PanelBody = new System.Windows.Forms.Panel();
            this.m_ToolStripMenuItemChart = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ContextMenuStrip.SuspendLayout();
            this.m_PanelBaseRateHeader.SuspendLayout();
            this.m_PanelHeader.SuspendLayout();
            this.m_objPanelFooter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridView)).BeginInit();
            this.m_PanelBody.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_TxtBoxLabel
            // 
            this.m_TxtBoxLabel.BackColor = System.Drawing.SystemColors.Highlight;
            this.m_TxtBoxLabel.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.m_TxtBoxLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_TxtBoxLabel.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_TxtBoxLabel.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.m_TxtBoxLabel.Location = new System.Drawing.Point(0, 0);
            this.m_TxtBoxLabel.Name = "m_TxtBoxLabel";
            this.m_TxtBoxLabel.Size = new System.Drawing.Size(897, 27);
            this.m_TxtBoxLabel.TabIndex = 1;
            this.m_TxtBoxLabel.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.m_TxtBoxLabel.Visible = false;
            this.m_TxtBoxLabel.TextChanged += new System.EventHandler(this.m_TxtBoxLabel_TextChanged);
            // 
            // m_ContextMenuStrip
            // 
            this.m_ContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripPrintMenuItem,
            this.m_ToolStripPrintPreviewMenuItem,
            this.m_ToolStripScrollBarsMenuItem,
            this.m_ToolStripVisualSettingsMenuItem,
            this.m_ToolStripMenuItemShowHide,
            this.m_ToolStripExportToExcelMenuItem,
            this.m_ToolStripMenuItemChart,
            this.m_ToolStripMenuItemWindowOption});
            this.m_ContextMenuStrip.Name = "m_ContextMenuStrip";
            this.m_ContextMenuStrip.Size = new System.Drawing.Size(159, 202);
            this.m_ContextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.m_ContextMenuStrip_Opening);
            // 
            // m_ToolStripPrintMenuItem
            // 
            this.m_ToolStripPrintMenuItem.Name = "m_ToolStripPrintMenuItem";
            this.m_ToolStripPrintMenuItem.Size = new System.Drawing.Size(158, 22);
            this.m_ToolStripPrintMenuItem.Text = "Print";
            this.m_ToolStripPrintMenuItem.Click += new System.EventHandler(this.m_ToolStripPrintMenuItem_Click);
            // 
            // m_ToolStripPrintPreviewMenuItem
            // 
            this.m_ToolStripPrintPreviewMenuItem.Name = "m_ToolStripPrintPreviewMenuItem";
            this.m_ToolStripPrintPreviewMenuItem.Size = new System.Drawing.Size(158, 22);
            this.m_ToolStripPrintPreviewMenuItem.Text = "Print Preview";
            this.m_ToolStripPrintPreviewMenuItem.Click += new System.EventHandler(this.m_ToolStripPrintPreviewMenuItem_Click);
            // 
            // m_ToolStripScrollBarsMenuItem
            // 
            this.m_ToolStripScrollBarsMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripNoneMenuItem,
            this.m_ToolStripHorizontalMenuItem,
            this.m_ToolStripVerticalMenuItem,
            this.m_ToolStripBothMenuItem});
            this.m_ToolStripScrollBarsMenuItem.Name = "m_ToolStripScrollBarsMenuItem";
            this.m_ToolStripScrollBarsMenuItem.Size = new System.Drawing.Size(158, 22);
            this.m_ToolStripScrollBarsMenuItem.Text = "Scroll Bars";
            // 
            // m_ToolStripNoneMenuItem
            // 
            this.m_ToolStripNoneMenuItem.Name = "m_ToolStripNoneMenuItem";
            this.m_ToolStripNoneMenuItem.Size = new System.Drawing.Size(133, 22);
            this.m_ToolStripNoneMenuItem.Text = "None";
            this.m_ToolStripNoneMenuItem.Click += new System.EventHandler(this.m_ToolStripMenuItemScrollBarNone_Click);
            // 
            // m_ToolStripHorizontalMenuItem
            // 
            this.m_ToolStripHorizontalMenuItem.Name = "m_ToolStripHorizontalMenuItem";
            this.m_ToolStripHorizontalMenuItem.Size = new System.Drawing.Size(133, 22);
            this.m_ToolStripHorizontalMenuItem.Text = "Horizontal";
            this.m_ToolStripHorizontalMenuItem.Click += new System.EventHandler(this.m_ToolStripMenuItemScrollBarHorizontal_Click);
            // 
            // m_ToolStripVerticalMenuItem
            // 
            this.m_ToolStripVerticalMenuItem.Name = "m_ToolStripVerticalMenuItem";
            this.m_ToolStripVerticalMenuItem.Size = new System.Drawing.Size(133, 22);
            this.m_ToolStripVerticalMenuItem.Text = "Vertical";
            this.m_ToolStripVerticalMenuItem.Click += new System.EventHandler(this.m_ToolStripMenuItemScrollBarVertical_Click);
            // 
            // m_ToolStripBothMenuItem
            // 
            this.m_ToolStripBothMenuItem.Name = "m_ToolStripBothMenuItem";
            this.m_ToolStripBothMenuItem.Size = new System.Drawing.Size(133, 22);
            this.m_ToolStripBothMenuItem.Text = "Both";
            this.m_ToolStripBothMenuItem.Click += new System.EventHandler(this.m_ToolStripMenuItemScrollBarBoth_Click);
            // 
            // m_ToolStripVisualSettingsMenuItem
            // 
            this.m_ToolStripVisualSettingsMenuItem.Name = "m_ToolStripVisualSettingsMenuItem";
            this.m_ToolStripVisualSettingsMenuItem.Size = new System.Drawing.Size(158, 22);
            this.m_ToolStripVisualSettingsMenuItem.Text = "Visual Settings";
            this.m_ToolStripVisualSettingsMenuItem.Click += new System.EventHandler(this.m_ToolStripVisualSettingsMenuItem_Click);
            // 
            // m_ToolStripMenuItemShowHide
            // 
            this.m_ToolStripMenuItemShowHide.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripHeaderMenuItem,
            this.m_ToolStripTitleMenuItem,
            this.m_ToolStripFloatMenuItem,
            this.m_ToolStripLabelMenuItem});
            this.m_ToolStripMenuItemShowHide.Name = "m_ToolStripMenuItemShowHide";
            this.m_ToolStripMenuItemShowHide.Size = new System.Drawing.Size(158, 22);
            this.m_ToolStripMenuItemShowHide.Text = "Show/Hide";
            // 
            // m_ToolStripHeaderMenuItem
            // 
            this.m_ToolStripHeaderMenuItem.Checked = true;
            this.m_ToolStripHeaderMenuItem.CheckOnClick = true;
            this.m_ToolStripHeaderMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_ToolStripHeaderMenuItem.Name = "m_ToolStripHeaderMenuItem";
            this.m_ToolStripHeaderMenuItem.Size = new System.Drawing.Size(120, 22);
            this.m_ToolStripHeaderMenuItem.Text = "Header";
            this.m_ToolStripHeaderMenuItem.CheckedChanged += new System.EventHandler(this.m_ToolStripHeaderMenuItem_CheckedChanged);
            // 
            // m_ToolStripTitleMenuItem
            // 
            this.m_ToolStripTitleMenuItem.Checked = true;
            this.m_ToolStripTitleMenuItem.CheckOnClick = true;
            this.m_ToolStripTitleMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_ToolStripTitleMenuItem.Name = "m_ToolStripTitleMenuItem";
            this.m_ToolStripTitleMenuItem.Size = new System.Drawing.Size(120, 22);
            this.m_ToolStripTitleMenuItem.Text = "Title";
            this.m_ToolStripTitleMenuItem.CheckedChanged += new System.EventHandler(this.m_ToolStripTitleMenuItem_CheckedChanged);
            // 
            // m_ToolStripFloatMenuItem
            // 
            this.m_ToolStripFloatMenuItem.CheckOnClick = true;
            this.m_ToolStripFloatMenuItem.Name = "m_ToolStripFloatMenuItem";
            this.m_ToolStripFloatMenuItem.Size = new System.Drawing.Size(120, 22);
            this.m_ToolStripFloatMenuItem.Text = "Float";
            this.m_ToolStripFloatMenuItem.CheckedChanged += new System.EventHandler(this.m_ToolStripFloatMenuItem_CheckedChanged);
            // 
            // m_ToolStripLabelMenuItem
            // 
            this.m_ToolStripLabelMenuItem.CheckOnClick = true;
            this.m_ToolStripLabelMenuItem.Name = "m_ToolStripLabelMenuItem";
            this.m_ToolStripLabelMenuItem.Size = new System.Drawing.Size(120, 22);
            this.m_ToolStripLabelMenuItem.Text = "Label";
            this.m_ToolStripLabelMenuItem.CheckedChanged += new System.EventHandler(this.m_ToolStripLabelMenuItem_CheckedChanged);
            // 
            // m_ToolStripExportToExcelMenuItem
            // 
            this.m_ToolStripExportToExcelMenuItem.Name = "m_ToolStripExportToExcelMenuItem";
            this.m_ToolStripExportToExcelMenuItem.Size = new System.Drawing.Size(158, 22);
            this.m_ToolStripExportToExcelMenuItem.Text = "Export Excel";
            this.m_ToolStripExportToExcelMenuItem.Click += new System.EventHandler(this.m_ToolStripExportToExcelMenuItem_Click);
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
            // 
            // m_ToolStripMenuItemRestore
            // 
            this.m_ToolStripMenuItemRestore.Name = "m_ToolStripMenuItemRestore";
            this.m_ToolStripMenuItemRestore.Size = new System.Drawing.Size(128, 22);
            this.m_ToolStripMenuItemRestore.Text = "Restore";
            // 
            // m_ToolStripMenuItemMinimize
            // 
            this.m_ToolStripMenuItemMinimize.Name = "m_ToolStripMenuItemMinimize";
            this.m_ToolStripMenuItemMinimize.Size = new System.Drawing.Size(128, 22);
            this.m_ToolStripMenuItemMinimize.Text = "Minimize";
            // 
            // m_ToolStripMenuItemClose
            // 
            this.m_ToolStripMenuItemClose.Name = "m_ToolStripMenuItemClose";
            this.m_ToolStripMenuItemClose.Size = new System.Drawing.Size(128, 22);
            this.m_ToolStripMenuItemClose.Text = "Close";
            // 
            // m_PanelBaseRateHeader
            // 
            this.m_PanelBaseRateHeader.Controls.Add(this.m_BtnApply);
            this.m_PanelBaseRateHeader.Controls.Add(this.m_ComboBoxBaseRate);
            this.m_PanelBaseRateHeader.Controls.Add(this.m_LabelBaseRate);
            this.m_PanelBaseRateHeader.Controls.Add(this.m_LabelBankName);
            this.m_PanelBaseRateHeader.Controls.Add(this.m_ComboBoxSector);
            this.m_PanelBaseRateHeader.Controls.Add(this.m_ComboBoxBankName);
            this.m_PanelBaseRateHeader.Controls.Add(this.m_LabelSector);
            this.m_PanelBaseRateHeader.Controls.Add(this.m_PanelHeader);
            this.m_PanelBaseRateHeader.Controls.Add(this.m_BtnZoomOut);
            this.m_PanelBaseRateHeader.Controls.Add(this.m_BtnZoomIn);
            this.m_PanelBaseRateHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_PanelBaseRateHeader.Location = new System.Drawing.Point(0, 27);
            this.m_PanelBaseRateHeader.Name = "m_PanelBaseRateHeader";
            this.m_PanelBaseRateHeader.Size = new System.Drawing.Size(897, 53);
            this.m_PanelBaseRateHeader.TabIndex = 10;
            // 
            // m_BtnApply
            // 
            this.m_BtnApply.AutoSize = true;
            this.m_BtnApply.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_BtnApply.Location = new System.Drawing.Point(592, 3);
            this.m_BtnApply.Name = "m_BtnApply";
            this.m_BtnApply.Size = new System.Drawing.Size(48, 23);
            this.m_BtnApply.TabIndex = 28;
            this.m_BtnApply.Text = "Apply";
            this.m_BtnApply.UseVisualStyleBackColor = true;
            this.m_BtnApply.Click += new System.EventHandler(this.m_BtnApply_Click);
            // 
            // m_ComboBoxBaseRate
            // 
            this.m_ComboBoxBaseRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboBoxBaseRate.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_ComboBoxBaseRate.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_ComboBoxBaseRate.FormattingEnabled = true;
            this.m_ComboBoxBaseRate.Location = new System.Drawing.Point(514, 3);
            this.m_ComboBoxBaseRate.Name = "m_ComboBoxBaseRate";
            this.m_ComboBoxBaseRate.Size = new System.Drawing.Size(66, 21);
            this.m_ComboBoxBaseRate.TabIndex = 20;
            // 
            // m_LabelBaseRate
            // 
            this.m_LabelBaseRate.AutoSize = true;
            this.m_LabelBaseRate.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelBaseRate.Location = new System.Drawing.Point(448, 5);
            this.m_LabelBaseRate.Name = "m_LabelBaseRate";
            this.m_LabelBaseRate.Size = new System.Drawing.Size(60, 13);
            this.m_LabelBaseRate.TabIndex = 22;
            this.m_LabelBaseRate.Text = "Base Rate:";
            // 
            // m_LabelBankName
            // 
            this.m_LabelBankName.AutoSize = true;
            this.m_LabelBankName.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelBankName.Location = new System.Drawing.Point(220, 5);
            this.m_LabelBankName.Name = "m_LabelBankName";
            this.m_LabelBankName.Size = new System.Drawing.Size(67, 13);
            this.m_LabelBankName.TabIndex = 25;
            this.m_LabelBankName.Text = "Bank Name :";
            // 
            // m_ComboBoxSector
            // 
            this.m_ComboBoxSector.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboBoxSector.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_ComboBoxSector.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_ComboBoxSector.FormattingEnabled = true;
            this.m_ComboBoxSector.Location = new System.Drawing.Point(116, 3);
            this.m_ComboBoxSector.Name = "m_ComboBoxSector";
            this.m_ComboBoxSector.Size = new System.Drawing.Size(98, 21);
            this.m_ComboBoxSector.TabIndex = 21;
            this.m_ComboBoxSector.SelectedIndexChanged += new System.EventHandler(this.m_ComboBoxSector_SelectedIndexChanged);
            // 
            // m_ComboBoxBankName
            // 
            this.m_ComboBoxBankName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboBoxBankName.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_ComboBoxBankName.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_ComboBoxBankName.FormattingEnabled = true;
            this.m_ComboBoxBankName.Location = new System.Drawing.Point(289, 3);
            this.m_ComboBoxBankName.Name = "m_ComboBoxBankName";
            this.m_ComboBoxBankName.Size = new System.Drawing.Size(151, 21);
            this.m_ComboBoxBankName.TabIndex = 23;
            // 
            // m_LabelSector
            // 
            this.m_LabelSector.AutoSize = true;
            this.m_LabelSector.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelSector.Location = new System.Drawing.Point(73, 5);
            this.m_LabelSector.Name = "m_LabelSector";
            this.m_LabelSector.Size = new System.Drawing.Size(45, 13);
            this.m_LabelSector.TabIndex = 24;
            this.m_LabelSector.Text = "Sector :";
            // 
            // m_PanelHeader
            // 
            this.m_PanelHeader.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.m_PanelHeader.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_PanelHeader.Controls.Add(this.m_LabelUpdatedOnValue);
            this.m_PanelHeader.Controls.Add(this.m_LabelUpdatedOn);
            this.m_PanelHeader.Controls.Add(this.m_LabelFormHeader);
            this.m_PanelHeader.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.m_PanelHeader.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_PanelHeader.Location = new System.Drawing.Point(0, 28);
            this.m_PanelHeader.Name = "m_PanelHeader";
            this.m_PanelHeader.Size = new System.Drawing.Size(897, 25);
            this.m_PanelHeader.TabIndex = 11;
            // 
            // m_LabelUpdatedOnValue
            // 
            this.m_LabelUpdatedOnValue.AutoSize = true;
            this.m_LabelUpdatedOnValue.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.m_LabelUpdatedOnValue.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelUpdatedOnValue.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_LabelUpdatedOnValue.Location = new System.Drawing.Point(510, 3);
            this.m_LabelUpdatedOnValue.Name = "m_LabelUpdatedOnValue";
            this.m_LabelUpdatedOnValue.Size = new System.Drawing.Size(0, 13);
            this.m_LabelUpdatedOnValue.TabIndex = 30;
            // 
            // m_LabelUpdatedOn
            // 
            this.m_LabelUpdatedOn.AutoSize = true;
            this.m_LabelUpdatedOn.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.m_LabelUpdatedOn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelUpdatedOn.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_LabelUpdatedOn.Location = new System.Drawing.Point(426, 3);
            this.m_LabelUpdatedOn.Name = "m_LabelUpdatedOn";
            this.m_LabelUpdatedOn.Size = new System.Drawing.Size(87, 13);
            this.m_LabelUpdatedOn.TabIndex = 29;
            this.m_LabelUpdatedOn.Text = "Reported On : ";
            // 
            // m_LabelFormHeader
            // 
            this.m_LabelFormHeader.AutoSize = true;
            this.m_LabelFormHeader.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.m_LabelFormHeader.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelFormHeader.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelFormHeader.Location = new System.Drawing.Point(4, 3);
            this.m_LabelFormHeader.Name = "m_LabelFormHeader";
            this.m_LabelFormHeader.Size = new System.Drawing.Size(0, 13);
            this.m_LabelFormHeader.TabIndex = 21;
            // 
            // m_BtnZoomOut
            // 
            this.m_BtnZoomOut.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_BtnZoomOut.Location = new System.Drawing.Point(33, 3);
            this.m_BtnZoomOut.Name = "m_BtnZoomOut";
            this.m_BtnZoomOut.Size = new System.Drawing.Size(30, 23);
            this.m_BtnZoomOut.TabIndex = 17;
            this.m_BtnZoomOut.Text = "A-";
            this.m_BtnZoomOut.UseVisualStyleBackColor = true;
            this.m_BtnZoomOut.Click += new System.EventHandler(this.m_BtnZoomOut_Click);
            // 
            // m_BtnZoomIn
            // 
            this.m_BtnZoomIn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_BtnZoomIn.Location = new System.Drawing.Point(4, 3);
            this.m_BtnZoomIn.Name = "m_BtnZoomIn";
            this.m_BtnZoomIn.Size = new System.Drawing.Size(30, 23);
            this.m_BtnZoomIn.TabIndex = 16;
            this.m_BtnZoomIn.Text = "A+";
            this.m_BtnZoomIn.UseVisualStyleBackColor = true;
            this.m_BtnZoomIn.Click += new System.EventHandler(this.m_BtnZoomIn_Click);
            // 
            // m_objPanelFooter
            // 
            this.m_objPanelFooter.Controls.Add(this.m_LabelFooter);
            this.m_objPanelFooter.Controls.Add(this.m_RichTextBoxFootNotes);
            this.m_objPanelFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.m_objPanelFooter.Location = new System.Drawing.Point(0, 216);
            this.m_objPanelFooter.Name = "m_objPanelFooter";
            this.m_objPanelFooter.Size = new System.Drawing.Size(897, 50);
            this.m_objPanelFooter.TabIndex = 11;
            // 
            // m_LabelFooter
            // 
            this.m_LabelFooter.AutoSize = true;
            this.m_LabelFooter.BackColor = System.Drawing.SystemColors.Desktop;
            this.m_LabelFooter.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelFooter.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_LabelFooter.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.m_LabelFooter.Location = new System.Drawing.Point(3, 7);
            this.m_LabelFooter.Name = "m_LabelFooter";
            this.m_LabelFooter.Size = new System.Drawing.Size(0, 13);
            this.m_LabelFooter.TabIndex = 13;
            // 
            // m_RichTextBoxFootNotes
            // 
            this.m_RichTextBoxFootNotes.BackColor = System.Drawing.SystemColors.MenuText;
            this.m_RichTextBoxFootNotes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_RichTextBoxFootNotes.ForeColor = System.Drawing.Color.Transparent;
            this.m_RichTextBoxFootNotes.Location = new System.Drawing.Point(0, 0);
            this.m_RichTextBoxFootNotes.Name = "m_RichTextBoxFootNotes";
            this.m_RichTextBoxFootNotes.ReadOnly = true;
            this.m_RichTextBoxFootNotes.Size = new System.Drawing.Size(897, 50);
            this.m_RichTextBoxFootNotes.TabIndex = 12;
            this.m_RichTextBoxFootNotes.Text = "";
            // 
            // m_dgvGridView
            // 
            this.m_dgvGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dgvGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dgvGridView.EnableHeadersVisualStyles = false;
            this.m_dgvGridView.Location = new System.Drawing.Point(0, 80);
            this.m_dgvGridView.Name = "m_dgvGridView";
            this.m_dgvGridView.Size = new System.Drawing.Size(897, 136);
            this.m_dgvGridView.TabIndex = 12;
            this.m_dgvGridView.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.m_dgvGridView_ColumnWidthChanged);
            this.m_dgvGridView.ColumnDisplayIndexChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.m_dgvGridView_ColumnDisplayIndexChanged);
            // 
            // m_PanelBody
            // 
            this.m_PanelBody.Controls.Add(this.m_dgvGridView);
            this.m_PanelBody.Controls.Add(this.m_PanelBaseRateHeader);
            this.m_PanelBody.Controls.Add(this.m_TxtBoxLabel);
            this.m_PanelBody.Controls.Add(this.m_objPanelFooter);
            this.m_PanelBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_PanelBody.Location = new System.Drawing.Point(0, 0);
            this.m_PanelBody.Name = "m_PanelBody";
            this.m_PanelBody.Size = new System.Drawing.Size(897, 266);
            this.m_PanelBody.TabIndex = 18;
            // 
            // m_ToolStripMenuItemChart
            // 
            this.m_ToolStripMenuItemChart.Name = "m_ToolStripMenuItemChart";
            this.m_ToolStripMenuItemChart.ShortcutKeys = System.Windows.Forms.Keys.F6;
            this.m_ToolStripMenuItemChart.Size = new System.Drawing.Size(158, 22);
            this.m_ToolStripMenuItemChart.Text = "Chart";
            this.m_ToolStripMenuItemChart.Click += new System.EventHandler(this.m_ToolStripMenuItemChart_Click);
            // 
            // FrmDebtMoneyBASERATE
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(897, 266);
            this.ContextMenuStrip = this.m_ContextMenuStrip;
            this.Controls.Add(this.m_PanelBody);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "FrmDebtMoneyBASERATE";
            this.Text = "Base Rate of Banks ";
            this.Load += new System.EventHandler(this.FrmDebtMoneyBASERATE_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmDebtMoneyBASERATE_FormClosed);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmDebtMoneyBASERATE_KeyDown);
            this.m_ContextMenuStrip.ResumeLayout(false);
            this.m_PanelBaseRateHeader.ResumeLayout(false);
            this.m_PanelBaseRateHeader.PerformLayout();
            this.m_PanelHeader.ResumeLayout(false);
            this.m_PanelHeader.PerformLayout();
            this.m_objPanelFooter.ResumeLayout(false);
            this.m_objPanelFooter.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridView)).EndInit();
            this.m_PanelBody.ResumeLayout(false);
            this.m_PanelBody.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        private CTickerPlantComboBox m_ComboBoxBaseRate;
        private System.Windows.Forms.Label m_LabelBaseRate;
        private System.Windows.Forms.Label m_LabelBankName;
        private CTickerPlantComboBox m_ComboBoxSector;
        private CTickerPlantComboBox m_ComboBoxBankName;
        private System.Windows.Forms.Label m_LabelSector;
        private CTickerPlantLabel m_LabelUpdatedOn;
        private CTickerPlantLabel m_LabelUpdatedOnValue;
        private DataGridViewControl m_dgvGridView;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemShowHide;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripHeaderMenuItem;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripTitleMenuItem;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripFloatMenuItem;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripLabelMenuItem;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemWindowOption;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemClose;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemMinimize;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemMaximize;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemRestore;
        private System.Windows.Forms.Button m_BtnApply;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemChart;


    }
}
