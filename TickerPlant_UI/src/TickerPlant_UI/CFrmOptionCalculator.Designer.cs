namespace TickerPlant_UI
{
    public partial class CFrmOptionCalculator : frmUIBase, IGeneralUIWindow
    {

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CFrmOptionCalculator));
            this.m_PanelHeader = new System.Windows.Forms.Panel();
            this.m_chkBoxUnderlying = new FennoRel.CTickerPlantCheckBox();
            this.m_LabelTimeInfo = new FennoRel.CTickerPlantLabel();
            this.m_TextBoxSettlementDate = new FennoRel.CLorvaDexTextBoxCaps();
            this.m_TPBtnSettlementDate = new FennoRel.CTickerPlantButton();
            this.m_LableSettlementDate = new FennoRel.CTickerPlantLabel();
            this.m_ChkBoxImpliedVolatility = new FennoRel.CTickerPlantCheckBox();
            this.m_BtnClear = new FennoRel.CTickerPlantButton();
            this.m_BtnDelete = new FennoRel.CTickerPlantButton();
            this.m_ComboCalculationMethod = new FennoRel.CTickerPlantComboBox();
            this.m_ComboOptionType = new FennoRel.CTickerPlantComboBox();
            this.m_LabelCalculationMethod = new FennoRel.CTickerPlantLabel();
            this.m_TPBtnExpDate = new FennoRel.CTickerPlantButton();
            this.m_TxtBoxExpDate = new FennoRel.CLorvaDexTextBoxCaps();
            this.m_BtnAdd = new FennoRel.CTickerPlantButton();
            this.m_TxtboxMarketPrice = new FennoRel.CLorvaDexTextBoxNumeric();
            this.m_TxtboxDividendYieldPercent = new FennoRel.CLorvaDexTextBoxNumeric();
            this.m_TxtBoxInterestRatePercent = new FennoRel.CLorvaDexTextBoxNumeric();
            this.m_TxtBoxVolatilityPercent = new FennoRel.CLorvaDexTextBoxNumeric();
            this.m_LblMarketPrice = new FennoRel.CTickerPlantLabel();
            this.m_LblOptionType = new FennoRel.CTickerPlantLabel();
            this.m_LblDividendYield = new FennoRel.CTickerPlantLabel();
            this.m_LblInterestRatePercent = new FennoRel.CTickerPlantLabel();
            this.m_LblVolatilityPercent = new FennoRel.CTickerPlantLabel();
            this.m_TxtBoxStrikePrice = new FennoRel.CLorvaDexTextBoxNumeric();
            this.m_TxtBoxSpotPrice = new FennoRel.CLorvaDexTextBoxNumeric();
            this.m_LblExpirationDate = new FennoRel.CTickerPlantLabel();
            this.m_LblStrikePrice = new FennoRel.CTickerPlantLabel();
            this.m_LblSpotPrice = new FennoRel.CTickerPlantLabel();
            this.m_TPBtnCalDate = new FennoRel.CTickerPlantButton();
            this.m_TxtBoxCalDate = new FennoRel.CLorvaDexTextBoxCaps();
            this.m_TxtBoxDaysUntilExpiration = new FennoRel.CLorvaDexTextBoxNumeric();
            this.m_LblDaysUntilExp = new FennoRel.CTickerPlantLabel();
            this.m_LblCalculationDate = new FennoRel.CTickerPlantLabel();
            this.m_PanelLabel = new System.Windows.Forms.Panel();
            this.m_TxtBoxLabel = new System.Windows.Forms.TextBox();
            this.m_PanelBody = new System.Windows.Forms.Panel();
            this.m_dgvGridView = new FennoRel.DataGridViewControl();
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
            this.m_chkBoxFutures = new FennoRel.CTickerPlantCheckBox();
            this.m_PanelHeader.SuspendLayout();
            this.m_PanelLabel.SuspendLayout();
            this.m_PanelBody.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridView)).BeginInit();
            this.m_ContextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_PanelHeader
            // 
            this.m_PanelHeader.Controls.Add(this.m_chkBoxFutures);
            this.m_PanelHeader.Controls.Add(this.m_chkBoxUnderlying);
            this.m_PanelHeader.Controls.Add(this.m_LabelTimeInfo);
            this.m_PanelHeader.Controls.Add(this.m_TextBoxSettlementDate);
            this.m_PanelHeader.Controls.Add(this.m_TPBtnSettlementDate);
            this.m_PanelHeader.Controls.Add(this.m_LableSettlementDate);
            this.m_PanelHeader.Controls.Add(this.m_ChkBoxImpliedVolatility);
            this.m_PanelHeader.Controls.Add(this.m_BtnClear);
            this.m_PanelHeader.Controls.Add(this.m_BtnDelete);
            this.m_PanelHeader.Controls.Add(this.m_ComboCalculationMethod);
            this.m_PanelHeader.Controls.Add(this.m_ComboOptionType);
            this.m_PanelHeader.Controls.Add(this.m_LabelCalculationMethod);
            this.m_PanelHeader.Controls.Add(this.m_TPBtnExpDate);
            this.m_PanelHeader.Controls.Add(this.m_TxtBoxExpDate);
            this.m_PanelHeader.Controls.Add(this.m_BtnAdd);
            this.m_PanelHeader.Controls.Add(this.m_TxtboxMarketPrice);
            this.m_PanelHeader.Controls.Add(this.m_TxtboxDividendYieldPercent);
            this.m_PanelHeader.Controls.Add(this.m_TxtBoxInterestRatePercent);
            this.m_PanelHeader.Controls.Add(this.m_TxtBoxVolatilityPercent);
            this.m_PanelHeader.Controls.Add(this.m_LblMarketPrice);
            this.m_PanelHeader.Controls.Add(this.m_LblOptionType);
            this.m_PanelHeader.Controls.Add(this.m_LblDividendYield);
            this.m_PanelHeader.Controls.Add(this.m_LblInterestRatePercent);
            this.m_PanelHeader.Controls.Add(this.m_LblVolatilityPercent);
            this.m_PanelHeader.Controls.Add(this.m_TxtBoxStrikePrice);
            this.m_PanelHeader.Controls.Add(this.m_TxtBoxSpotPrice);
            this.m_PanelHeader.Controls.Add(this.m_LblExpirationDate);
            this.m_PanelHeader.Controls.Add(this.m_LblStrikePrice);
            this.m_PanelHeader.Controls.Add(this.m_LblSpotPrice);
            this.m_PanelHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_PanelHeader.Location = new System.Drawing.Point(0, 29);
            this.m_PanelHeader.Name = "m_PanelHeader";
            this.m_PanelHeader.Size = new System.Drawing.Size(607, 148);
            this.m_PanelHeader.TabIndex = 0;
            this.m_PanelHeader.Paint += new System.Windows.Forms.PaintEventHandler(this.m_PanelHeader_Paint);
            // 
            // m_chkBoxUnderlying
            // 
            this.m_chkBoxUnderlying.AutoSize = true;
            this.m_chkBoxUnderlying.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkBoxUnderlying.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_chkBoxUnderlying.Location = new System.Drawing.Point(145, 127);
            this.m_chkBoxUnderlying.Name = "m_chkBoxUnderlying";
            this.m_chkBoxUnderlying.Size = new System.Drawing.Size(84, 17);
            this.m_chkBoxUnderlying.TabIndex = 34;
            this.m_chkBoxUnderlying.Text = "Underlying";
            this.m_chkBoxUnderlying.UseVisualStyleBackColor = true;
            this.m_chkBoxUnderlying.CheckedChanged += new System.EventHandler(this.m_chkBoxUnderlying_CheckedChanged);
            // 
            // m_LabelTimeInfo
            // 
            this.m_LabelTimeInfo.AutoSize = true;
            this.m_LabelTimeInfo.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelTimeInfo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelTimeInfo.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_LabelTimeInfo.Location = new System.Drawing.Point(3, 129);
            this.m_LabelTimeInfo.Name = "m_LabelTimeInfo";
            this.m_LabelTimeInfo.Size = new System.Drawing.Size(136, 13);
            this.m_LabelTimeInfo.TabIndex = 33;
            this.m_LabelTimeInfo.Text = "* Time is in IST Format";
            // 
            // m_TextBoxSettlementDate
            // 
            this.m_TextBoxSettlementDate.BackColor = System.Drawing.Color.White;
            this.m_TextBoxSettlementDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TextBoxSettlementDate.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.m_TextBoxSettlementDate.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TextBoxSettlementDate.Location = new System.Drawing.Point(107, 72);
            this.m_TextBoxSettlementDate.Name = "m_TextBoxSettlementDate";
            this.m_TextBoxSettlementDate.ReadOnly = true;
            this.m_TextBoxSettlementDate.Size = new System.Drawing.Size(92, 21);
            this.m_TextBoxSettlementDate.TabIndex = 32;
            this.m_TextBoxSettlementDate.Leave += new System.EventHandler(this.m_TextBoxSettlementDate_Leave);
            // 
            // m_TPBtnSettlementDate
            // 
            this.m_TPBtnSettlementDate.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_TPBtnSettlementDate.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_TPBtnSettlementDate.Image = global::TickerPlant_UI.Properties.Resources.calbtn;
            this.m_TPBtnSettlementDate.Location = new System.Drawing.Point(202, 76);
            this.m_TPBtnSettlementDate.Name = "m_TPBtnSettlementDate";
            this.m_TPBtnSettlementDate.Size = new System.Drawing.Size(17, 17);
            this.m_TPBtnSettlementDate.TabIndex = 31;
            this.m_TPBtnSettlementDate.UseVisualStyleBackColor = true;
            this.m_TPBtnSettlementDate.Click += new System.EventHandler(this.m_TPBtnSettlementDate_Click);
            // 
            // m_LableSettlementDate
            // 
            this.m_LableSettlementDate.AutoSize = true;
            this.m_LableSettlementDate.BackColor = System.Drawing.Color.Transparent;
            this.m_LableSettlementDate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LableSettlementDate.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_LableSettlementDate.Location = new System.Drawing.Point(3, 74);
            this.m_LableSettlementDate.Name = "m_LableSettlementDate";
            this.m_LableSettlementDate.Size = new System.Drawing.Size(101, 13);
            this.m_LableSettlementDate.TabIndex = 30;
            this.m_LableSettlementDate.Text = TERMINAL_COLUMN_TOOL_TIP_SETT_DATE ;
            // 
            // m_ChkBoxImpliedVolatility
            // 
            this.m_ChkBoxImpliedVolatility.AutoSize = true;
            this.m_ChkBoxImpliedVolatility.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_ChkBoxImpliedVolatility.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_ChkBoxImpliedVolatility.Location = new System.Drawing.Point(460, 5);
            this.m_ChkBoxImpliedVolatility.Name = "m_ChkBoxImpliedVolatility";
            this.m_ChkBoxImpliedVolatility.Size = new System.Drawing.Size(143, 17);
            this.m_ChkBoxImpliedVolatility.TabIndex = 8;
            this.m_ChkBoxImpliedVolatility.Text = "Use Implied Volatility";
            this.m_ChkBoxImpliedVolatility.UseVisualStyleBackColor = true;
            this.m_ChkBoxImpliedVolatility.CheckedChanged += new System.EventHandler(this.m_ChkBoxImpliedVolatility_CheckedChanged);
            // 
            // m_BtnClear
            // 
            this.m_BtnClear.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_BtnClear.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_BtnClear.Location = new System.Drawing.Point(551, 119);
            this.m_BtnClear.Name = "m_BtnClear";
            this.m_BtnClear.Size = new System.Drawing.Size(53, 25);
            this.m_BtnClear.TabIndex = 7;
            this.m_BtnClear.Text = "Clear";
            this.m_BtnClear.UseVisualStyleBackColor = true;
            this.m_BtnClear.Click += new System.EventHandler(this.m_BtnClear_Click);
            // 
            // m_BtnDelete
            // 
            this.m_BtnDelete.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_BtnDelete.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_BtnDelete.Location = new System.Drawing.Point(496, 119);
            this.m_BtnDelete.Name = "m_BtnDelete";
            this.m_BtnDelete.Size = new System.Drawing.Size(53, 25);
            this.m_BtnDelete.TabIndex = 6;
            this.m_BtnDelete.Text = "Delete";
            this.m_BtnDelete.UseVisualStyleBackColor = true;
            this.m_BtnDelete.Click += new System.EventHandler(this.m_BtnDelete_Click);
            // 
            // m_ComboCalculationMethod
            // 
            this.m_ComboCalculationMethod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboCalculationMethod.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_ComboCalculationMethod.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_ComboCalculationMethod.FormattingEnabled = true;
            this.m_ComboCalculationMethod.Location = new System.Drawing.Point(364, 95);
            this.m_ComboCalculationMethod.Name = "m_ComboCalculationMethod";
            this.m_ComboCalculationMethod.Size = new System.Drawing.Size(240, 21);
            this.m_ComboCalculationMethod.TabIndex = 28;
            // 
            // m_ComboOptionType
            // 
            this.m_ComboOptionType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboOptionType.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_ComboOptionType.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_ComboOptionType.FormattingEnabled = true;
            this.m_ComboOptionType.Location = new System.Drawing.Point(365, 72);
            this.m_ComboOptionType.Name = "m_ComboOptionType";
            this.m_ComboOptionType.Size = new System.Drawing.Size(92, 21);
            this.m_ComboOptionType.TabIndex = 27;
            this.m_ComboOptionType.SelectedIndexChanged += new System.EventHandler(this.m_ComboOptionType_SelectedIndexChanged);
            // 
            // m_LabelCalculationMethod
            // 
            this.m_LabelCalculationMethod.AutoSize = true;
            this.m_LabelCalculationMethod.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelCalculationMethod.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelCalculationMethod.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_LabelCalculationMethod.Location = new System.Drawing.Point(226, 98);
            this.m_LabelCalculationMethod.Name = "m_LabelCalculationMethod";
            this.m_LabelCalculationMethod.Size = new System.Drawing.Size(115, 13);
            this.m_LabelCalculationMethod.TabIndex = 25;
            this.m_LabelCalculationMethod.Text = "Calculation Method";
            // 
            // m_TPBtnExpDate
            // 
            this.m_TPBtnExpDate.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_TPBtnExpDate.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_TPBtnExpDate.Image = global::TickerPlant_UI.Properties.Resources.calbtn;
            this.m_TPBtnExpDate.Location = new System.Drawing.Point(202, 98);
            this.m_TPBtnExpDate.Name = "m_TPBtnExpDate";
            this.m_TPBtnExpDate.Size = new System.Drawing.Size(17, 17);
            this.m_TPBtnExpDate.TabIndex = 24;
            this.m_TPBtnExpDate.UseVisualStyleBackColor = true;
            this.m_TPBtnExpDate.Visible = false;
            this.m_TPBtnExpDate.Click += new System.EventHandler(this.m_TPBtnExpDate_Click);
            // 
            // m_TxtBoxExpDate
            // 
            this.m_TxtBoxExpDate.BackColor = System.Drawing.SystemColors.Window;
            this.m_TxtBoxExpDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TxtBoxExpDate.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.m_TxtBoxExpDate.Enabled = false;
            this.m_TxtBoxExpDate.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TxtBoxExpDate.Location = new System.Drawing.Point(107, 95);
            this.m_TxtBoxExpDate.Name = "m_TxtBoxExpDate";
            this.m_TxtBoxExpDate.ReadOnly = true;
            this.m_TxtBoxExpDate.Size = new System.Drawing.Size(92, 21);
            this.m_TxtBoxExpDate.TabIndex = 22;
            this.m_TxtBoxExpDate.Leave += new System.EventHandler(this.m_TxtBoxExpDate_Leave);
            // 
            // m_BtnAdd
            // 
            this.m_BtnAdd.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_BtnAdd.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_BtnAdd.Location = new System.Drawing.Point(442, 119);
            this.m_BtnAdd.Name = "m_BtnAdd";
            this.m_BtnAdd.Size = new System.Drawing.Size(53, 25);
            this.m_BtnAdd.TabIndex = 5;
            this.m_BtnAdd.Text = "Add";
            this.m_BtnAdd.UseVisualStyleBackColor = true;
            this.m_BtnAdd.Click += new System.EventHandler(this.m_BtnAdd_Click);
            // 
            // m_TxtboxMarketPrice
            // 
            this.m_TxtboxMarketPrice.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_TxtboxMarketPrice.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TxtboxMarketPrice.Enabled = false;
            this.m_TxtboxMarketPrice.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TxtboxMarketPrice.Location = new System.Drawing.Point(107, 49);
            this.m_TxtboxMarketPrice.MaxLength = 10;
            this.m_TxtboxMarketPrice.Name = "m_TxtboxMarketPrice";
            this.m_TxtboxMarketPrice.Size = new System.Drawing.Size(92, 21);
            this.m_TxtboxMarketPrice.TabIndex = 18;
            this.m_TxtboxMarketPrice.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.m_TxtboxMarketPrice.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_TxtboxMarketPrice_KeyPress);
            // 
            // m_TxtboxDividendYieldPercent
            // 
            this.m_TxtboxDividendYieldPercent.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TxtboxDividendYieldPercent.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TxtboxDividendYieldPercent.Location = new System.Drawing.Point(365, 49);
            this.m_TxtboxDividendYieldPercent.MaxLength = 10;
            this.m_TxtboxDividendYieldPercent.Name = "m_TxtboxDividendYieldPercent";
            this.m_TxtboxDividendYieldPercent.Size = new System.Drawing.Size(92, 21);
            this.m_TxtboxDividendYieldPercent.TabIndex = 4;
            this.m_TxtboxDividendYieldPercent.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.m_TxtboxDividendYieldPercent.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_TxtboxDividendYieldPercent_KeyPress);
            // 
            // m_TxtBoxInterestRatePercent
            // 
            this.m_TxtBoxInterestRatePercent.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TxtBoxInterestRatePercent.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TxtBoxInterestRatePercent.Location = new System.Drawing.Point(365, 26);
            this.m_TxtBoxInterestRatePercent.MaxLength = 10;
            this.m_TxtBoxInterestRatePercent.Name = "m_TxtBoxInterestRatePercent";
            this.m_TxtBoxInterestRatePercent.Size = new System.Drawing.Size(92, 21);
            this.m_TxtBoxInterestRatePercent.TabIndex = 3;
            this.m_TxtBoxInterestRatePercent.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.m_TxtBoxInterestRatePercent.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_TxtBoxInterestRatePercent_KeyPress);
            // 
            // m_TxtBoxVolatilityPercent
            // 
            this.m_TxtBoxVolatilityPercent.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TxtBoxVolatilityPercent.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TxtBoxVolatilityPercent.Location = new System.Drawing.Point(365, 3);
            this.m_TxtBoxVolatilityPercent.MaxLength = 10;
            this.m_TxtBoxVolatilityPercent.Name = "m_TxtBoxVolatilityPercent";
            this.m_TxtBoxVolatilityPercent.Size = new System.Drawing.Size(92, 21);
            this.m_TxtBoxVolatilityPercent.TabIndex = 2;
            this.m_TxtBoxVolatilityPercent.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.m_TxtBoxVolatilityPercent.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_TxtBoxVolatilityPercent_KeyPress);
            // 
            // m_LblMarketPrice
            // 
            this.m_LblMarketPrice.AutoSize = true;
            this.m_LblMarketPrice.BackColor = System.Drawing.Color.Transparent;
            this.m_LblMarketPrice.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LblMarketPrice.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_LblMarketPrice.Location = new System.Drawing.Point(3, 52);
            this.m_LblMarketPrice.Name = "m_LblMarketPrice";
            this.m_LblMarketPrice.Size = new System.Drawing.Size(79, 13);
            this.m_LblMarketPrice.TabIndex = 12;
            this.m_LblMarketPrice.Text = "Market Price";
            // 
            // m_LblOptionType
            // 
            this.m_LblOptionType.AutoSize = true;
            this.m_LblOptionType.BackColor = System.Drawing.Color.Transparent;
            this.m_LblOptionType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LblOptionType.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_LblOptionType.Location = new System.Drawing.Point(226, 75);
            this.m_LblOptionType.Name = "m_LblOptionType";
            this.m_LblOptionType.Size = new System.Drawing.Size(75, 13);
            this.m_LblOptionType.TabIndex = 11;
            this.m_LblOptionType.Text = TERMINAL_COLUMN_TOOL_TIP_OPTION_TYPE;
            // 
            // m_LblDividendYield
            // 
            this.m_LblDividendYield.AutoSize = true;
            this.m_LblDividendYield.BackColor = System.Drawing.Color.Transparent;
            this.m_LblDividendYield.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LblDividendYield.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_LblDividendYield.Location = new System.Drawing.Point(226, 52);
            this.m_LblDividendYield.Name = "m_LblDividendYield";
            this.m_LblDividendYield.Size = new System.Drawing.Size(120, 13);
            this.m_LblDividendYield.TabIndex = 10;
            this.m_LblDividendYield.Text = "F.Rate/Div Yield(%)";
            // 
            // m_LblInterestRatePercent
            // 
            this.m_LblInterestRatePercent.AutoSize = true;
            this.m_LblInterestRatePercent.BackColor = System.Drawing.Color.Transparent;
            this.m_LblInterestRatePercent.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LblInterestRatePercent.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_LblInterestRatePercent.Location = new System.Drawing.Point(226, 29);
            this.m_LblInterestRatePercent.Name = "m_LblInterestRatePercent";
            this.m_LblInterestRatePercent.Size = new System.Drawing.Size(107, 13);
            this.m_LblInterestRatePercent.TabIndex = 9;
            this.m_LblInterestRatePercent.Text = "Interest Rate(%)";
            // 
            // m_LblVolatilityPercent
            // 
            this.m_LblVolatilityPercent.AutoSize = true;
            this.m_LblVolatilityPercent.BackColor = System.Drawing.Color.Transparent;
            this.m_LblVolatilityPercent.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LblVolatilityPercent.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_LblVolatilityPercent.Location = new System.Drawing.Point(226, 6);
            this.m_LblVolatilityPercent.Name = "m_LblVolatilityPercent";
            this.m_LblVolatilityPercent.Size = new System.Drawing.Size(80, 13);
            this.m_LblVolatilityPercent.TabIndex = 8;
            this.m_LblVolatilityPercent.Text = TERMINAL_COLUMN_DISPLAY_NAME_VOLATILITY_PERCENT ;
            // 
            // m_TxtBoxStrikePrice
            // 
            this.m_TxtBoxStrikePrice.BackColor = System.Drawing.SystemColors.Control;
            this.m_TxtBoxStrikePrice.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TxtBoxStrikePrice.Enabled = false;
            this.m_TxtBoxStrikePrice.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TxtBoxStrikePrice.Location = new System.Drawing.Point(107, 26);
            this.m_TxtBoxStrikePrice.MaxLength = 10;
            this.m_TxtBoxStrikePrice.Name = "m_TxtBoxStrikePrice";
            this.m_TxtBoxStrikePrice.ReadOnly = true;
            this.m_TxtBoxStrikePrice.Size = new System.Drawing.Size(92, 21);
            this.m_TxtBoxStrikePrice.TabIndex = 3;
            this.m_TxtBoxStrikePrice.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.m_TxtBoxStrikePrice.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_TxtBoxStrikePrice_KeyPress);
            // 
            // m_TxtBoxSpotPrice
            // 
            this.m_TxtBoxSpotPrice.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_TxtBoxSpotPrice.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TxtBoxSpotPrice.Enabled = false;
            this.m_TxtBoxSpotPrice.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TxtBoxSpotPrice.Location = new System.Drawing.Point(107, 3);
            this.m_TxtBoxSpotPrice.MaxLength = 10;
            this.m_TxtBoxSpotPrice.Name = "m_TxtBoxSpotPrice";
            this.m_TxtBoxSpotPrice.Size = new System.Drawing.Size(92, 21);
            this.m_TxtBoxSpotPrice.TabIndex = 0;
            this.m_TxtBoxSpotPrice.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.m_TxtBoxSpotPrice.Leave += new System.EventHandler(this.m_TxtBoxSpotPrice_Leave);
            this.m_TxtBoxSpotPrice.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_TxtBoxSpotPrice_KeyPress);
            // 
            // m_LblExpirationDate
            // 
            this.m_LblExpirationDate.AutoSize = true;
            this.m_LblExpirationDate.BackColor = System.Drawing.Color.Transparent;
            this.m_LblExpirationDate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LblExpirationDate.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_LblExpirationDate.Location = new System.Drawing.Point(3, 96);
            this.m_LblExpirationDate.Name = "m_LblExpirationDate";
            this.m_LblExpirationDate.Size = new System.Drawing.Size(94, 13);
            this.m_LblExpirationDate.TabIndex = 4;
            this.m_LblExpirationDate.Text = "Expiration Date";
            // 
            // m_LblStrikePrice
            // 
            this.m_LblStrikePrice.AutoSize = true;
            this.m_LblStrikePrice.BackColor = System.Drawing.Color.Transparent;
            this.m_LblStrikePrice.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LblStrikePrice.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_LblStrikePrice.Location = new System.Drawing.Point(3, 30);
            this.m_LblStrikePrice.Name = "m_LblStrikePrice";
            this.m_LblStrikePrice.Size = new System.Drawing.Size(72, 13);
            this.m_LblStrikePrice.TabIndex = 1;
            this.m_LblStrikePrice.Text = "Strike Price";
            // 
            // m_LblSpotPrice
            // 
            this.m_LblSpotPrice.AutoSize = true;
            this.m_LblSpotPrice.BackColor = System.Drawing.Color.Transparent;
            this.m_LblSpotPrice.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LblSpotPrice.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_LblSpotPrice.Location = new System.Drawing.Point(3, 8);
            this.m_LblSpotPrice.Name = "m_LblSpotPrice";
            this.m_LblSpotPrice.Size = new System.Drawing.Size(99, 13);
            this.m_LblSpotPrice.TabIndex = 0;
            this.m_LblSpotPrice.Text = "Underlying Price";
            // 
            // m_TPBtnCalDate
            // 
            this.m_TPBtnCalDate.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_TPBtnCalDate.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_TPBtnCalDate.Image = global::TickerPlant_UI.Properties.Resources.calbtn;
            this.m_TPBtnCalDate.Location = new System.Drawing.Point(721, 108);
            this.m_TPBtnCalDate.Name = "m_TPBtnCalDate";
            this.m_TPBtnCalDate.Size = new System.Drawing.Size(17, 17);
            this.m_TPBtnCalDate.TabIndex = 23;
            this.m_TPBtnCalDate.UseVisualStyleBackColor = true;
            this.m_TPBtnCalDate.Visible = false;
            this.m_TPBtnCalDate.Click += new System.EventHandler(this.m_TPBtnCalDate_Click);
            // 
            // m_TxtBoxCalDate
            // 
            this.m_TxtBoxCalDate.BackColor = System.Drawing.SystemColors.Window;
            this.m_TxtBoxCalDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TxtBoxCalDate.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.m_TxtBoxCalDate.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TxtBoxCalDate.Location = new System.Drawing.Point(624, 103);
            this.m_TxtBoxCalDate.Name = "m_TxtBoxCalDate";
            this.m_TxtBoxCalDate.ReadOnly = true;
            this.m_TxtBoxCalDate.Size = new System.Drawing.Size(91, 21);
            this.m_TxtBoxCalDate.TabIndex = 1;
            this.m_TxtBoxCalDate.Leave += new System.EventHandler(this.m_TxtBoxCalDate_Leave);
            // 
            // m_TxtBoxDaysUntilExpiration
            // 
            this.m_TxtBoxDaysUntilExpiration.BackColor = System.Drawing.SystemColors.Window;
            this.m_TxtBoxDaysUntilExpiration.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TxtBoxDaysUntilExpiration.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TxtBoxDaysUntilExpiration.Location = new System.Drawing.Point(627, 167);
            this.m_TxtBoxDaysUntilExpiration.MaxLength = 10;
            this.m_TxtBoxDaysUntilExpiration.Name = "m_TxtBoxDaysUntilExpiration";
            this.m_TxtBoxDaysUntilExpiration.ReadOnly = true;
            this.m_TxtBoxDaysUntilExpiration.Size = new System.Drawing.Size(92, 21);
            this.m_TxtBoxDaysUntilExpiration.TabIndex = 7;
            // 
            // m_LblDaysUntilExp
            // 
            this.m_LblDaysUntilExp.AutoSize = true;
            this.m_LblDaysUntilExp.BackColor = System.Drawing.Color.Transparent;
            this.m_LblDaysUntilExp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LblDaysUntilExp.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_LblDaysUntilExp.Location = new System.Drawing.Point(621, 144);
            this.m_LblDaysUntilExp.Name = "m_LblDaysUntilExp";
            this.m_LblDaysUntilExp.Size = new System.Drawing.Size(124, 13);
            this.m_LblDaysUntilExp.TabIndex = 3;
            this.m_LblDaysUntilExp.Text = "Days Until Expiration";
            // 
            // m_LblCalculationDate
            // 
            this.m_LblCalculationDate.AutoSize = true;
            this.m_LblCalculationDate.BackColor = System.Drawing.Color.Transparent;
            this.m_LblCalculationDate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LblCalculationDate.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_LblCalculationDate.Location = new System.Drawing.Point(624, 81);
            this.m_LblCalculationDate.Name = "m_LblCalculationDate";
            this.m_LblCalculationDate.Size = new System.Drawing.Size(70, 13);
            this.m_LblCalculationDate.TabIndex = 2;
            this.m_LblCalculationDate.Text = "Trade Date";
            // 
            // m_PanelLabel
            // 
            this.m_PanelLabel.Controls.Add(this.m_TxtBoxLabel);
            this.m_PanelLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_PanelLabel.Location = new System.Drawing.Point(0, 0);
            this.m_PanelLabel.Name = "m_PanelLabel";
            this.m_PanelLabel.Size = new System.Drawing.Size(607, 29);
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
            this.m_TxtBoxLabel.Size = new System.Drawing.Size(607, 27);
            this.m_TxtBoxLabel.TabIndex = 1;
            this.m_TxtBoxLabel.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.m_TxtBoxLabel.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_TxtBoxLabel_KeyDown);
            this.m_TxtBoxLabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_TxtBoxLabel_MouseDown);
            this.m_TxtBoxLabel.LostFocus += new System.EventHandler(this.m_TxtBoxLabel_LostFocus);
            // 
            // m_PanelBody
            // 
            this.m_PanelBody.Controls.Add(this.m_dgvGridView);
            this.m_PanelBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_PanelBody.Location = new System.Drawing.Point(0, 177);
            this.m_PanelBody.Name = "m_PanelBody";
            this.m_PanelBody.Size = new System.Drawing.Size(607, 241);
            this.m_PanelBody.TabIndex = 22;
            // 
            // m_dgvGridView
            // 
            this.m_dgvGridView.AllowUserToAddRows = false;
            this.m_dgvGridView.AllowUserToDeleteRows = false;
            this.m_dgvGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dgvGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dgvGridView.EnableHeadersVisualStyles = false;
            this.m_dgvGridView.Location = new System.Drawing.Point(0, 0);
            this.m_dgvGridView.MultiSelect = false;
            this.m_dgvGridView.Name = "m_dgvGridView";
            this.m_dgvGridView.RowHeadersVisible = false;
            this.m_dgvGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_dgvGridView.Size = new System.Drawing.Size(607, 241);
            this.m_dgvGridView.TabIndex = 1;
            this.m_dgvGridView.ColumnDisplayIndexChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.m_dgvGridView_ColumnDisplayIndexChanged);
            this.m_dgvGridView.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.m_dgvGridView_ColumnWidthChanged);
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
            this.m_ContextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.m_ContextMenuStrip_Opening);
            // 
            // m_ToolStripMenuItemPint
            // 
            this.m_ToolStripMenuItemPint.Name = "m_ToolStripMenuItemPint";
            this.m_ToolStripMenuItemPint.Size = new System.Drawing.Size(181, 22);
            this.m_ToolStripMenuItemPint.Text = "Print";
            this.m_ToolStripMenuItemPint.Visible = false;
            this.m_ToolStripMenuItemPint.Click += new System.EventHandler(this.m_ToolStripMenuItemPint_Click);
            // 
            // m_ToolStripMenuItemPrintPreview
            // 
            this.m_ToolStripMenuItemPrintPreview.Name = "m_ToolStripMenuItemPrintPreview";
            this.m_ToolStripMenuItemPrintPreview.Size = new System.Drawing.Size(181, 22);
            this.m_ToolStripMenuItemPrintPreview.Text = "Print Preview";
            this.m_ToolStripMenuItemPrintPreview.Visible = false;
            this.m_ToolStripMenuItemPrintPreview.Click += new System.EventHandler(this.m_ToolStripMenuItemPrintPreview_Click);
            // 
            // m_ToolStripMenuItemSelectField
            // 
            this.m_ToolStripMenuItemSelectField.Name = "m_ToolStripMenuItemSelectField";
            this.m_ToolStripMenuItemSelectField.Size = new System.Drawing.Size(181, 22);
            this.m_ToolStripMenuItemSelectField.Text = "Select Fields";
            this.m_ToolStripMenuItemSelectField.Visible = false;
            this.m_ToolStripMenuItemSelectField.Click += new System.EventHandler(this.m_ToolStripMenuItemSelectField_Click);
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
            // m_chkBoxFutures
            // 
            this.m_chkBoxFutures.AutoSize = true;
            this.m_chkBoxFutures.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkBoxFutures.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_chkBoxFutures.Location = new System.Drawing.Point(257, 127);
            this.m_chkBoxFutures.Name = "m_chkBoxFutures";
            this.m_chkBoxFutures.Size = new System.Drawing.Size(91, 17);
            this.m_chkBoxFutures.TabIndex = 35;
            this.m_chkBoxFutures.Text = "Future Price";
            this.m_chkBoxFutures.UseVisualStyleBackColor = true;
            this.m_chkBoxFutures.CheckedChanged += new System.EventHandler(this.m_chkBoxFutures_CheckedChanged);
            // 
            // CFrmOptionCalculator
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(607, 418);
            this.ContextMenuStrip = this.m_ContextMenuStrip;
            this.Controls.Add(this.m_PanelBody);
            this.Controls.Add(this.m_PanelHeader);
            this.Controls.Add(this.m_PanelLabel);
            this.Controls.Add(this.m_TxtBoxCalDate);
            this.Controls.Add(this.m_TPBtnCalDate);
            this.Controls.Add(this.m_LblCalculationDate);
            this.Controls.Add(this.m_LblDaysUntilExp);
            this.Controls.Add(this.m_TxtBoxDaysUntilExpiration);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "CFrmOptionCalculator";
            this.Text = m_strFormTitle;
            this.Load += new System.EventHandler(this.FrmOptionCalculator_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CFrmOptionCalculator_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CFrmOptionCalculator_KeyDown);
            this.m_PanelHeader.ResumeLayout(false);
            this.m_PanelHeader.PerformLayout();
            this.m_PanelLabel.ResumeLayout(false);
            this.m_PanelLabel.PerformLayout();
            this.m_PanelBody.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridView)).EndInit();
            this.m_ContextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
