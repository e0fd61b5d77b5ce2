namespace DalvaRix
{
    partial class CFrmDebtMoneyMostActive
    {        
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CFrmDebtMoneyMostActive));
            this.m_LabelMessage = new FennoRel.CTickerPlantLabel();
            this.m_PanelHeader = new System.Windows.Forms.Panel();
            this.m_PanelCCILREPO = new System.Windows.Forms.Panel();
            this.m_ComboCCILREPO = new FennoRel.CTickerPlantComboBox();
            this.m_lblCCILREPO = new System.Windows.Forms.Label();
            this.m_PanelCCILPriceYield = new System.Windows.Forms.Panel();
            this.m_RadioButtonByYield = new System.Windows.Forms.RadioButton();
            this.m_RadioButtonByPrice = new System.Windows.Forms.RadioButton();
            this.m_PanelCCILInstName = new System.Windows.Forms.Panel();
            this.m_TPComboBookIndicator = new FennoRel.CTickerPlantComboBox();
            this.m_LabelBookIndicator = new System.Windows.Forms.Label();
            this.m_TPComboInstrumentName = new FennoRel.CTickerPlantComboBox();
            this.m_LabelIntrumentName = new System.Windows.Forms.Label();
            this.m_PanelNSEWDM = new System.Windows.Forms.Panel();
            this.m_LabelSector = new System.Windows.Forms.Label();
            this.m_TPSectorComboBox = new FennoRel.CTickerPlantComboBox();
            this.m_LabelIssueType = new System.Windows.Forms.Label();
            this.m_LabelIssuerName = new System.Windows.Forms.Label();
            this.m_ButtonApplyNSEWDM = new FennoRel.CTickerPlantButton();
            this.m_TPComboBoxIssuerName = new FennoRel.CTickerPlantComboBox();
            this.m_TPComboBoxIssuerType = new FennoRel.CTickerPlantComboBox();
            this.m_btnZoomOut = new System.Windows.Forms.Button();
            this.m_btnZoomIn = new System.Windows.Forms.Button();
            this.m_TPComboBoxInstrumentType = new FennoRel.CTickerPlantComboBox();
            this.m_LabelInstrumentType = new System.Windows.Forms.Label();
            this.m_TPComboBoxExchange = new FennoRel.CTickerPlantComboBox();
            this.m_LabelExchange = new System.Windows.Forms.Label();
            this.m_dgvGridView = new FennoRel.DataGridViewControl();
            this.m_ContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.m_ToolStripMenuItemPrint = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemPrintPreView = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemSelectFields = new System.Windows.Forms.ToolStripMenuItem();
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
            this.m_ToolStripMenuItemBondSensitivity = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemExportToMarketWatcht = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemGetQuote = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemTimeAndSales = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemWindowOption = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemMaximize = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemRestore = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemMinimize = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemClose = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemManageObject = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemCopyObject = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemCutObject = new System.Windows.Forms.ToolStripMenuItem();
            this.m_PanelLabel = new System.Windows.Forms.Panel();
            this.m_TxtBoxLabel = new System.Windows.Forms.TextBox();
            this.m_PanelBody = new System.Windows.Forms.Panel();
            this.m_PanelGridView = new System.Windows.Forms.Panel();
            this.m_RadioButtonByAll = new System.Windows.Forms.RadioButton();
            this.m_PanelHeader.SuspendLayout();
            this.m_PanelCCILREPO.SuspendLayout();
            this.m_PanelCCILPriceYield.SuspendLayout();
            this.m_PanelCCILInstName.SuspendLayout();
            this.m_PanelNSEWDM.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridView)).BeginInit();
            this.m_ContextMenuStrip.SuspendLayout();
            this.m_PanelLabel.SuspendLayout();
            this.m_PanelBody.SuspendLayout();
            this.m_PanelGridView.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_LabelMessage
            // 
            this.m_LabelMessage.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_LabelMessage.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelMessage.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_LabelMessage.Location = new System.Drawing.Point(0, 0);
            this.m_LabelMessage.Name = "m_LabelMessage";
            this.m_LabelMessage.Size = new System.Drawing.Size(67, 18);
            this.m_LabelMessage.TabIndex = 0;
            // 
            // m_PanelHeader
            // 
            this.m_PanelHeader.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.m_PanelHeader.Controls.Add(this.m_PanelCCILREPO);
            this.m_PanelHeader.Controls.Add(this.m_PanelCCILPriceYield);
            this.m_PanelHeader.Controls.Add(this.m_PanelCCILInstName);
            this.m_PanelHeader.Controls.Add(this.m_PanelNSEWDM);
            this.m_PanelHeader.Controls.Add(this.m_btnZoomOut);
            this.m_PanelHeader.Controls.Add(this.m_btnZoomIn);
            this.m_PanelHeader.Controls.Add(this.m_TPComboBoxInstrumentType);
            this.m_PanelHeader.Controls.Add(this.m_LabelInstrumentType);
            this.m_PanelHeader.Controls.Add(this.m_TPComboBoxExchange);
            this.m_PanelHeader.Controls.Add(this.m_LabelExchange);
            this.m_PanelHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_PanelHeader.Location = new System.Drawing.Point(0, 0);
            this.m_PanelHeader.Name = "m_PanelHeader";            
            this.m_PanelHeader.Size = new System.Drawing.Size(1027, 36);
            this.m_PanelHeader.TabIndex = 1;
            this.m_PanelHeader.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_PanelHeader_MouseUp);
            // 
            // m_PanelCCILREPO
            // 
            this.m_PanelCCILREPO.Controls.Add(this.m_ComboCCILREPO);
            this.m_PanelCCILREPO.Controls.Add(this.m_lblCCILREPO);
            this.m_PanelCCILREPO.Location = new System.Drawing.Point(313, 4);
            this.m_PanelCCILREPO.Name = "m_PanelCCILREPO";
            this.m_PanelCCILREPO.Size = new System.Drawing.Size(174, 24);
            this.m_PanelCCILREPO.TabIndex = 24;
            // 
            // m_ComboCCILREPO
            // 
            this.m_ComboCCILREPO.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboCCILREPO.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_ComboCCILREPO.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_ComboCCILREPO.FormattingEnabled = true;
            this.m_ComboCCILREPO.Location = new System.Drawing.Point(77, 1);
            this.m_ComboCCILREPO.Name = "m_ComboCCILREPO";
            this.m_ComboCCILREPO.Size = new System.Drawing.Size(90, 21);
            this.m_ComboCCILREPO.TabIndex = 5;
            this.m_ComboCCILREPO.SelectedIndexChanged += new System.EventHandler(this.m_ComboCCILREPO_SelectedIndexChanged);
            //
            // m_lblCCILREPO
            //
            this.m_lblCCILREPO.AutoSize = true;
            this.m_lblCCILREPO.Location = new System.Drawing.Point(10, 6);
            this.m_lblCCILREPO.Name = "m_lblCCILREPO";
            this.m_lblCCILREPO.Size = new System.Drawing.Size(58, 13);
            this.m_lblCCILREPO.TabIndex = 8;
            this.m_lblCCILREPO.Text = "REPO Ind.";
            // 
            // m_PanelCCILPriceYield
            // 
            this.m_PanelCCILPriceYield.Controls.Add(this.m_RadioButtonByAll);
            this.m_PanelCCILPriceYield.Controls.Add(this.m_RadioButtonByYield);
            this.m_PanelCCILPriceYield.Controls.Add(this.m_RadioButtonByPrice);
            this.m_PanelCCILPriceYield.Location = new System.Drawing.Point(634, 3);
            this.m_PanelCCILPriceYield.Name = "m_PanelCCILPriceYield";
            this.m_PanelCCILPriceYield.Size = new System.Drawing.Size(194, 24);
            this.m_PanelCCILPriceYield.TabIndex = 22;
            this.m_PanelCCILPriceYield.Visible = false;
            this.m_PanelCCILPriceYield.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_PanelCCILPriceYield_MouseUp);
            // 
            // m_RadioButtonByYield
            // 
            this.m_RadioButtonByYield.AutoSize = true;
            this.m_RadioButtonByYield.Location = new System.Drawing.Point(125, 4);
            this.m_RadioButtonByYield.Name = "m_RadioButtonByYield";
            this.m_RadioButtonByYield.Size = new System.Drawing.Size(63, 17);
            this.m_RadioButtonByYield.TabIndex = 17;
            this.m_RadioButtonByYield.TabStop = true;
            this.m_RadioButtonByYield.Text = "By Yield";
            this.m_RadioButtonByYield.UseVisualStyleBackColor = true;
            this.m_RadioButtonByYield.CheckedChanged += new System.EventHandler(this.m_RadioButtonByYield_CheckedChanged);
            // 
            // m_RadioButtonByPrice
            // 
            this.m_RadioButtonByPrice.AutoSize = true;
            this.m_RadioButtonByPrice.Checked = true;
            this.m_RadioButtonByPrice.Location = new System.Drawing.Point(61, 4);
            this.m_RadioButtonByPrice.Name = "m_RadioButtonByPrice";
            this.m_RadioButtonByPrice.Size = new System.Drawing.Size(64, 17);
            this.m_RadioButtonByPrice.TabIndex = 16;
            this.m_RadioButtonByPrice.TabStop = true;
            this.m_RadioButtonByPrice.Text = "By Price";
            this.m_RadioButtonByPrice.UseVisualStyleBackColor = true;
            this.m_RadioButtonByPrice.CheckedChanged += new System.EventHandler(this.m_RadioButtonByPrice_CheckedChanged);
            // 
            // m_PanelCCILInstName
            // 
            this.m_PanelCCILInstName.Controls.Add(this.m_TPComboBookIndicator);
            this.m_PanelCCILInstName.Controls.Add(this.m_LabelBookIndicator);
            this.m_PanelCCILInstName.Controls.Add(this.m_TPComboInstrumentName);
            this.m_PanelCCILInstName.Controls.Add(this.m_LabelIntrumentName);
            this.m_PanelCCILInstName.Location = new System.Drawing.Point(313, 3);
            this.m_PanelCCILInstName.Name = "m_PanelCCILInstName";
            this.m_PanelCCILInstName.Size = new System.Drawing.Size(315, 24);
            this.m_PanelCCILInstName.TabIndex = 23;
            // 
            // m_TPComboBookIndicator
            // 
            this.m_TPComboBookIndicator.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_TPComboBookIndicator.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPComboBookIndicator.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_TPComboBookIndicator.FormattingEnabled = true;
            this.m_TPComboBookIndicator.Location = new System.Drawing.Point(223, 2);
            this.m_TPComboBookIndicator.Name = "m_TPComboBookIndicator";
            this.m_TPComboBookIndicator.Size = new System.Drawing.Size(83, 21);
            this.m_TPComboBookIndicator.TabIndex = 6;
            this.m_TPComboBookIndicator.SelectedIndexChanged += new System.EventHandler(this.m_TPComboBookIndicator_SelectedIndexChanged);
            // 
            // m_LabelBookIndicator
            // 
            this.m_LabelBookIndicator.AutoSize = true;
            this.m_LabelBookIndicator.Location = new System.Drawing.Point(144, 4);
            this.m_LabelBookIndicator.Name = "m_LabelBookIndicator";
            this.m_LabelBookIndicator.Size = new System.Drawing.Size(76, 13);
            this.m_LabelBookIndicator.TabIndex = 10;
            this.m_LabelBookIndicator.Text = "Book Indicator";
            // 
            // m_TPComboInstrumentName
            // 
            this.m_TPComboInstrumentName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_TPComboInstrumentName.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPComboInstrumentName.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_TPComboInstrumentName.FormattingEnabled = true;
            this.m_TPComboInstrumentName.Location = new System.Drawing.Point(93, 2);
            this.m_TPComboInstrumentName.Name = "m_TPComboInstrumentName";
            this.m_TPComboInstrumentName.Size = new System.Drawing.Size(44, 21);
            this.m_TPComboInstrumentName.TabIndex = 5;
            this.m_TPComboInstrumentName.SelectedIndexChanged += new System.EventHandler(this.m_TPComboInstrumentName_SelectedIndexChanged);
            // 
            // m_LabelIntrumentName
            // 
            this.m_LabelIntrumentName.AutoSize = true;
            this.m_LabelIntrumentName.Location = new System.Drawing.Point(6, 4);
            this.m_LabelIntrumentName.Name = "m_LabelIntrumentName";
            this.m_LabelIntrumentName.Size = new System.Drawing.Size(87, 13);
            this.m_LabelIntrumentName.TabIndex = 8;
            this.m_LabelIntrumentName.Text = "Instrument Name";
            // 
            // m_PanelNSEWDM
            // 
            this.m_PanelNSEWDM.Controls.Add(this.m_LabelSector);
            this.m_PanelNSEWDM.Controls.Add(this.m_TPSectorComboBox);
            this.m_PanelNSEWDM.Controls.Add(this.m_LabelIssueType);
            this.m_PanelNSEWDM.Controls.Add(this.m_LabelIssuerName);
            this.m_PanelNSEWDM.Controls.Add(this.m_ButtonApplyNSEWDM);
            this.m_PanelNSEWDM.Controls.Add(this.m_TPComboBoxIssuerName);
            this.m_PanelNSEWDM.Controls.Add(this.m_TPComboBoxIssuerType);
            this.m_PanelNSEWDM.Location = new System.Drawing.Point(313, 2);
            this.m_PanelNSEWDM.Name = "m_PanelNSEWDM";
            this.m_PanelNSEWDM.Size = new System.Drawing.Size(732, 25);
            this.m_PanelNSEWDM.TabIndex = 12;
            // 
            // m_LabelSector
            // 
            this.m_LabelSector.AutoSize = true;
            this.m_LabelSector.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelSector.Location = new System.Drawing.Point(424, 7);
            this.m_LabelSector.Name = "m_LabelSector";
            this.m_LabelSector.Size = new System.Drawing.Size(45, 13);
            this.m_LabelSector.TabIndex = 15;
            this.m_LabelSector.Text = "Sector :";
            // 
            // m_TPSectorComboBox
            // 
            this.m_TPSectorComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_TPSectorComboBox.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPSectorComboBox.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_TPSectorComboBox.FormattingEnabled = true;
            this.m_TPSectorComboBox.Location = new System.Drawing.Point(468, 2);
            this.m_TPSectorComboBox.Name = "m_TPSectorComboBox";
            this.m_TPSectorComboBox.Size = new System.Drawing.Size(188, 21);
            this.m_TPSectorComboBox.TabIndex = 14;
            // 
            // m_LabelIssueType
            // 
            this.m_LabelIssueType.AutoSize = true;
            this.m_LabelIssueType.Location = new System.Drawing.Point(151, 7);
            this.m_LabelIssueType.Name = "m_LabelIssueType";
            this.m_LabelIssueType.Size = new System.Drawing.Size(68, 13);
            this.m_LabelIssueType.TabIndex = 13;
            this.m_LabelIssueType.Text = "Issuer Type :";
            // 
            // m_LabelIssuerName
            // 
            this.m_LabelIssuerName.AutoSize = true;
            this.m_LabelIssuerName.Location = new System.Drawing.Point(3, 8);
            this.m_LabelIssuerName.Name = "m_LabelIssuerName";
            this.m_LabelIssuerName.Size = new System.Drawing.Size(41, 13);
            this.m_LabelIssuerName.TabIndex = 12;
            this.m_LabelIssuerName.Text = "Issuer :";
            // 
            // m_ButtonApplyNSEWDM
            // 
            this.m_ButtonApplyNSEWDM.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_ButtonApplyNSEWDM.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_ButtonApplyNSEWDM.Location = new System.Drawing.Point(662, 2);
            this.m_ButtonApplyNSEWDM.Name = "m_ButtonApplyNSEWDM";
            this.m_ButtonApplyNSEWDM.Size = new System.Drawing.Size(67, 22);
            this.m_ButtonApplyNSEWDM.TabIndex = 2;
            this.m_ButtonApplyNSEWDM.Text = "Apply";
            this.m_ButtonApplyNSEWDM.UseVisualStyleBackColor = true;
            this.m_ButtonApplyNSEWDM.Click += new System.EventHandler(this.m_ButtonApplyNSEWDM_Click);
            // 
            // m_TPComboBoxIssuerName
            // 
            this.m_TPComboBoxIssuerName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_TPComboBoxIssuerName.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPComboBoxIssuerName.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_TPComboBoxIssuerName.FormattingEnabled = true;
            this.m_TPComboBoxIssuerName.Location = new System.Drawing.Point(45, 3);
            this.m_TPComboBoxIssuerName.Name = "m_TPComboBoxIssuerName";
            this.m_TPComboBoxIssuerName.Size = new System.Drawing.Size(105, 21);
            this.m_TPComboBoxIssuerName.TabIndex = 0;
            this.m_TPComboBoxIssuerName.SelectedIndexChanged += new System.EventHandler(this.m_TPComboBoxIssuerName_SelectedIndexChanged);
            // 
            // m_TPComboBoxIssuerType
            // 
            this.m_TPComboBoxIssuerType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_TPComboBoxIssuerType.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPComboBoxIssuerType.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_TPComboBoxIssuerType.FormattingEnabled = true;
            this.m_TPComboBoxIssuerType.Location = new System.Drawing.Point(220, 2);
            this.m_TPComboBoxIssuerType.Name = "m_TPComboBoxIssuerType";
            this.m_TPComboBoxIssuerType.Size = new System.Drawing.Size(199, 21);
            this.m_TPComboBoxIssuerType.TabIndex = 1;
            this.m_TPComboBoxIssuerType.SelectedIndexChanged += new System.EventHandler(this.m_TPComboBoxIssuerType_SelectedIndexChanged);
            // 
            // m_btnZoomOut
            // 
            this.m_btnZoomOut.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_btnZoomOut.Location = new System.Drawing.Point(33, 5);
            this.m_btnZoomOut.Name = "m_btnZoomOut";
            this.m_btnZoomOut.Size = new System.Drawing.Size(30, 23);
            this.m_btnZoomOut.TabIndex = 2;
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
            this.m_btnZoomIn.TabIndex = 1;
            this.m_btnZoomIn.Text = "A+";
            this.m_btnZoomIn.UseVisualStyleBackColor = true;
            this.m_btnZoomIn.Click += new System.EventHandler(this.m_btnZoomIn_Click);
            // 
            // m_TPComboBoxInstrumentType
            // 
            this.m_TPComboBoxInstrumentType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_TPComboBoxInstrumentType.DropDownWidth = 110;
            this.m_TPComboBoxInstrumentType.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPComboBoxInstrumentType.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_TPComboBoxInstrumentType.FormattingEnabled = true;
            this.m_TPComboBoxInstrumentType.Location = new System.Drawing.Point(226, 6);
            this.m_TPComboBoxInstrumentType.Name = "m_TPComboBoxInstrumentType";
            this.m_TPComboBoxInstrumentType.Size = new System.Drawing.Size(81, 21);
            this.m_TPComboBoxInstrumentType.TabIndex = 4;
            this.m_TPComboBoxInstrumentType.SelectedIndexChanged += new System.EventHandler(this.m_TPComboBoxInstrumentType_SelectedIndexChanged);
            // 
            // m_LabelInstrumentType
            // 
            this.m_LabelInstrumentType.AutoSize = true;
            this.m_LabelInstrumentType.Location = new System.Drawing.Point(168, 9);
            this.m_LabelInstrumentType.Name = "m_LabelInstrumentType";
            this.m_LabelInstrumentType.Size = new System.Drawing.Size(57, 13);
            this.m_LabelInstrumentType.TabIndex = 2;
            this.m_LabelInstrumentType.Text = "Inst Type :";
            // 
            // m_TPComboBoxExchange
            // 
            this.m_TPComboBoxExchange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_TPComboBoxExchange.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPComboBoxExchange.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_TPComboBoxExchange.FormattingEnabled = true;
            this.m_TPComboBoxExchange.Location = new System.Drawing.Point(103, 6);
            this.m_TPComboBoxExchange.Name = "m_TPComboBoxExchange";
            this.m_TPComboBoxExchange.Size = new System.Drawing.Size(63, 21);
            this.m_TPComboBoxExchange.TabIndex = 3;
            this.m_TPComboBoxExchange.SelectedIndexChanged += new System.EventHandler(this.m_TPComboBoxExchange_SelectedIndexChanged);
            // 
            // m_LabelExchange
            // 
            this.m_LabelExchange.AutoSize = true;
            this.m_LabelExchange.Location = new System.Drawing.Point(65, 8);
            this.m_LabelExchange.Name = "m_LabelExchange";
            this.m_LabelExchange.Size = new System.Drawing.Size(37, 13);
            this.m_LabelExchange.TabIndex = 0;
            this.m_LabelExchange.Text = "Exch :";
            // 
            // m_dgvGridView
            // 
            this.m_dgvGridView.AllowDrop = true;
            this.m_dgvGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dgvGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dgvGridView.EnableHeadersVisualStyles = false;
            this.m_dgvGridView.Location = new System.Drawing.Point(0, 0);
            this.m_dgvGridView.Name = "m_dgvGridView";           
            this.m_dgvGridView.Size = new System.Drawing.Size(1027, 185);
            this.m_dgvGridView.TabIndex = 2;
            this.m_dgvGridView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_dgvGridView_MouseDown);
            this.m_dgvGridView.MouseMove += new System.Windows.Forms.MouseEventHandler(this.m_dgvGridView_MouseMove);
            this.m_dgvGridView.ColumnDisplayIndexChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.m_dgvGridView_ColumnDisplayIndexChanged);
            this.m_dgvGridView.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_dgvGridView_MouseUp);
            this.m_dgvGridView.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.m_dgvGridView_CellPainting);
            this.m_dgvGridView.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_dgvGridView_CellClick);
            this.m_dgvGridView.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.m_dgvGridView_ColumnWidthChanged);
            this.m_dgvGridView.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_dgvGridView_CellContentClick);
            // 
            // m_ContextMenuStrip
            // 
            this.m_ContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemPrint,
            this.m_ToolStripMenuItemPrintPreView,
            this.m_ToolStripMenuItemSelectFields,
            this.m_ToolStripMenuItemSaveColumnProfile,
            this.m_ToolStripMenuItemScrollBars,
            this.m_ToolStripMenuItemVisualSettings,
            this.m_ToolStripMenuItemShowHide,
            this.m_ToolStripMenuItemExportExcel,
            this.m_ToolStripMenuItemChart,
            this.m_ToolStripMenuItemBondSensitivity,
            this.m_ToolStripMenuItemExportToMarketWatcht,
            this.m_ToolStripMenuItemGetQuote,
            this.m_ToolStripMenuItemTimeAndSales,
            this.m_ToolStripMenuItemWindowOption,
            this.m_ToolStripMenuItemManageObject});
            this.m_ContextMenuStrip.Name = "m_ContextMenuStrip";
            this.m_ContextMenuStrip.Size = new System.Drawing.Size(200, 334);
            this.m_ContextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.m_ContextMenuStrip_Opening);
            // 
            // m_ToolStripMenuItemPrint
            // 
            this.m_ToolStripMenuItemPrint.Name = "m_ToolStripMenuItemPrint";
            this.m_ToolStripMenuItemPrint.Size = new System.Drawing.Size(199, 22);
            this.m_ToolStripMenuItemPrint.Text = "Print";
            this.m_ToolStripMenuItemPrint.Click += new System.EventHandler(this.m_ToolStripMenuItemPrint_Click);
            // 
            // m_ToolStripMenuItemPrintPreView
            // 
            this.m_ToolStripMenuItemPrintPreView.Name = "m_ToolStripMenuItemPrintPreView";
            this.m_ToolStripMenuItemPrintPreView.Size = new System.Drawing.Size(199, 22);
            this.m_ToolStripMenuItemPrintPreView.Text = "Print PreView";
            this.m_ToolStripMenuItemPrintPreView.Click += new System.EventHandler(this.m_ToolStripMenuItemPrintPreview_Click);
            // 
            // m_ToolStripMenuItemSelectFields
            // 
            this.m_ToolStripMenuItemSelectFields.Enabled = false;
            this.m_ToolStripMenuItemSelectFields.Name = "m_ToolStripMenuItemSelectFields";
            this.m_ToolStripMenuItemSelectFields.Size = new System.Drawing.Size(199, 22);
            this.m_ToolStripMenuItemSelectFields.Text = "Select Fields";
            this.m_ToolStripMenuItemSelectFields.Click += new System.EventHandler(this.m_MenuItemSelectFields_Click);
            // 
            // m_ToolStripMenuItemSaveColumnProfile
            // 
            this.m_ToolStripMenuItemSaveColumnProfile.Enabled = false;
            this.m_ToolStripMenuItemSaveColumnProfile.Name = "m_ToolStripMenuItemSaveColumnProfile";
            this.m_ToolStripMenuItemSaveColumnProfile.Size = new System.Drawing.Size(199, 22);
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
            this.m_ToolStripMenuItemScrollBars.Size = new System.Drawing.Size(199, 22);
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
            this.m_ToolStripMenuItemVisualSettings.Size = new System.Drawing.Size(199, 22);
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
            this.m_ToolStripMenuItemShowHide.Size = new System.Drawing.Size(199, 22);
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
            this.m_ToolStripMenuItemExportExcel.Size = new System.Drawing.Size(199, 22);
            this.m_ToolStripMenuItemExportExcel.Text = "Export Excel";
            this.m_ToolStripMenuItemExportExcel.Click += new System.EventHandler(this.exportToExcelToolStripMenuItem_Click);
            // 
            // m_ToolStripMenuItemChart
            // 
            this.m_ToolStripMenuItemChart.Name = "m_ToolStripMenuItemChart";
            this.m_ToolStripMenuItemChart.ShortcutKeys = System.Windows.Forms.Keys.F6;
            this.m_ToolStripMenuItemChart.Size = new System.Drawing.Size(199, 22);
            this.m_ToolStripMenuItemChart.Text = "Chart";
            this.m_ToolStripMenuItemChart.Click += new System.EventHandler(this.m_ToolStripMenuItemChart_Click);
            // 
            // m_ToolStripMenuItemBondSensitivity
            // 
            this.m_ToolStripMenuItemBondSensitivity.Name = "m_ToolStripMenuItemBondSensitivity";
            this.m_ToolStripMenuItemBondSensitivity.Size = new System.Drawing.Size(199, 22);
            this.m_ToolStripMenuItemBondSensitivity.Text = "Bond Sensitivity View";
            this.m_ToolStripMenuItemBondSensitivity.Click += new System.EventHandler(this.m_ToolStripMenuItemBondSensitivity_Click);
            // 
            // m_ToolStripMenuItemExportToMarketWatcht
            // 
            this.m_ToolStripMenuItemExportToMarketWatcht.Name = "m_ToolStripMenuItemExportToMarketWatcht";
            this.m_ToolStripMenuItemExportToMarketWatcht.Size = new System.Drawing.Size(199, 22);
            this.m_ToolStripMenuItemExportToMarketWatcht.Text = "Export To MarketWatch";
            this.m_ToolStripMenuItemExportToMarketWatcht.Click += new System.EventHandler(this.m_ToolStripMenuItemExportToMarketWatcht_Click);
            // 
            // m_ToolStripMenuItemGetQuote
            // 
            this.m_ToolStripMenuItemGetQuote.Name = "m_ToolStripMenuItemGetQuote";
            this.m_ToolStripMenuItemGetQuote.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.H | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.Alt)));
            this.m_ToolStripMenuItemGetQuote.Size = new System.Drawing.Size(199, 22);
            this.m_ToolStripMenuItemGetQuote.Text = "Get Quote";
            this.m_ToolStripMenuItemGetQuote.Click += new System.EventHandler(this.m_ToolStripMenuItemGetQuote_Click);            
            // 
            // m_ToolStripMenuItemTimeAndSales
            // 
            this.m_ToolStripMenuItemTimeAndSales.Name = "m_ToolStripMenuItemTimeAndSales";
            this.m_ToolStripMenuItemTimeAndSales.ShortcutKeys = System.Windows.Forms.Keys.F2;
            this.m_ToolStripMenuItemTimeAndSales.Size = new System.Drawing.Size(199, 22);
            this.m_ToolStripMenuItemTimeAndSales.Text = "Time && Sales";
            this.m_ToolStripMenuItemTimeAndSales.Click += new System.EventHandler(this.m_ToolStripMenuItemTimeAndSales_Click);
            // 
            // m_ToolStripMenuItemWindowOption
            // 
            this.m_ToolStripMenuItemWindowOption.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemMaximize,
            this.m_ToolStripMenuItemRestore,
            this.m_ToolStripMenuItemMinimize,
            this.m_ToolStripMenuItemClose});
            this.m_ToolStripMenuItemWindowOption.Name = "m_ToolStripMenuItemWindowOption";
            this.m_ToolStripMenuItemWindowOption.Size = new System.Drawing.Size(199, 22);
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
            this.m_ToolStripMenuItemManageObject.Size = new System.Drawing.Size(199, 22);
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
            // m_PanelLabel
            // 
            this.m_PanelLabel.Controls.Add(this.m_TxtBoxLabel);
            this.m_PanelLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_PanelLabel.Location = new System.Drawing.Point(0, 0);
            this.m_PanelLabel.Name = "m_PanelLabel";
            this.m_PanelLabel.Size = new System.Drawing.Size(1027, 26);
            this.m_PanelLabel.TabIndex = 3;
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
            this.m_TxtBoxLabel.Size = new System.Drawing.Size(1027, 27);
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
            this.m_PanelBody.Location = new System.Drawing.Point(0, 26);
            this.m_PanelBody.Name = "m_PanelBody";
            this.m_PanelBody.Size = new System.Drawing.Size(1027, 221);
            this.m_PanelBody.TabIndex = 4;
            // 
            // m_PanelGridView
            // 
            this.m_PanelGridView.Controls.Add(this.m_dgvGridView);
            this.m_PanelGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_PanelGridView.Location = new System.Drawing.Point(0, 36);
            this.m_PanelGridView.Name = "m_PanelGridView";
            this.m_PanelGridView.Size = new System.Drawing.Size(1027, 185);
            this.m_PanelGridView.TabIndex = 5;
            // 
            // m_RadioButtonByAll
            // 
            this.m_RadioButtonByAll.AutoSize = true;
            this.m_RadioButtonByAll.Location = new System.Drawing.Point(15, 4);
            this.m_RadioButtonByAll.Name = "m_RadioButtonByAll";
            this.m_RadioButtonByAll.Size = new System.Drawing.Size(36, 17);
            this.m_RadioButtonByAll.TabIndex = 18;
            this.m_RadioButtonByAll.Text = "All";
            this.m_RadioButtonByAll.UseVisualStyleBackColor = true;
            this.m_RadioButtonByAll.CheckedChanged += new System.EventHandler(this.m_RadioButtonByAll_CheckedChanged);
            // 
            // CFrmDebtMoneyMostActive
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1027, 247);
            this.Controls.Add(this.m_PanelBody);
            this.Controls.Add(this.m_PanelLabel);
            this.Controls.Add(this.m_LabelMessage);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "CFrmDebtMoneyMostActive";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FI & MM - Most Active";
            this.Load += new System.EventHandler(this.CFrmDebtMoneyMostActive_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.CFrmDebtMoneyMostActive_FormClosed);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CFrmDebtMoneyMostActive_KeyDown);
            this.m_PanelHeader.ResumeLayout(false);
            this.m_PanelHeader.PerformLayout();
            this.m_PanelCCILREPO.ResumeLayout(false);
            this.m_PanelCCILREPO.PerformLayout();
            this.m_PanelCCILPriceYield.ResumeLayout(false);
            this.m_PanelCCILPriceYield.PerformLayout();
            this.m_PanelCCILInstName.ResumeLayout(false);
            this.m_PanelCCILInstName.PerformLayout();
            this.m_PanelNSEWDM.ResumeLayout(false);
            this.m_PanelNSEWDM.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridView)).EndInit();
            this.m_ContextMenuStrip.ResumeLayout(false);
            this.m_PanelLabel.ResumeLayout(false);
            this.m_PanelLabel.PerformLayout();
            this.m_PanelBody.ResumeLayout(false);
            this.m_PanelGridView.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

    }

}
