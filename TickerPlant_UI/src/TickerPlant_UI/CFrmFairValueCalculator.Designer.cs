namespace TickerPlant_UI
{
    partial class CFrmFairValueCalculator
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
            if (disposing && ( components != null )) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

       /// <summary>
       /// Fair Value Calculator Designer.
       /// </summary>
       private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CFrmFairValueCalculator));
            this.m_PanelHeader = new System.Windows.Forms.Panel();
            this.m_TxtBoxFairValueValue = new FennoRel.CLorvaDexTextBoxNumeric();
            this.m_BtnClear = new FennoRel.CTickerPlantButton();
            this.m_TPBtnTradeDate = new FennoRel.CTickerPlantButton();
            this.m_LblFairValue = new FennoRel.CTickerPlantLabel();
            this.m_TPBtnSettlementDate = new FennoRel.CTickerPlantButton();
            this.m_TxtBoxSettlementDate = new FennoRel.CLorvaDexTextBoxCaps();
            this.m_TxtBoxTradeDate = new FennoRel.CLorvaDexTextBoxCaps();
            this.m_BtnCalculate = new FennoRel.CTickerPlantButton();
            this.m_TxtboxDividendYieldPercent = new FennoRel.CLorvaDexTextBoxNumeric();
            this.m_TxtBoxInterestRatePercent = new FennoRel.CLorvaDexTextBoxNumeric();
            this.m_LblDividendYield = new FennoRel.CTickerPlantLabel();
            this.m_LblInterestRatePercent = new FennoRel.CTickerPlantLabel();
            this.m_TxtBoxDays = new FennoRel.CLorvaDexTextBoxNumeric();
            this.m_TxtBoxPresentValue = new FennoRel.CLorvaDexTextBoxNumeric();
            this.m_LblSettlementDate = new FennoRel.CTickerPlantLabel();
            this.m_LblDays = new FennoRel.CTickerPlantLabel();
            this.m_LblCalculationDate = new FennoRel.CTickerPlantLabel();
            this.m_LblPresentValue = new FennoRel.CTickerPlantLabel();
            this.m_PanelLabel = new System.Windows.Forms.Panel();
            this.m_TxtBoxLabel = new System.Windows.Forms.TextBox();
            this.m_ContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.m_ToolStripMenuItemPint = new System.Windows.Forms.ToolStripMenuItem();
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
            this.m_ToolStripMenuItemWindowOption = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemMaximize = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemRestore = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemMinimize = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemClose = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemManageObject = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemCopyObject = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemCutObject = new System.Windows.Forms.ToolStripMenuItem();
            this.m_PanelHeader.SuspendLayout();
            this.m_PanelLabel.SuspendLayout();
            this.m_ContextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_PanelHeader
            // 
            this.m_PanelHeader.Controls.Add(this.m_TxtBoxFairValueValue);
            this.m_PanelHeader.Controls.Add(this.m_BtnClear);
            this.m_PanelHeader.Controls.Add(this.m_TPBtnTradeDate);
            this.m_PanelHeader.Controls.Add(this.m_LblFairValue);
            this.m_PanelHeader.Controls.Add(this.m_TPBtnSettlementDate);
            this.m_PanelHeader.Controls.Add(this.m_TxtBoxSettlementDate);
            this.m_PanelHeader.Controls.Add(this.m_TxtBoxTradeDate);
            this.m_PanelHeader.Controls.Add(this.m_BtnCalculate);
            this.m_PanelHeader.Controls.Add(this.m_TxtboxDividendYieldPercent);
            this.m_PanelHeader.Controls.Add(this.m_TxtBoxInterestRatePercent);
            this.m_PanelHeader.Controls.Add(this.m_LblDividendYield);
            this.m_PanelHeader.Controls.Add(this.m_LblInterestRatePercent);
            this.m_PanelHeader.Controls.Add(this.m_TxtBoxDays);
            this.m_PanelHeader.Controls.Add(this.m_TxtBoxPresentValue);
            this.m_PanelHeader.Controls.Add(this.m_LblSettlementDate);
            this.m_PanelHeader.Controls.Add(this.m_LblDays);
            this.m_PanelHeader.Controls.Add(this.m_LblCalculationDate);
            this.m_PanelHeader.Controls.Add(this.m_LblPresentValue);
            this.m_PanelHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_PanelHeader.Location = new System.Drawing.Point(0, 29);
            this.m_PanelHeader.Name = "m_PanelHeader";
            this.m_PanelHeader.Size = new System.Drawing.Size(268, 197);
            this.m_PanelHeader.TabIndex = 0;
            // 
            // m_TxtBoxFairValueValue
            // 
            this.m_TxtBoxFairValueValue.BackColor = System.Drawing.SystemColors.Window;
            this.m_TxtBoxFairValueValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TxtBoxFairValueValue.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TxtBoxFairValueValue.Location = new System.Drawing.Point(125, 170);
            this.m_TxtBoxFairValueValue.MaxLength = 10;
            this.m_TxtBoxFairValueValue.Name = "m_TxtBoxFairValueValue";
            this.m_TxtBoxFairValueValue.ReadOnly = true;
            this.m_TxtBoxFairValueValue.Size = new System.Drawing.Size(120, 21);
            this.m_TxtBoxFairValueValue.TabIndex = 28;
            this.m_TxtBoxFairValueValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // m_BtnClear
            // 
            this.m_BtnClear.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_BtnClear.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_BtnClear.Location = new System.Drawing.Point(194, 143);
            this.m_BtnClear.Name = "m_BtnClear";
            this.m_BtnClear.Size = new System.Drawing.Size(53, 25);
            this.m_BtnClear.TabIndex = 27;
            this.m_BtnClear.Text = "Clear";
            this.m_BtnClear.UseVisualStyleBackColor = true;
            this.m_BtnClear.Click += new System.EventHandler(this.m_BtnClear_Click);
            // 
            // m_TPBtnTradeDate
            // 
            this.m_TPBtnTradeDate.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_TPBtnTradeDate.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_TPBtnTradeDate.Image = global::TickerPlant_UI.Properties.Resources.calbtn;
            this.m_TPBtnTradeDate.Location = new System.Drawing.Point(247, 78);
            this.m_TPBtnTradeDate.Name = "m_TPBtnTradeDate";
            this.m_TPBtnTradeDate.Size = new System.Drawing.Size(17, 17);
            this.m_TPBtnTradeDate.TabIndex = 5;
            this.m_TPBtnTradeDate.UseVisualStyleBackColor = true;
            this.m_TPBtnTradeDate.Click += new System.EventHandler(this.m_TPBtnTradeDate_Click);
            // 
            // m_LblFairValue
            // 
            this.m_LblFairValue.AutoSize = true;
            this.m_LblFairValue.BackColor = System.Drawing.Color.Transparent;
            this.m_LblFairValue.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LblFairValue.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_LblFairValue.Location = new System.Drawing.Point(3, 173);
            this.m_LblFairValue.Name = "m_LblFairValue";
            this.m_LblFairValue.Size = new System.Drawing.Size(62, 13);
            this.m_LblFairValue.TabIndex = 25;
            this.m_LblFairValue.Text = "Fair Value";
            // 
            // m_TPBtnSettlementDate
            // 
            this.m_TPBtnSettlementDate.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_TPBtnSettlementDate.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_TPBtnSettlementDate.Image = global::TickerPlant_UI.Properties.Resources.calbtn;
            this.m_TPBtnSettlementDate.Location = new System.Drawing.Point(247, 101);
            this.m_TPBtnSettlementDate.Name = "m_TPBtnSettlementDate";
            this.m_TPBtnSettlementDate.Size = new System.Drawing.Size(17, 17);
            this.m_TPBtnSettlementDate.TabIndex = 7;
            this.m_TPBtnSettlementDate.UseVisualStyleBackColor = true;
            this.m_TPBtnSettlementDate.Click += new System.EventHandler(this.m_TPBtnExpDate_Click);
            // 
            // m_TxtBoxSettlementDate
            // 
            this.m_TxtBoxSettlementDate.BackColor = System.Drawing.SystemColors.Window;
            this.m_TxtBoxSettlementDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TxtBoxSettlementDate.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.m_TxtBoxSettlementDate.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TxtBoxSettlementDate.Location = new System.Drawing.Point(126, 97);
            this.m_TxtBoxSettlementDate.Name = "m_TxtBoxSettlementDate";
            this.m_TxtBoxSettlementDate.ReadOnly = true;
            this.m_TxtBoxSettlementDate.Size = new System.Drawing.Size(120, 21);
            this.m_TxtBoxSettlementDate.TabIndex = 6;
            this.m_TxtBoxSettlementDate.Leave += new System.EventHandler(this.m_TxtBoxExpDate_Leave);
            // 
            // m_TxtBoxTradeDate
            // 
            this.m_TxtBoxTradeDate.BackColor = System.Drawing.SystemColors.Window;
            this.m_TxtBoxTradeDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TxtBoxTradeDate.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.m_TxtBoxTradeDate.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TxtBoxTradeDate.Location = new System.Drawing.Point(126, 74);
            this.m_TxtBoxTradeDate.Name = "m_TxtBoxTradeDate";
            this.m_TxtBoxTradeDate.ReadOnly = true;
            this.m_TxtBoxTradeDate.Size = new System.Drawing.Size(120, 21);
            this.m_TxtBoxTradeDate.TabIndex = 4;
            this.m_TxtBoxTradeDate.Leave += new System.EventHandler(this.m_TxtBoxCalDate_Leave);
            // 
            // m_BtnCalculate
            // 
            this.m_BtnCalculate.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_BtnCalculate.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_BtnCalculate.Location = new System.Drawing.Point(125, 143);
            this.m_BtnCalculate.Name = "m_BtnCalculate";
            this.m_BtnCalculate.Size = new System.Drawing.Size(68, 25);
            this.m_BtnCalculate.TabIndex = 9;
            this.m_BtnCalculate.Text = "Calculate";
            this.m_BtnCalculate.UseVisualStyleBackColor = true;
            this.m_BtnCalculate.Click += new System.EventHandler(this.m_BtnCalculate_Click);
            // 
            // m_TxtboxDividendYieldPercent
            // 
            this.m_TxtboxDividendYieldPercent.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TxtboxDividendYieldPercent.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TxtboxDividendYieldPercent.Location = new System.Drawing.Point(126, 51);
            this.m_TxtboxDividendYieldPercent.MaxLength = 10;
            this.m_TxtboxDividendYieldPercent.Name = "m_TxtboxDividendYieldPercent";
            this.m_TxtboxDividendYieldPercent.Size = new System.Drawing.Size(120, 21);
            this.m_TxtboxDividendYieldPercent.TabIndex = 3;
            this.m_TxtboxDividendYieldPercent.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.m_TxtboxDividendYieldPercent.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_TxtboxDividendYieldPercent_KeyPress);
            // 
            // m_TxtBoxInterestRatePercent
            // 
            this.m_TxtBoxInterestRatePercent.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TxtBoxInterestRatePercent.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TxtBoxInterestRatePercent.Location = new System.Drawing.Point(126, 28);
            this.m_TxtBoxInterestRatePercent.MaxLength = 10;
            this.m_TxtBoxInterestRatePercent.Name = "m_TxtBoxInterestRatePercent";
            this.m_TxtBoxInterestRatePercent.Size = new System.Drawing.Size(120, 21);
            this.m_TxtBoxInterestRatePercent.TabIndex = 2;
            this.m_TxtBoxInterestRatePercent.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.m_TxtBoxInterestRatePercent.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_TxtBoxInterestRatePercent_KeyPress);
            // 
            // m_LblDividendYield
            // 
            this.m_LblDividendYield.AutoSize = true;
            this.m_LblDividendYield.BackColor = System.Drawing.Color.Transparent;
            this.m_LblDividendYield.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LblDividendYield.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_LblDividendYield.Location = new System.Drawing.Point(3, 53);
            this.m_LblDividendYield.Name = "m_LblDividendYield";
            this.m_LblDividendYield.Size = new System.Drawing.Size(109, 13);
            this.m_LblDividendYield.TabIndex = 10;
            this.m_LblDividendYield.Text = "Dividend Yield(%)";
            // 
            // m_LblInterestRatePercent
            // 
            this.m_LblInterestRatePercent.AutoSize = true;
            this.m_LblInterestRatePercent.BackColor = System.Drawing.Color.Transparent;
            this.m_LblInterestRatePercent.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LblInterestRatePercent.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_LblInterestRatePercent.Location = new System.Drawing.Point(3, 30);
            this.m_LblInterestRatePercent.Name = "m_LblInterestRatePercent";
            this.m_LblInterestRatePercent.Size = new System.Drawing.Size(107, 13);
            this.m_LblInterestRatePercent.TabIndex = 9;
            this.m_LblInterestRatePercent.Text = "Interest Rate(%)";
            // 
            // m_TxtBoxDays
            // 
            this.m_TxtBoxDays.BackColor = System.Drawing.SystemColors.Window;
            this.m_TxtBoxDays.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TxtBoxDays.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TxtBoxDays.Location = new System.Drawing.Point(126, 120);
            this.m_TxtBoxDays.MaxLength = 10;
            this.m_TxtBoxDays.Name = "m_TxtBoxDays";
            this.m_TxtBoxDays.ReadOnly = true;
            this.m_TxtBoxDays.Size = new System.Drawing.Size(120, 21);
            this.m_TxtBoxDays.TabIndex = 8;
            this.m_TxtBoxDays.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // m_TxtBoxPresentValue
            // 
            this.m_TxtBoxPresentValue.BackColor = System.Drawing.SystemColors.Window;
            this.m_TxtBoxPresentValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TxtBoxPresentValue.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TxtBoxPresentValue.Location = new System.Drawing.Point(126, 5);
            this.m_TxtBoxPresentValue.MaxLength = 20;
            this.m_TxtBoxPresentValue.Name = "m_TxtBoxPresentValue";
            this.m_TxtBoxPresentValue.Size = new System.Drawing.Size(120, 21);
            this.m_TxtBoxPresentValue.TabIndex = 1;
            this.m_TxtBoxPresentValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.m_TxtBoxPresentValue.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_TxtBoxPresentValue_KeyPress);
            // 
            // m_LblSettlementDate
            // 
            this.m_LblSettlementDate.AutoSize = true;
            this.m_LblSettlementDate.BackColor = System.Drawing.Color.Transparent;
            this.m_LblSettlementDate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LblSettlementDate.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_LblSettlementDate.Location = new System.Drawing.Point(3, 99);
            this.m_LblSettlementDate.Name = "m_LblSettlementDate";
            this.m_LblSettlementDate.Size = new System.Drawing.Size(101, 13);
            this.m_LblSettlementDate.TabIndex = 4;
            this.m_LblSettlementDate.Text = TERMINAL_COLUMN_TOOL_TIP_SETT_DATE;
            // 
            // m_LblDays
            // 
            this.m_LblDays.AutoSize = true;
            this.m_LblDays.BackColor = System.Drawing.Color.Transparent;
            this.m_LblDays.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LblDays.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_LblDays.Location = new System.Drawing.Point(3, 121);
            this.m_LblDays.Name = "m_LblDays";
            this.m_LblDays.Size = new System.Drawing.Size(35, 13);
            this.m_LblDays.TabIndex = 3;
            this.m_LblDays.Text = "Days";
            // 
            // m_LblCalculationDate
            // 
            this.m_LblCalculationDate.AutoSize = true;
            this.m_LblCalculationDate.BackColor = System.Drawing.Color.Transparent;
            this.m_LblCalculationDate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LblCalculationDate.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_LblCalculationDate.Location = new System.Drawing.Point(3, 77);
            this.m_LblCalculationDate.Name = "m_LblCalculationDate";
            this.m_LblCalculationDate.Size = new System.Drawing.Size(70, 13);
            this.m_LblCalculationDate.TabIndex = 2;
            this.m_LblCalculationDate.Text = "Trade Date";
            // 
            // m_LblPresentValue
            // 
            this.m_LblPresentValue.AutoSize = true;
            this.m_LblPresentValue.BackColor = System.Drawing.Color.Transparent;
            this.m_LblPresentValue.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LblPresentValue.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_LblPresentValue.Location = new System.Drawing.Point(3, 9);
            this.m_LblPresentValue.Name = "m_LblPresentValue";
            this.m_LblPresentValue.Size = new System.Drawing.Size(85, 13);
            this.m_LblPresentValue.TabIndex = 1;
            this.m_LblPresentValue.Text = "Present Value";
            // 
            // m_PanelLabel
            // 
            this.m_PanelLabel.Controls.Add(this.m_TxtBoxLabel);
            this.m_PanelLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_PanelLabel.Location = new System.Drawing.Point(0, 0);
            this.m_PanelLabel.Name = "m_PanelLabel";
            this.m_PanelLabel.Size = new System.Drawing.Size(268, 29);
            this.m_PanelLabel.TabIndex = 21;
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
            this.m_TxtBoxLabel.Size = new System.Drawing.Size(268, 27);
            this.m_TxtBoxLabel.TabIndex = 1;
            this.m_TxtBoxLabel.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.m_TxtBoxLabel.LostFocus += new System.EventHandler(this.m_TxtBoxLabel_LostFocus);
            this.m_TxtBoxLabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_TxtBoxLabel_MouseDown);
            this.m_TxtBoxLabel.TextChanged += new System.EventHandler(this.m_TxtBoxLabel_TextChanged);
            this.m_TxtBoxLabel.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_TxtBoxLabel_KeyDown);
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
            this.m_ContextMenuStrip.Size = new System.Drawing.Size(181, 224);
            // 
            // m_ToolStripMenuItemPint
            // 
            this.m_ToolStripMenuItemPint.Name = "m_ToolStripMenuItemPint";
            this.m_ToolStripMenuItemPint.Size = new System.Drawing.Size(180, 22);
            this.m_ToolStripMenuItemPint.Text = "Print";
            this.m_ToolStripMenuItemPint.Visible = false;
            // 
            // m_ToolStripMenuItemPrintPreview
            // 
            this.m_ToolStripMenuItemPrintPreview.Name = "m_ToolStripMenuItemPrintPreview";
            this.m_ToolStripMenuItemPrintPreview.Size = new System.Drawing.Size(180, 22);
            this.m_ToolStripMenuItemPrintPreview.Text = "Print Preview";
            this.m_ToolStripMenuItemPrintPreview.Visible = false;
            // 
            // m_ToolStripMenuItemSelectField
            // 
            this.m_ToolStripMenuItemSelectField.Name = "m_ToolStripMenuItemSelectField";
            this.m_ToolStripMenuItemSelectField.Size = new System.Drawing.Size(180, 22);
            this.m_ToolStripMenuItemSelectField.Text = "Select Fields";
            this.m_ToolStripMenuItemSelectField.Visible = false;
            // 
            // m_ToolStripMenuItemSaveColumnProfile
            // 
            this.m_ToolStripMenuItemSaveColumnProfile.Name = "m_ToolStripMenuItemSaveColumnProfile";
            this.m_ToolStripMenuItemSaveColumnProfile.Size = new System.Drawing.Size(180, 22);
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
            this.m_ToolStripMenuItemScrollBars.Size = new System.Drawing.Size(180, 22);
            this.m_ToolStripMenuItemScrollBars.Text = "ScrollBars";
            this.m_ToolStripMenuItemScrollBars.Visible = false;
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
            this.m_ToolStripMenuItemVisualSettings.Size = new System.Drawing.Size(180, 22);
            this.m_ToolStripMenuItemVisualSettings.Text = "Visual Settings";
            this.m_ToolStripMenuItemVisualSettings.Visible = false;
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
            this.m_ToolStripMenuItemShowHide.Size = new System.Drawing.Size(180, 22);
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
            this.m_ToolStripMenuItemHeader.Visible = false;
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
            // m_ToolStripMenuItemExportExcel
            // 
            this.m_ToolStripMenuItemExportExcel.Name = "m_ToolStripMenuItemExportExcel";
            this.m_ToolStripMenuItemExportExcel.Size = new System.Drawing.Size(180, 22);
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
            this.m_ToolStripMenuItemWindowOption.Size = new System.Drawing.Size(180, 22);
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
            // m_ToolStripMenuItemManageObject
            // 
            this.m_ToolStripMenuItemManageObject.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemCopyObject,
            this.m_ToolStripMenuItemCutObject});
            this.m_ToolStripMenuItemManageObject.Name = "m_ToolStripMenuItemManageObject";
            this.m_ToolStripMenuItemManageObject.Size = new System.Drawing.Size(180, 22);
            this.m_ToolStripMenuItemManageObject.Text = "Manage Object";
            this.m_ToolStripMenuItemManageObject.Visible = false;
            // 
            // m_ToolStripMenuItemCopyObject
            // 
            this.m_ToolStripMenuItemCopyObject.Name = "m_ToolStripMenuItemCopyObject";
            this.m_ToolStripMenuItemCopyObject.Size = new System.Drawing.Size(145, 22);
            this.m_ToolStripMenuItemCopyObject.Text = "Copy Object";
            // 
            // m_ToolStripMenuItemCutObject
            // 
            this.m_ToolStripMenuItemCutObject.Name = "m_ToolStripMenuItemCutObject";
            this.m_ToolStripMenuItemCutObject.Size = new System.Drawing.Size(145, 22);
            this.m_ToolStripMenuItemCutObject.Text = "Cut Object";
            // 
            // CFrmFairValueCalculator
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(268, 224);
            this.ContextMenuStrip = this.m_ContextMenuStrip;
            this.Controls.Add(this.m_PanelHeader);
            this.Controls.Add(this.m_PanelLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "CFrmFairValueCalculator";
            this.Text = m_strFormTitle;
            this.Load += new System.EventHandler(this.FrmFairValueCalculator_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CFrmFairValueCalculator_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CFrmFairValueCalculator_KeyDown);
            this.m_PanelHeader.ResumeLayout(false);
            this.m_PanelHeader.PerformLayout();
            this.m_PanelLabel.ResumeLayout(false);
            this.m_PanelLabel.PerformLayout();
            this.m_ContextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel m_PanelLabel;
        private System.Windows.Forms.Panel m_PanelHeader;
        /// <summary>
        /// Holds Present Value.
        /// </summary>
        private FennoRel.CTickerPlantLabel m_LblPresentValue;

        /// <summary>
        /// Holds Settlement Date.
        /// </summary>
        private FennoRel.CTickerPlantLabel m_LblSettlementDate;

        /// <summary>
        /// Holds Days.
        /// </summary>
        private FennoRel.CTickerPlantLabel m_LblDays;

        /// <summary>
        /// Holds Calculation Date.
        /// </summary>
        private FennoRel.CTickerPlantLabel m_LblCalculationDate;

        /// <summary>
        /// Holds TxtBoxPresentValue.
        /// </summary>
        private FennoRel.CLorvaDexTextBoxNumeric m_TxtBoxPresentValue;

        /// <summary>
        /// Holds TxtBoxDays.
        /// </summary>
        private FennoRel.CLorvaDexTextBoxNumeric m_TxtBoxDays;

        /// <summary>
        /// Holds LblDividendYield.
        /// </summary>
        private FennoRel.CTickerPlantLabel m_LblDividendYield;

        /// <summary>
        /// Holds Interest Rate.
        /// </summary>
        private FennoRel.CTickerPlantLabel m_LblInterestRatePercent;

        /// <summary>
        /// Holds TxtBoxInterestRatePercent.
        /// </summary>
        private FennoRel.CLorvaDexTextBoxNumeric m_TxtBoxInterestRatePercent;

        /// <summary>
        /// Holds TxtboxDividendYieldPercent.
        /// </summary>
        private FennoRel.CLorvaDexTextBoxNumeric m_TxtboxDividendYieldPercent;

        /// <summary>
        /// Holds BtnCalculate.
        /// </summary>
        private FennoRel.CTickerPlantButton m_BtnCalculate;
        /// <summary>
        /// TxtBoxLabel
        /// </summary>
        private System.Windows.Forms.TextBox m_TxtBoxLabel;
        /// <summary>
        /// Holds TxtBoxSettlementDate.
        /// </summary>
        private FennoRel.CLorvaDexTextBoxCaps m_TxtBoxSettlementDate;

        /// <summary>
        /// Holds TxtBoxTradeDate.
        /// </summary>
        private FennoRel.CLorvaDexTextBoxCaps m_TxtBoxTradeDate;

        /// <summary>
        /// Holds TPBtnSettlementDate.
        /// </summary>
        private FennoRel.CTickerPlantButton m_TPBtnSettlementDate;

        /// <summary>
        /// Holds Fair Value.
        /// </summary>
        private FennoRel.CTickerPlantLabel m_LblFairValue;

        private System.Windows.Forms.ContextMenuStrip m_ContextMenuStrip;        
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemPint;        
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemPrintPreview;        
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemSelectField;        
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
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemManageObject;        
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemCopyObject;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemCutObject;
        private FennoRel.CTickerPlantButton m_TPBtnTradeDate;
        private FennoRel.CTickerPlantButton m_BtnClear;
        private FennoRel.CLorvaDexTextBoxNumeric m_TxtBoxFairValueValue;
    }
}
