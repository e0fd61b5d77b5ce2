namespace TickerPlant_UI
{
    partial class FrmHedgeRatioCalculator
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.m_PanelHeader = new System.Windows.Forms.Panel();
            this.m_lblHedgeRatio = new System.Windows.Forms.Label();
            this.m_txtNoOfContract = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.m_btnClrSecurity = new System.Windows.Forms.Button();
            this.m_btnClrInstument = new System.Windows.Forms.Button();
            this.txt_NoOfDays = new System.Windows.Forms.TextBox();
            this.m_txtHedgeRatio = new System.Windows.Forms.TextBox();
            this.m_txtBaseSecurity = new System.Windows.Forms.TextBox();
            this.m_txtCorrelation = new System.Windows.Forms.TextBox();
            this.m_lblNumberOfDays = new System.Windows.Forms.Label();
            this.m_txtQuntityToHedge = new System.Windows.Forms.TextBox();
            this.m_lblCorrelation = new System.Windows.Forms.Label();
            this.m_txtBaseInstrument = new System.Windows.Forms.TextBox();
            this.m_TPBtnFromDate = new FennoRel.CTickerPlantButton();
            this.m_btnApply = new System.Windows.Forms.Button();
            this.m_lblBaseDate = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.m_txtBoxBaseDate = new System.Windows.Forms.TextBox();
            this.m_lblBaseInstrument = new System.Windows.Forms.Label();
            this.m_lblBaseSecurity = new System.Windows.Forms.Label();
            this.m_btnClear = new System.Windows.Forms.Button();
            this.m_ToolStripMenuItemScrollBarBoth = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.m_ToolStripMenuItemPint = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemPrintPreview = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemSelectField = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemSaveColumnProfile = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemScrollBars = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemScrollBarNone = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemScrollBarHorizontal = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemScrollBarVertical = new System.Windows.Forms.ToolStripMenuItem();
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
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.m_PanelLabel = new System.Windows.Forms.Panel();
            this.m_TxtBoxLabel = new System.Windows.Forms.TextBox();
            this.m_PanelHeader.SuspendLayout();
            this.m_ContextMenuStrip.SuspendLayout();
            this.m_PanelLabel.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_PanelHeader
            // 
            this.m_PanelHeader.Controls.Add(this.m_lblHedgeRatio);
            this.m_PanelHeader.Controls.Add(this.m_txtNoOfContract);
            this.m_PanelHeader.Controls.Add(this.label2);
            this.m_PanelHeader.Controls.Add(this.m_btnClrSecurity);
            this.m_PanelHeader.Controls.Add(this.m_btnClrInstument);
            this.m_PanelHeader.Controls.Add(this.txt_NoOfDays);
            this.m_PanelHeader.Controls.Add(this.m_txtHedgeRatio);
            this.m_PanelHeader.Controls.Add(this.m_txtBaseSecurity);
            this.m_PanelHeader.Controls.Add(this.m_txtCorrelation);
            this.m_PanelHeader.Controls.Add(this.m_lblNumberOfDays);
            this.m_PanelHeader.Controls.Add(this.m_txtQuntityToHedge);
            this.m_PanelHeader.Controls.Add(this.m_lblCorrelation);
            this.m_PanelHeader.Controls.Add(this.m_txtBaseInstrument);
            this.m_PanelHeader.Controls.Add(this.m_TPBtnFromDate);
            this.m_PanelHeader.Controls.Add(this.m_btnApply);
            this.m_PanelHeader.Controls.Add(this.m_lblBaseDate);
            this.m_PanelHeader.Controls.Add(this.label1);
            this.m_PanelHeader.Controls.Add(this.m_txtBoxBaseDate);
            this.m_PanelHeader.Controls.Add(this.m_lblBaseInstrument);
            this.m_PanelHeader.Controls.Add(this.m_lblBaseSecurity);
            this.m_PanelHeader.Controls.Add(this.m_btnClear);
            this.m_PanelHeader.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.m_PanelHeader.Location = new System.Drawing.Point(0, 26);
            this.m_PanelHeader.Name = "m_PanelHeader";
            this.m_PanelHeader.Size = new System.Drawing.Size(389, 336);
            this.m_PanelHeader.TabIndex = 0;
            // 
            // m_lblHedgeRatio
            // 
            this.m_lblHedgeRatio.AutoSize = true;
            this.m_lblHedgeRatio.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_lblHedgeRatio.Location = new System.Drawing.Point(7, 243);
            this.m_lblHedgeRatio.Name = "m_lblHedgeRatio";
            this.m_lblHedgeRatio.Size = new System.Drawing.Size(86, 13);
            this.m_lblHedgeRatio.TabIndex = 166;
            this.m_lblHedgeRatio.Text = "Hedge Ratio :";
            // 
            // m_txtNoOfContract
            // 
            this.m_txtNoOfContract.BackColor = System.Drawing.SystemColors.Control;
            this.m_txtNoOfContract.Location = new System.Drawing.Point(156, 274);
            this.m_txtNoOfContract.Name = "m_txtNoOfContract";
            this.m_txtNoOfContract.ReadOnly = true;
            this.m_txtNoOfContract.Size = new System.Drawing.Size(90, 20);
            this.m_txtNoOfContract.TabIndex = 170;
            this.m_txtNoOfContract.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(7, 277);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(144, 13);
            this.label2.TabIndex = 171;
            this.label2.Text = "Contracts To Be Hedge:";
            // 
            // m_btnClrSecurity
            // 
            this.m_btnClrSecurity.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.m_btnClrSecurity.ForeColor = System.Drawing.Color.Red;
            this.m_btnClrSecurity.Location = new System.Drawing.Point(357, 14);
            this.m_btnClrSecurity.Name = "m_btnClrSecurity";
            this.m_btnClrSecurity.Size = new System.Drawing.Size(25, 20);
            this.m_btnClrSecurity.TabIndex = 172;
            this.m_btnClrSecurity.Text = "--";
            this.toolTip1.SetToolTip(this.m_btnClrSecurity, "Clear");
            this.m_btnClrSecurity.UseVisualStyleBackColor = true;
            this.m_btnClrSecurity.Click += new System.EventHandler(this.m_btnClrSecurity_Click);
            // 
            // m_btnClrInstument
            // 
            this.m_btnClrInstument.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.m_btnClrInstument.ForeColor = System.Drawing.Color.Red;
            this.m_btnClrInstument.Location = new System.Drawing.Point(357, 54);
            this.m_btnClrInstument.Name = "m_btnClrInstument";
            this.m_btnClrInstument.Size = new System.Drawing.Size(25, 20);
            this.m_btnClrInstument.TabIndex = 173;
            this.m_btnClrInstument.Text = "--";
            this.toolTip1.SetToolTip(this.m_btnClrInstument, "Clear");
            this.m_btnClrInstument.UseVisualStyleBackColor = true;
            this.m_btnClrInstument.Click += new System.EventHandler(this.m_btnClrInstument_Click);
            // 
            // txt_NoOfDays
            // 
            this.txt_NoOfDays.BackColor = System.Drawing.SystemColors.Control;
            this.txt_NoOfDays.Location = new System.Drawing.Point(156, 167);
            this.txt_NoOfDays.Name = "txt_NoOfDays";
            this.txt_NoOfDays.ReadOnly = true;
            this.txt_NoOfDays.Size = new System.Drawing.Size(90, 20);
            this.txt_NoOfDays.TabIndex = 169;
            this.txt_NoOfDays.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // m_txtHedgeRatio
            // 
            this.m_txtHedgeRatio.Location = new System.Drawing.Point(156, 236);
            this.m_txtHedgeRatio.Name = "m_txtHedgeRatio";
            this.m_txtHedgeRatio.ReadOnly = true;
            this.m_txtHedgeRatio.Size = new System.Drawing.Size(90, 20);
            this.m_txtHedgeRatio.TabIndex = 167;
            this.m_txtHedgeRatio.Text = " ";
            this.m_txtHedgeRatio.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // m_txtBaseSecurity
            // 
            this.m_txtBaseSecurity.Location = new System.Drawing.Point(156, 14);
            this.m_txtBaseSecurity.Name = "m_txtBaseSecurity";
            this.m_txtBaseSecurity.ReadOnly = true;
            this.m_txtBaseSecurity.Size = new System.Drawing.Size(198, 20);
            this.m_txtBaseSecurity.TabIndex = 153;
            // 
            // m_txtCorrelation
            // 
            this.m_txtCorrelation.Location = new System.Drawing.Point(156, 201);
            this.m_txtCorrelation.Name = "m_txtCorrelation";
            this.m_txtCorrelation.ReadOnly = true;
            this.m_txtCorrelation.Size = new System.Drawing.Size(90, 20);
            this.m_txtCorrelation.TabIndex = 165;
            this.m_txtCorrelation.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // m_lblNumberOfDays
            // 
            this.m_lblNumberOfDays.AutoSize = true;
            this.m_lblNumberOfDays.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_lblNumberOfDays.Location = new System.Drawing.Point(7, 170);
            this.m_lblNumberOfDays.Name = "m_lblNumberOfDays";
            this.m_lblNumberOfDays.Size = new System.Drawing.Size(80, 13);
            this.m_lblNumberOfDays.TabIndex = 168;
            this.m_lblNumberOfDays.Text = "No Of Days :";
            // 
            // m_txtQuntityToHedge
            // 
            this.m_txtQuntityToHedge.BackColor = System.Drawing.SystemColors.Control;
            this.m_txtQuntityToHedge.CausesValidation = false;
            this.m_txtQuntityToHedge.Location = new System.Drawing.Point(156, 93);
            this.m_txtQuntityToHedge.Name = "m_txtQuntityToHedge";
            this.m_txtQuntityToHedge.Size = new System.Drawing.Size(90, 20);
            this.m_txtQuntityToHedge.TabIndex = 163;
            this.m_txtQuntityToHedge.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.m_txtQuntityToHedge.WordWrap = false;
            this.m_txtQuntityToHedge.TextChanged += new System.EventHandler(this.m_txtQuntityToHedge_TextChanged);
            this.m_txtQuntityToHedge.Leave += new System.EventHandler(this.m_txtQuntityToHedge_Leave);
            this.m_txtQuntityToHedge.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_txtQuntityToHedge_KeyPress);
            // 
            // m_lblCorrelation
            // 
            this.m_lblCorrelation.AutoSize = true;
            this.m_lblCorrelation.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_lblCorrelation.Location = new System.Drawing.Point(9, 208);
            this.m_lblCorrelation.Name = "m_lblCorrelation";
            this.m_lblCorrelation.Size = new System.Drawing.Size(76, 13);
            this.m_lblCorrelation.TabIndex = 164;
            this.m_lblCorrelation.Text = "Correlation :";
            // 
            // m_txtBaseInstrument
            // 
            this.m_txtBaseInstrument.Location = new System.Drawing.Point(156, 54);
            this.m_txtBaseInstrument.Name = "m_txtBaseInstrument";
            this.m_txtBaseInstrument.ReadOnly = true;
            this.m_txtBaseInstrument.Size = new System.Drawing.Size(198, 20);
            this.m_txtBaseInstrument.TabIndex = 154;
            // 
            // m_TPBtnFromDate
            // 
            this.m_TPBtnFromDate.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_TPBtnFromDate.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_TPBtnFromDate.Image = global::TickerPlant_UI.Properties.Resources.calbtn;
            this.m_TPBtnFromDate.Location = new System.Drawing.Point(250, 133);
            this.m_TPBtnFromDate.Name = "m_TPBtnFromDate";
            this.m_TPBtnFromDate.Size = new System.Drawing.Size(17, 17);
            this.m_TPBtnFromDate.TabIndex = 158;
            this.m_TPBtnFromDate.UseVisualStyleBackColor = true;
            this.m_TPBtnFromDate.Click += new System.EventHandler(this.m_TPBtnFromDate_Click);
            // 
            // m_btnApply
            // 
            this.m_btnApply.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_btnApply.Location = new System.Drawing.Point(72, 307);
            this.m_btnApply.Name = "m_btnApply";
            this.m_btnApply.Size = new System.Drawing.Size(125, 25);
            this.m_btnApply.TabIndex = 160;
            this.m_btnApply.Text = "Apply";
            this.m_btnApply.UseVisualStyleBackColor = true;
            this.m_btnApply.Click += new System.EventHandler(this.m_btnApply_Click);
            // 
            // m_lblBaseDate
            // 
            this.m_lblBaseDate.AutoSize = true;
            this.m_lblBaseDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_lblBaseDate.Location = new System.Drawing.Point(9, 137);
            this.m_lblBaseDate.Name = "m_lblBaseDate";
            this.m_lblBaseDate.Size = new System.Drawing.Size(74, 13);
            this.m_lblBaseDate.TabIndex = 157;
            this.m_lblBaseDate.Text = "Base Date :";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.label1.Location = new System.Drawing.Point(7, 97);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(62, 13);
            this.label1.TabIndex = 162;
            this.label1.Text = "Quantity :";
            // 
            // m_txtBoxBaseDate
            // 
            this.m_txtBoxBaseDate.Location = new System.Drawing.Point(156, 130);
            this.m_txtBoxBaseDate.Name = "m_txtBoxBaseDate";
            this.m_txtBoxBaseDate.ReadOnly = true;
            this.m_txtBoxBaseDate.Size = new System.Drawing.Size(90, 20);
            this.m_txtBoxBaseDate.TabIndex = 159;
            this.m_txtBoxBaseDate.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // m_lblBaseInstrument
            // 
            this.m_lblBaseInstrument.AutoSize = true;
            this.m_lblBaseInstrument.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_lblBaseInstrument.Location = new System.Drawing.Point(7, 55);
            this.m_lblBaseInstrument.Name = "m_lblBaseInstrument";
            this.m_lblBaseInstrument.Size = new System.Drawing.Size(106, 13);
            this.m_lblBaseInstrument.TabIndex = 156;
            this.m_lblBaseInstrument.Text = "Base Instrument :";
            // 
            // m_lblBaseSecurity
            // 
            this.m_lblBaseSecurity.AutoSize = true;
            this.m_lblBaseSecurity.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_lblBaseSecurity.Location = new System.Drawing.Point(7, 14);
            this.m_lblBaseSecurity.Name = "m_lblBaseSecurity";
            this.m_lblBaseSecurity.Size = new System.Drawing.Size(93, 13);
            this.m_lblBaseSecurity.TabIndex = 155;
            this.m_lblBaseSecurity.Text = "Base Security :";
            // 
            // m_btnClear
            // 
            this.m_btnClear.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_btnClear.Location = new System.Drawing.Point(203, 306);
            this.m_btnClear.Name = "m_btnClear";
            this.m_btnClear.Size = new System.Drawing.Size(125, 25);
            this.m_btnClear.TabIndex = 161;
            this.m_btnClear.Text = "Clear";
            this.m_btnClear.UseVisualStyleBackColor = true;
            this.m_btnClear.Click += new System.EventHandler(this.m_btnClear_Click);
            // 
            // m_ToolStripMenuItemScrollBarBoth
            // 
            this.m_ToolStripMenuItemScrollBarBoth.Name = "m_ToolStripMenuItemScrollBarBoth";
            this.m_ToolStripMenuItemScrollBarBoth.Size = new System.Drawing.Size(129, 22);
            this.m_ToolStripMenuItemScrollBarBoth.Text = "Both";
            // 
            // m_ContextMenuStrip
            // 
            this.m_ContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemPint,
            this.m_ToolStripMenuItemPrintPreview,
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
            // 
            // m_ToolStripMenuItemPint
            // 
            this.m_ToolStripMenuItemPint.Name = "m_ToolStripMenuItemPint";
            this.m_ToolStripMenuItemPint.Size = new System.Drawing.Size(181, 22);
            this.m_ToolStripMenuItemPint.Text = "Print";
            this.m_ToolStripMenuItemPint.Visible = false;
            // 
            // m_ToolStripMenuItemPrintPreview
            // 
            this.m_ToolStripMenuItemPrintPreview.Name = "m_ToolStripMenuItemPrintPreview";
            this.m_ToolStripMenuItemPrintPreview.Size = new System.Drawing.Size(181, 22);
            this.m_ToolStripMenuItemPrintPreview.Text = "Print Preview";
            this.m_ToolStripMenuItemPrintPreview.Visible = false;
            // 
            // m_ToolStripMenuItemSelectField
            // 
            this.m_ToolStripMenuItemSelectField.Name = "m_ToolStripMenuItemSelectField";
            this.m_ToolStripMenuItemSelectField.Size = new System.Drawing.Size(181, 22);
            this.m_ToolStripMenuItemSelectField.Text = "Select Fields";
            this.m_ToolStripMenuItemSelectField.Visible = false;
            // 
            // m_ToolStripMenuItemSaveColumnProfile
            // 
            this.m_ToolStripMenuItemSaveColumnProfile.Name = "m_ToolStripMenuItemSaveColumnProfile";
            this.m_ToolStripMenuItemSaveColumnProfile.Size = new System.Drawing.Size(181, 22);
            this.m_ToolStripMenuItemSaveColumnProfile.Text = "Save Column Profile";
            this.m_ToolStripMenuItemSaveColumnProfile.Visible = false;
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
            this.m_ToolStripMenuItemScrollBars.Visible = false;
            // 
            // m_ToolStripMenuItemScrollBarNone
            // 
            this.m_ToolStripMenuItemScrollBarNone.Name = "m_ToolStripMenuItemScrollBarNone";
            this.m_ToolStripMenuItemScrollBarNone.Size = new System.Drawing.Size(129, 22);
            this.m_ToolStripMenuItemScrollBarNone.Text = "None";
            // 
            // m_ToolStripMenuItemScrollBarHorizontal
            // 
            this.m_ToolStripMenuItemScrollBarHorizontal.Name = "m_ToolStripMenuItemScrollBarHorizontal";
            this.m_ToolStripMenuItemScrollBarHorizontal.Size = new System.Drawing.Size(129, 22);
            this.m_ToolStripMenuItemScrollBarHorizontal.Text = "Horizontal";
            // 
            // m_ToolStripMenuItemScrollBarVertical
            // 
            this.m_ToolStripMenuItemScrollBarVertical.Name = "m_ToolStripMenuItemScrollBarVertical";
            this.m_ToolStripMenuItemScrollBarVertical.Size = new System.Drawing.Size(129, 22);
            this.m_ToolStripMenuItemScrollBarVertical.Text = "Vertical";
            // 
            // m_ToolStripMenuItemVisualSettings
            // 
            this.m_ToolStripMenuItemVisualSettings.Name = "m_ToolStripMenuItemVisualSettings";
            this.m_ToolStripMenuItemVisualSettings.Size = new System.Drawing.Size(181, 22);
            this.m_ToolStripMenuItemVisualSettings.Text = "Visual Settings";
            this.m_ToolStripMenuItemVisualSettings.Visible = false;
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
            this.m_ToolStripMenuItemHeader.Visible = false;
            this.m_ToolStripMenuItemHeader.CheckedChanged += new System.EventHandler(this.m_ToolStripMenuItemHeader_CheckedChanged_1);
            // 
            // m_ToolStripMenuItemTitle
            // 
            this.m_ToolStripMenuItemTitle.Checked = true;
            this.m_ToolStripMenuItemTitle.CheckOnClick = true;
            this.m_ToolStripMenuItemTitle.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_ToolStripMenuItemTitle.Name = "m_ToolStripMenuItemTitle";
            this.m_ToolStripMenuItemTitle.Size = new System.Drawing.Size(112, 22);
            this.m_ToolStripMenuItemTitle.Text = TERMINAL_COLUMN_DISPLAY_NAME_TITLE;
            this.m_ToolStripMenuItemTitle.CheckedChanged += new System.EventHandler(this.m_ToolStripMenuItemTitle_CheckedChanged_1);
            // 
            // m_ToolStripMenuItemFloat
            // 
            this.m_ToolStripMenuItemFloat.CheckOnClick = true;
            this.m_ToolStripMenuItemFloat.Name = "m_ToolStripMenuItemFloat";
            this.m_ToolStripMenuItemFloat.Size = new System.Drawing.Size(112, 22);
            this.m_ToolStripMenuItemFloat.Text = "Float";
            this.m_ToolStripMenuItemFloat.CheckedChanged += new System.EventHandler(this.m_ToolStripMenuItemFloat_CheckedChanged_1);
            // 
            // m_ToolStripMenuItemLabel
            // 
            this.m_ToolStripMenuItemLabel.Checked = true;
            this.m_ToolStripMenuItemLabel.CheckOnClick = true;
            this.m_ToolStripMenuItemLabel.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_ToolStripMenuItemLabel.Name = "m_ToolStripMenuItemLabel";
            this.m_ToolStripMenuItemLabel.Size = new System.Drawing.Size(112, 22);
            this.m_ToolStripMenuItemLabel.Text = "Label";
            this.m_ToolStripMenuItemLabel.CheckedChanged += new System.EventHandler(this.m_ToolStripMenuItemLabel_CheckedChanged_1);
            // 
            // m_ToolStripMenuItemExportExcel
            // 
            this.m_ToolStripMenuItemExportExcel.Name = "m_ToolStripMenuItemExportExcel";
            this.m_ToolStripMenuItemExportExcel.Size = new System.Drawing.Size(181, 22);
            this.m_ToolStripMenuItemExportExcel.Text = "Export Excel";
            this.m_ToolStripMenuItemExportExcel.Visible = false;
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
            // 
            // m_ToolStripMenuItemRestore
            // 
            this.m_ToolStripMenuItemRestore.Name = "m_ToolStripMenuItemRestore";
            this.m_ToolStripMenuItemRestore.Size = new System.Drawing.Size(124, 22);
            this.m_ToolStripMenuItemRestore.Text = "Restore";
            // 
            // m_ToolStripMenuItemMinimize
            // 
            this.m_ToolStripMenuItemMinimize.Name = "m_ToolStripMenuItemMinimize";
            this.m_ToolStripMenuItemMinimize.Size = new System.Drawing.Size(124, 22);
            this.m_ToolStripMenuItemMinimize.Text = "Minimize";
            // 
            // m_ToolStripMenuItemClose
            // 
            this.m_ToolStripMenuItemClose.Name = "m_ToolStripMenuItemClose";
            this.m_ToolStripMenuItemClose.Size = new System.Drawing.Size(124, 22);
            this.m_ToolStripMenuItemClose.Text = "Close";
            // 
            // m_ToolStripMenuItemManageObject
            // 
            this.m_ToolStripMenuItemManageObject.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemCopyObject,
            this.m_ToolStripMenuItemCutObject});
            this.m_ToolStripMenuItemManageObject.Name = "m_ToolStripMenuItemManageObject";
            this.m_ToolStripMenuItemManageObject.Size = new System.Drawing.Size(181, 22);
            this.m_ToolStripMenuItemManageObject.Text = "Manage Object";
            this.m_ToolStripMenuItemManageObject.Visible = false;
            // 
            // m_ToolStripMenuItemCopyObject
            // 
            this.m_ToolStripMenuItemCopyObject.Name = "m_ToolStripMenuItemCopyObject";
            this.m_ToolStripMenuItemCopyObject.Size = new System.Drawing.Size(140, 22);
            this.m_ToolStripMenuItemCopyObject.Text = "Copy Object";
            // 
            // m_ToolStripMenuItemCutObject
            // 
            this.m_ToolStripMenuItemCutObject.Name = "m_ToolStripMenuItemCutObject";
            this.m_ToolStripMenuItemCutObject.Size = new System.Drawing.Size(140, 22);
            this.m_ToolStripMenuItemCutObject.Text = "Cut Object";
            // 
            // m_PanelLabel
            // 
            this.m_PanelLabel.Controls.Add(this.m_TxtBoxLabel);
            this.m_PanelLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_PanelLabel.Location = new System.Drawing.Point(0, 0);
            this.m_PanelLabel.Name = "m_PanelLabel";
            this.m_PanelLabel.Size = new System.Drawing.Size(389, 26);
            this.m_PanelLabel.TabIndex = 22;
            // 
            // m_TxtBoxLabel
            // 
            this.m_TxtBoxLabel.BackColor = System.Drawing.SystemColors.Highlight;
            this.m_TxtBoxLabel.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.m_TxtBoxLabel.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_TxtBoxLabel.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.m_TxtBoxLabel.Location = new System.Drawing.Point(0, 0);
            this.m_TxtBoxLabel.Name = "m_TxtBoxLabel";
            this.m_TxtBoxLabel.Size = new System.Drawing.Size(389, 27);
            this.m_TxtBoxLabel.TabIndex = 169;
            this.m_TxtBoxLabel.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.m_TxtBoxLabel.TextChanged += new System.EventHandler(this.m_TxtBoxLabel_TextChanged);
            this.m_TxtBoxLabel.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_TxtBoxLabel_KeyDown);
            this.m_TxtBoxLabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_TxtBoxLabel_MouseDown);
            this.m_TxtBoxLabel.LostFocus += new System.EventHandler(this.m_TxtBoxLabel_LostFocus);
            // 
            // FrmHedgeRatioCalculator
            // 
            this.ClientSize = new System.Drawing.Size(389, 362);
            this.ContextMenuStrip = this.m_ContextMenuStrip;
            this.Controls.Add(this.m_PanelLabel);
            this.Controls.Add(this.m_PanelHeader);
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.Name = "FrmHedgeRatioCalculator";
            this.Text = "Hedge Ratio Calculator";
            this.Load += new System.EventHandler(this.LorvaDex_CorpPlus_HedgeRatioCalculator_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmHedgeRatioCalculator_FormClosing);
            this.m_PanelHeader.ResumeLayout(false);
            this.m_PanelHeader.PerformLayout();
            this.m_ContextMenuStrip.ResumeLayout(false);
            this.m_PanelLabel.ResumeLayout(false);
            this.m_PanelLabel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel m_PanelHeader;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBarBoth;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.ContextMenuStrip m_ContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemPint;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemPrintPreview;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemSelectField;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemSaveColumnProfile;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBars;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBarNone;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBarHorizontal;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBarVertical;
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
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemManageObject;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemCopyObject;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemCutObject;
        private System.Windows.Forms.Label m_lblHedgeRatio;
        private System.Windows.Forms.TextBox m_txtNoOfContract;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button m_btnClrSecurity;
        private System.Windows.Forms.Button m_btnClrInstument;
        private System.Windows.Forms.TextBox txt_NoOfDays;
        private System.Windows.Forms.TextBox m_txtHedgeRatio;
        private System.Windows.Forms.TextBox m_txtBaseSecurity;
        private System.Windows.Forms.TextBox m_txtCorrelation;
        private System.Windows.Forms.Label m_lblNumberOfDays;
        private System.Windows.Forms.TextBox m_txtQuntityToHedge;
        private System.Windows.Forms.Label m_lblCorrelation;
        private System.Windows.Forms.TextBox m_txtBaseInstrument;
        private FennoRel.CTickerPlantButton m_TPBtnFromDate;
        private System.Windows.Forms.Button m_btnApply;
        private System.Windows.Forms.Label m_lblBaseDate;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox m_txtBoxBaseDate;
        private System.Windows.Forms.Label m_lblBaseInstrument;
        private System.Windows.Forms.Label m_lblBaseSecurity;
        private System.Windows.Forms.Button m_btnClear;
        private System.Windows.Forms.Panel m_PanelLabel;
        private System.Windows.Forms.TextBox m_TxtBoxLabel;
    }
}
