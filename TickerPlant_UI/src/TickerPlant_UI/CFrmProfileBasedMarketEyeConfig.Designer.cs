namespace TickerPlant_UI
{
    partial class CFrmProfileBasedMarketEyeConfig
    {
        private System.ComponentModel.IContainer components = null;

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
            this.m_TPGroupBoxEquity = new System.Windows.Forms.GroupBox();
            this.m_ChkMonthLowEQ = new System.Windows.Forms.CheckBox();
            this.m_ChkMonthHighEQ = new System.Windows.Forms.CheckBox();
            this.m_chkWeekVolumeCrossOverEQ = new System.Windows.Forms.CheckBox();
            this.m_ChkWeekLowEQ = new System.Windows.Forms.CheckBox();
            this.m_ChkWeekHighEQ = new System.Windows.Forms.CheckBox();
            this.m_chkVolumeCrossOverEQ = new System.Windows.Forms.CheckBox();
            this.m_TPLabelPercent2EQ = new System.Windows.Forms.Label();
            this.m_TPLabelPercentEQ = new System.Windows.Forms.Label();
            this.m_TPTextBoxDownSideGapValueEQ = new FennoRel.CLorvaDexTextBoxNumeric();
            this.m_TPTextBoxUpSideGapValueEQ = new FennoRel.CLorvaDexTextBoxNumeric();
            this.m_Chk52WeekLowEQ = new System.Windows.Forms.CheckBox();
            this.m_Chk52WeekHighEQ = new System.Windows.Forms.CheckBox();
            this.m_ChkDayLowEQ = new System.Windows.Forms.CheckBox();
            this.m_ChkDayHighEQ = new System.Windows.Forms.CheckBox();
            this.m_ChkDownSideGapEQ = new System.Windows.Forms.CheckBox();
            this.m_ChkUpSideGapEQ = new System.Windows.Forms.CheckBox();
            this.m_TPGroupBoxMain = new System.Windows.Forms.GroupBox();
            this.m_TPGroupBoxFooter = new System.Windows.Forms.GroupBox();
            this.m_BtnCancel = new FennoRel.CTickerPlantButton();
            this.m_BtnOk = new FennoRel.CTickerPlantButton();
            this.m_ChkBoxSelectAll = new FennoRel.CTickerPlantCheckBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.m_TPLabelPercent2EQIDX = new System.Windows.Forms.Label();
            this.m_TPLabelPercentEQIDX = new System.Windows.Forms.Label();
            this.m_TPTextBoxDownSideGapValueEQIDX = new FennoRel.CLorvaDexTextBoxNumeric();
            this.m_TPTextBoxUpSideGapValueEQIDX = new FennoRel.CLorvaDexTextBoxNumeric();
            this.m_Chk52WeekLowEQIDX = new System.Windows.Forms.CheckBox();
            this.m_Chk52WeekHighEQIDX = new System.Windows.Forms.CheckBox();
            this.m_ChkDayLowEQIDX = new System.Windows.Forms.CheckBox();
            this.m_ChkDayHighEQIDX = new System.Windows.Forms.CheckBox();
            this.m_ChkDownSideGapEQIDX = new System.Windows.Forms.CheckBox();
            this.m_ChkUpSideGapEQIDX = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.m_chkOICrossOverFAO = new System.Windows.Forms.CheckBox();
            this.m_chkVolumeCrossOverFAO = new System.Windows.Forms.CheckBox();
            this.m_TPLabelPercent2FAO = new System.Windows.Forms.Label();
            this.m_TPLabelPercentFAO = new System.Windows.Forms.Label();
            this.m_TPTextBoxDownSideGapValueFAO = new FennoRel.CLorvaDexTextBoxNumeric();
            this.m_TPTextBoxUpSideGapValueFAO = new FennoRel.CLorvaDexTextBoxNumeric();
            this.m_ChkDayLowFAO = new System.Windows.Forms.CheckBox();
            this.m_ChkDayHighFAO = new System.Windows.Forms.CheckBox();
            this.m_ChkDownSideGapFAO = new System.Windows.Forms.CheckBox();
            this.m_ChkUpSideGapFAO = new System.Windows.Forms.CheckBox();
            this.m_ChkNear52WeekHighEQ = new System.Windows.Forms.CheckBox();
            this.m_ChkNear52WeekLowEQ = new System.Windows.Forms.CheckBox();
            this.m_ChkLifetimeHighEQ = new System.Windows.Forms.CheckBox();
            this.m_ChkLifetimeLowEQ = new System.Windows.Forms.CheckBox();
            this.m_ChkNear52WeekHighEQIDX = new System.Windows.Forms.CheckBox();
            this.m_ChkNear52WeekLowEQIDX = new System.Windows.Forms.CheckBox();
            this.m_ChkLifetimeHighEQIDX = new System.Windows.Forms.CheckBox();
            this.m_ChkLifetimeLowEQIDX = new System.Windows.Forms.CheckBox();
            this.m_Chk52WeekHighFAO = new System.Windows.Forms.CheckBox();
            this.m_ChkLifetimeHighFAO = new System.Windows.Forms.CheckBox();
            this.m_ChkLifetimeLowFAO = new System.Windows.Forms.CheckBox();
            this.m_Chk52WeekLowFAO = new System.Windows.Forms.CheckBox();
            this.m_ChkWeekHighFAO = new System.Windows.Forms.CheckBox();
            this.m_chkWeekVolumeCrossOverFAO = new System.Windows.Forms.CheckBox();
            this.m_ChkWeekLowFAO = new System.Windows.Forms.CheckBox();
            this.m_ChkMonthHighFAO = new System.Windows.Forms.CheckBox();
            this.m_ChkMonthLowFAO = new System.Windows.Forms.CheckBox();
            this.m_ChkNear52WeekHighFAO = new System.Windows.Forms.CheckBox();
            this.m_ChkNear52WeekLowFAO = new System.Windows.Forms.CheckBox();
            this.m_TPGroupBoxEquity.SuspendLayout();
            this.m_TPGroupBoxMain.SuspendLayout();
            this.m_TPGroupBoxFooter.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_TPGroupBoxEquity
            // 
            this.m_TPGroupBoxEquity.Controls.Add(this.m_ChkLifetimeLowEQ);
            this.m_TPGroupBoxEquity.Controls.Add(this.m_ChkLifetimeHighEQ);
            this.m_TPGroupBoxEquity.Controls.Add(this.m_ChkNear52WeekLowEQ);
            this.m_TPGroupBoxEquity.Controls.Add(this.m_ChkNear52WeekHighEQ);
            this.m_TPGroupBoxEquity.Controls.Add(this.m_ChkMonthLowEQ);
            this.m_TPGroupBoxEquity.Controls.Add(this.m_ChkMonthHighEQ);
            this.m_TPGroupBoxEquity.Controls.Add(this.m_chkWeekVolumeCrossOverEQ);
            this.m_TPGroupBoxEquity.Controls.Add(this.m_ChkWeekLowEQ);
            this.m_TPGroupBoxEquity.Controls.Add(this.m_ChkWeekHighEQ);
            this.m_TPGroupBoxEquity.Controls.Add(this.m_chkVolumeCrossOverEQ);
            this.m_TPGroupBoxEquity.Controls.Add(this.m_TPLabelPercent2EQ);
            this.m_TPGroupBoxEquity.Controls.Add(this.m_TPLabelPercentEQ);
            this.m_TPGroupBoxEquity.Controls.Add(this.m_TPTextBoxDownSideGapValueEQ);
            this.m_TPGroupBoxEquity.Controls.Add(this.m_TPTextBoxUpSideGapValueEQ);
            this.m_TPGroupBoxEquity.Controls.Add(this.m_Chk52WeekLowEQ);
            this.m_TPGroupBoxEquity.Controls.Add(this.m_Chk52WeekHighEQ);
            this.m_TPGroupBoxEquity.Controls.Add(this.m_ChkDayLowEQ);
            this.m_TPGroupBoxEquity.Controls.Add(this.m_ChkDayHighEQ);
            this.m_TPGroupBoxEquity.Controls.Add(this.m_ChkDownSideGapEQ);
            this.m_TPGroupBoxEquity.Controls.Add(this.m_ChkUpSideGapEQ);
            this.m_TPGroupBoxEquity.Location = new System.Drawing.Point(4, 13);
            this.m_TPGroupBoxEquity.Name = "m_TPGroupBoxEquity";
            this.m_TPGroupBoxEquity.Size = new System.Drawing.Size(476, 114);
            this.m_TPGroupBoxEquity.TabIndex = 11;
            this.m_TPGroupBoxEquity.TabStop = false;
            this.m_TPGroupBoxEquity.Text = "Equity";
            // 
            // m_ChkMonthLowEQ
            // 
            this.m_ChkMonthLowEQ.AutoSize = true;
            this.m_ChkMonthLowEQ.Location = new System.Drawing.Point(236, 85);
            this.m_ChkMonthLowEQ.Name = "m_ChkMonthLowEQ";
            this.m_ChkMonthLowEQ.Size = new System.Drawing.Size(79, 17);
            this.m_ChkMonthLowEQ.TabIndex = 27;
            this.m_ChkMonthLowEQ.Text = "Month Low";
            this.m_ChkMonthLowEQ.UseVisualStyleBackColor = true;
            this.m_ChkMonthLowEQ.CheckedChanged += new System.EventHandler(this.m_ChkMonthLowEQ_CheckedChanged);
            // 
            // m_ChkMonthHighEQ
            // 
            this.m_ChkMonthHighEQ.AutoSize = true;
            this.m_ChkMonthHighEQ.Location = new System.Drawing.Point(236, 62);
            this.m_ChkMonthHighEQ.Name = "m_ChkMonthHighEQ";
            this.m_ChkMonthHighEQ.Size = new System.Drawing.Size(81, 17);
            this.m_ChkMonthHighEQ.TabIndex = 26;
            this.m_ChkMonthHighEQ.Text = "Month High";
            this.m_ChkMonthHighEQ.UseVisualStyleBackColor = true;
            this.m_ChkMonthHighEQ.CheckedChanged += new System.EventHandler(this.m_ChkMonthHighEQ_CheckedChanged);
            // 
            // m_chkWeekVolumeCrossOverEQ
            // 
            this.m_chkWeekVolumeCrossOverEQ.AutoSize = true;
            this.m_chkWeekVolumeCrossOverEQ.Location = new System.Drawing.Point(6, 85);
            this.m_chkWeekVolumeCrossOverEQ.Name = "m_chkWeekVolumeCrossOverEQ";
            this.m_chkWeekVolumeCrossOverEQ.Size = new System.Drawing.Size(142, 17);
            this.m_chkWeekVolumeCrossOverEQ.TabIndex = 25;
            this.m_chkWeekVolumeCrossOverEQ.Text = "WeekVolume CrossOver";
            this.m_chkWeekVolumeCrossOverEQ.UseVisualStyleBackColor = true;
            this.m_chkWeekVolumeCrossOverEQ.CheckedChanged += new System.EventHandler(this.m_chkWeekVolumeCrossOverEQ_CheckedChanged);
            // 
            // m_ChkWeekLowEQ
            // 
            this.m_ChkWeekLowEQ.AutoSize = true;
            this.m_ChkWeekLowEQ.Location = new System.Drawing.Point(154, 85);
            this.m_ChkWeekLowEQ.Name = "m_ChkWeekLowEQ";
            this.m_ChkWeekLowEQ.Size = new System.Drawing.Size(78, 17);
            this.m_ChkWeekLowEQ.TabIndex = 24;
            this.m_ChkWeekLowEQ.Text = "Week Low";
            this.m_ChkWeekLowEQ.UseVisualStyleBackColor = true;
            this.m_ChkWeekLowEQ.CheckedChanged += new System.EventHandler(this.m_ChkWeekLowEQ_CheckedChanged);
            // 
            // m_ChkWeekHighEQ
            // 
            this.m_ChkWeekHighEQ.AutoSize = true;
            this.m_ChkWeekHighEQ.Location = new System.Drawing.Point(154, 62);
            this.m_ChkWeekHighEQ.Name = "m_ChkWeekHighEQ";
            this.m_ChkWeekHighEQ.Size = new System.Drawing.Size(80, 17);
            this.m_ChkWeekHighEQ.TabIndex = 23;
            this.m_ChkWeekHighEQ.Text = "Week High";
            this.m_ChkWeekHighEQ.UseVisualStyleBackColor = true;
            this.m_ChkWeekHighEQ.CheckedChanged += new System.EventHandler(this.m_ChkWeekHighEQ_CheckedChanged);
            // 
            // m_chkVolumeCrossOverEQ
            // 
            this.m_chkVolumeCrossOverEQ.AutoSize = true;
            this.m_chkVolumeCrossOverEQ.Location = new System.Drawing.Point(6, 62);
            this.m_chkVolumeCrossOverEQ.Name = "m_chkVolumeCrossOverEQ";
            this.m_chkVolumeCrossOverEQ.Size = new System.Drawing.Size(113, 17);
            this.m_chkVolumeCrossOverEQ.TabIndex = 20;
            this.m_chkVolumeCrossOverEQ.Text = "Volume CrossOver";
            this.m_chkVolumeCrossOverEQ.UseVisualStyleBackColor = true;
            this.m_chkVolumeCrossOverEQ.CheckedChanged += new System.EventHandler(this.m_chkVolumeCrossOverEQ_CheckedChanged);
            // 
            // m_TPLabelPercent2EQ
            // 
            this.m_TPLabelPercent2EQ.AutoSize = true;
            this.m_TPLabelPercent2EQ.Location = new System.Drawing.Point(134, 38);
            this.m_TPLabelPercent2EQ.Name = "m_TPLabelPercent2EQ";
            this.m_TPLabelPercent2EQ.Size = new System.Drawing.Size(15, 13);
            this.m_TPLabelPercent2EQ.TabIndex = 19;
            this.m_TPLabelPercent2EQ.Text = "%";
            // 
            // m_TPLabelPercentEQ
            // 
            this.m_TPLabelPercentEQ.AutoSize = true;
            this.m_TPLabelPercentEQ.Location = new System.Drawing.Point(134, 18);
            this.m_TPLabelPercentEQ.Name = "m_TPLabelPercentEQ";
            this.m_TPLabelPercentEQ.Size = new System.Drawing.Size(15, 13);
            this.m_TPLabelPercentEQ.TabIndex = 18;
            this.m_TPLabelPercentEQ.Text = "%";
            // 
            // m_TPTextBoxDownSideGapValueEQ
            // 
            this.m_TPTextBoxDownSideGapValueEQ.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TPTextBoxDownSideGapValueEQ.Enabled = false;
            this.m_TPTextBoxDownSideGapValueEQ.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPTextBoxDownSideGapValueEQ.Location = new System.Drawing.Point(116, 35);
            this.m_TPTextBoxDownSideGapValueEQ.MaxLength = 2;
            this.m_TPTextBoxDownSideGapValueEQ.Name = "m_TPTextBoxDownSideGapValueEQ";
            this.m_TPTextBoxDownSideGapValueEQ.Size = new System.Drawing.Size(18, 21);
            this.m_TPTextBoxDownSideGapValueEQ.TabIndex = 17;
            // 
            // m_TPTextBoxUpSideGapValueEQ
            // 
            this.m_TPTextBoxUpSideGapValueEQ.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TPTextBoxUpSideGapValueEQ.Enabled = false;
            this.m_TPTextBoxUpSideGapValueEQ.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPTextBoxUpSideGapValueEQ.Location = new System.Drawing.Point(116, 14);
            this.m_TPTextBoxUpSideGapValueEQ.MaxLength = 2;
            this.m_TPTextBoxUpSideGapValueEQ.Name = "m_TPTextBoxUpSideGapValueEQ";
            this.m_TPTextBoxUpSideGapValueEQ.Size = new System.Drawing.Size(18, 21);
            this.m_TPTextBoxUpSideGapValueEQ.TabIndex = 13;
            // 
            // m_Chk52WeekLowEQ
            // 
            this.m_Chk52WeekLowEQ.AutoSize = true;
            this.m_Chk52WeekLowEQ.Location = new System.Drawing.Point(236, 39);
            this.m_Chk52WeekLowEQ.Name = "m_Chk52WeekLowEQ";
            this.m_Chk52WeekLowEQ.Size = new System.Drawing.Size(93, 17);
            this.m_Chk52WeekLowEQ.TabIndex = 16;
            this.m_Chk52WeekLowEQ.Text = "52 Week Low";
            this.m_Chk52WeekLowEQ.UseVisualStyleBackColor = true;
            this.m_Chk52WeekLowEQ.CheckedChanged += new System.EventHandler(this.m_Chk52WeekLowEQ_CheckedChanged);
            // 
            // m_Chk52WeekHighEQ
            // 
            this.m_Chk52WeekHighEQ.AutoSize = true;
            this.m_Chk52WeekHighEQ.Location = new System.Drawing.Point(236, 16);
            this.m_Chk52WeekHighEQ.Name = "m_Chk52WeekHighEQ";
            this.m_Chk52WeekHighEQ.Size = new System.Drawing.Size(95, 17);
            this.m_Chk52WeekHighEQ.TabIndex = 15;
            this.m_Chk52WeekHighEQ.Text = "52 Week High";
            this.m_Chk52WeekHighEQ.UseVisualStyleBackColor = true;
            this.m_Chk52WeekHighEQ.CheckedChanged += new System.EventHandler(this.m_Chk52WeekHighEQ_CheckedChanged);
            // 
            // m_ChkDayLowEQ
            // 
            this.m_ChkDayLowEQ.AutoSize = true;
            this.m_ChkDayLowEQ.Location = new System.Drawing.Point(154, 39);
            this.m_ChkDayLowEQ.Name = "m_ChkDayLowEQ";
            this.m_ChkDayLowEQ.Size = new System.Drawing.Size(68, 17);
            this.m_ChkDayLowEQ.TabIndex = 14;
            this.m_ChkDayLowEQ.Text = "Day Low";
            this.m_ChkDayLowEQ.UseVisualStyleBackColor = true;
            this.m_ChkDayLowEQ.CheckedChanged += new System.EventHandler(this.m_ChkDayLowEQ_CheckedChanged);
            // 
            // m_ChkDayHighEQ
            // 
            this.m_ChkDayHighEQ.AutoSize = true;
            this.m_ChkDayHighEQ.Location = new System.Drawing.Point(154, 16);
            this.m_ChkDayHighEQ.Name = "m_ChkDayHighEQ";
            this.m_ChkDayHighEQ.Size = new System.Drawing.Size(70, 17);
            this.m_ChkDayHighEQ.TabIndex = 13;
            this.m_ChkDayHighEQ.Text = "Day High";
            this.m_ChkDayHighEQ.UseVisualStyleBackColor = true;
            this.m_ChkDayHighEQ.CheckedChanged += new System.EventHandler(this.m_ChkDayHighEQ_CheckedChanged);
            // 
            // m_ChkDownSideGapEQ
            // 
            this.m_ChkDownSideGapEQ.AutoSize = true;
            this.m_ChkDownSideGapEQ.Location = new System.Drawing.Point(5, 39);
            this.m_ChkDownSideGapEQ.Name = "m_ChkDownSideGapEQ";
            this.m_ChkDownSideGapEQ.Size = new System.Drawing.Size(113, 17);
            this.m_ChkDownSideGapEQ.TabIndex = 12;
            this.m_ChkDownSideGapEQ.Text = "DownSide Gap >=";
            this.m_ChkDownSideGapEQ.UseVisualStyleBackColor = true;
            this.m_ChkDownSideGapEQ.CheckedChanged += new System.EventHandler(this.m_ChkDownSideGapEQ_CheckedChanged);
            // 
            // m_ChkUpSideGapEQ
            // 
            this.m_ChkUpSideGapEQ.AutoSize = true;
            this.m_ChkUpSideGapEQ.Location = new System.Drawing.Point(5, 16);
            this.m_ChkUpSideGapEQ.Name = "m_ChkUpSideGapEQ";
            this.m_ChkUpSideGapEQ.Size = new System.Drawing.Size(102, 17);
            this.m_ChkUpSideGapEQ.TabIndex = 11;
            this.m_ChkUpSideGapEQ.Text = "UpSide  Gap >=";
            this.m_ChkUpSideGapEQ.UseVisualStyleBackColor = true;
            this.m_ChkUpSideGapEQ.CheckedChanged += new System.EventHandler(this.m_ChkUpSideGapEQ_CheckedChanged);
            // 
            // m_TPGroupBoxMain
            // 
            this.m_TPGroupBoxMain.Controls.Add(this.m_TPGroupBoxFooter);
            this.m_TPGroupBoxMain.Controls.Add(this.groupBox4);
            this.m_TPGroupBoxMain.Controls.Add(this.groupBox1);
            this.m_TPGroupBoxMain.Controls.Add(this.m_TPGroupBoxEquity);
            this.m_TPGroupBoxMain.Location = new System.Drawing.Point(3, 1);
            this.m_TPGroupBoxMain.Name = "m_TPGroupBoxMain";
            this.m_TPGroupBoxMain.Size = new System.Drawing.Size(486, 411);
            this.m_TPGroupBoxMain.TabIndex = 12;
            this.m_TPGroupBoxMain.TabStop = false;
            this.m_TPGroupBoxMain.Text = "Select the option (s) to request the Data";
            // 
            // m_TPGroupBoxFooter
            // 
            this.m_TPGroupBoxFooter.Controls.Add(this.m_BtnCancel);
            this.m_TPGroupBoxFooter.Controls.Add(this.m_BtnOk);
            this.m_TPGroupBoxFooter.Controls.Add(this.m_ChkBoxSelectAll);
            this.m_TPGroupBoxFooter.Location = new System.Drawing.Point(6, 364);
            this.m_TPGroupBoxFooter.Name = "m_TPGroupBoxFooter";
            this.m_TPGroupBoxFooter.Size = new System.Drawing.Size(353, 35);
            this.m_TPGroupBoxFooter.TabIndex = 14;
            this.m_TPGroupBoxFooter.TabStop = false;
            // 
            // m_BtnCancel
            // 
            this.m_BtnCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_BtnCancel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_BtnCancel.Location = new System.Drawing.Point(287, 9);
            this.m_BtnCancel.Name = "m_BtnCancel";
            this.m_BtnCancel.Size = new System.Drawing.Size(52, 20);
            this.m_BtnCancel.TabIndex = 3;
            this.m_BtnCancel.Text = "&Cancel";
            this.m_BtnCancel.UseVisualStyleBackColor = true;
            this.m_BtnCancel.Click += new System.EventHandler(this.m_BtnCancel_Click);
            // 
            // m_BtnOk
            // 
            this.m_BtnOk.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_BtnOk.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_BtnOk.Location = new System.Drawing.Point(250, 9);
            this.m_BtnOk.Name = "m_BtnOk";
            this.m_BtnOk.Size = new System.Drawing.Size(36, 20);
            this.m_BtnOk.TabIndex = 2;
            this.m_BtnOk.Text = "&OK";
            this.m_BtnOk.UseVisualStyleBackColor = true;
            this.m_BtnOk.Click += new System.EventHandler(this.m_BtnOk_Click);
            // 
            // m_ChkBoxSelectAll
            // 
            this.m_ChkBoxSelectAll.AutoSize = true;
            this.m_ChkBoxSelectAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_ChkBoxSelectAll.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_ChkBoxSelectAll.Location = new System.Drawing.Point(6, 10);
            this.m_ChkBoxSelectAll.Name = "m_ChkBoxSelectAll";
            this.m_ChkBoxSelectAll.Size = new System.Drawing.Size(75, 17);
            this.m_ChkBoxSelectAll.TabIndex = 4;
            this.m_ChkBoxSelectAll.Text = "Select &All";
            this.m_ChkBoxSelectAll.UseVisualStyleBackColor = true;
            this.m_ChkBoxSelectAll.CheckedChanged += new System.EventHandler(this.m_ChkBoxSelectAll_CheckedChanged);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.m_ChkLifetimeLowEQIDX);
            this.groupBox4.Controls.Add(this.m_ChkLifetimeHighEQIDX);
            this.groupBox4.Controls.Add(this.m_ChkNear52WeekLowEQIDX);
            this.groupBox4.Controls.Add(this.m_ChkNear52WeekHighEQIDX);
            this.groupBox4.Controls.Add(this.m_TPLabelPercent2EQIDX);
            this.groupBox4.Controls.Add(this.m_TPLabelPercentEQIDX);
            this.groupBox4.Controls.Add(this.m_TPTextBoxDownSideGapValueEQIDX);
            this.groupBox4.Controls.Add(this.m_TPTextBoxUpSideGapValueEQIDX);
            this.groupBox4.Controls.Add(this.m_Chk52WeekLowEQIDX);
            this.groupBox4.Controls.Add(this.m_Chk52WeekHighEQIDX);
            this.groupBox4.Controls.Add(this.m_ChkDayLowEQIDX);
            this.groupBox4.Controls.Add(this.m_ChkDayHighEQIDX);
            this.groupBox4.Controls.Add(this.m_ChkDownSideGapEQIDX);
            this.groupBox4.Controls.Add(this.m_ChkUpSideGapEQIDX);
            this.groupBox4.Location = new System.Drawing.Point(6, 264);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(476, 94);
            this.groupBox4.TabIndex = 15;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Equity Indices";
            // 
            // m_TPLabelPercent2EQIDX
            // 
            this.m_TPLabelPercent2EQIDX.AutoSize = true;
            this.m_TPLabelPercent2EQIDX.Location = new System.Drawing.Point(134, 38);
            this.m_TPLabelPercent2EQIDX.Name = "m_TPLabelPercent2EQIDX";
            this.m_TPLabelPercent2EQIDX.Size = new System.Drawing.Size(15, 13);
            this.m_TPLabelPercent2EQIDX.TabIndex = 19;
            this.m_TPLabelPercent2EQIDX.Text = "%";
            // 
            // m_TPLabelPercentEQIDX
            // 
            this.m_TPLabelPercentEQIDX.AutoSize = true;
            this.m_TPLabelPercentEQIDX.Location = new System.Drawing.Point(134, 18);
            this.m_TPLabelPercentEQIDX.Name = "m_TPLabelPercentEQIDX";
            this.m_TPLabelPercentEQIDX.Size = new System.Drawing.Size(15, 13);
            this.m_TPLabelPercentEQIDX.TabIndex = 18;
            this.m_TPLabelPercentEQIDX.Text = "%";
            // 
            // m_TPTextBoxDownSideGapValueEQIDX
            // 
            this.m_TPTextBoxDownSideGapValueEQIDX.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TPTextBoxDownSideGapValueEQIDX.Enabled = false;
            this.m_TPTextBoxDownSideGapValueEQIDX.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPTextBoxDownSideGapValueEQIDX.Location = new System.Drawing.Point(116, 35);
            this.m_TPTextBoxDownSideGapValueEQIDX.MaxLength = 2;
            this.m_TPTextBoxDownSideGapValueEQIDX.Name = "m_TPTextBoxDownSideGapValueEQIDX";
            this.m_TPTextBoxDownSideGapValueEQIDX.Size = new System.Drawing.Size(18, 21);
            this.m_TPTextBoxDownSideGapValueEQIDX.TabIndex = 17;
            // 
            // m_TPTextBoxUpSideGapValueEQIDX
            // 
            this.m_TPTextBoxUpSideGapValueEQIDX.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TPTextBoxUpSideGapValueEQIDX.Enabled = false;
            this.m_TPTextBoxUpSideGapValueEQIDX.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPTextBoxUpSideGapValueEQIDX.Location = new System.Drawing.Point(116, 14);
            this.m_TPTextBoxUpSideGapValueEQIDX.MaxLength = 2;
            this.m_TPTextBoxUpSideGapValueEQIDX.Name = "m_TPTextBoxUpSideGapValueEQIDX";
            this.m_TPTextBoxUpSideGapValueEQIDX.Size = new System.Drawing.Size(18, 21);
            this.m_TPTextBoxUpSideGapValueEQIDX.TabIndex = 13;
            // 
            // m_Chk52WeekLowEQIDX
            // 
            this.m_Chk52WeekLowEQIDX.AutoSize = true;
            this.m_Chk52WeekLowEQIDX.Location = new System.Drawing.Point(236, 39);
            this.m_Chk52WeekLowEQIDX.Name = "m_Chk52WeekLowEQIDX";
            this.m_Chk52WeekLowEQIDX.Size = new System.Drawing.Size(93, 17);
            this.m_Chk52WeekLowEQIDX.TabIndex = 16;
            this.m_Chk52WeekLowEQIDX.Text = "52 Week Low";
            this.m_Chk52WeekLowEQIDX.UseVisualStyleBackColor = true;
            this.m_Chk52WeekLowEQIDX.CheckedChanged += new System.EventHandler(this.m_Chk52WeekLowEQIDX_CheckedChanged);
            // 
            // m_Chk52WeekHighEQIDX
            // 
            this.m_Chk52WeekHighEQIDX.AutoSize = true;
            this.m_Chk52WeekHighEQIDX.Location = new System.Drawing.Point(236, 16);
            this.m_Chk52WeekHighEQIDX.Name = "m_Chk52WeekHighEQIDX";
            this.m_Chk52WeekHighEQIDX.Size = new System.Drawing.Size(95, 17);
            this.m_Chk52WeekHighEQIDX.TabIndex = 15;
            this.m_Chk52WeekHighEQIDX.Text = "52 Week High";
            this.m_Chk52WeekHighEQIDX.UseVisualStyleBackColor = true;
            this.m_Chk52WeekHighEQIDX.CheckedChanged += new System.EventHandler(this.m_Chk52WeekHighEQIDX_CheckedChanged);
            // 
            // m_ChkDayLowEQIDX
            // 
            this.m_ChkDayLowEQIDX.AutoSize = true;
            this.m_ChkDayLowEQIDX.Location = new System.Drawing.Point(154, 39);
            this.m_ChkDayLowEQIDX.Name = "m_ChkDayLowEQIDX";
            this.m_ChkDayLowEQIDX.Size = new System.Drawing.Size(68, 17);
            this.m_ChkDayLowEQIDX.TabIndex = 14;
            this.m_ChkDayLowEQIDX.Text = "Day Low";
            this.m_ChkDayLowEQIDX.UseVisualStyleBackColor = true;
            this.m_ChkDayLowEQIDX.CheckedChanged += new System.EventHandler(this.m_ChkDayLowEQIDX_CheckedChanged);
            // 
            // m_ChkDayHighEQIDX
            // 
            this.m_ChkDayHighEQIDX.AutoSize = true;
            this.m_ChkDayHighEQIDX.Location = new System.Drawing.Point(154, 16);
            this.m_ChkDayHighEQIDX.Name = "m_ChkDayHighEQIDX";
            this.m_ChkDayHighEQIDX.Size = new System.Drawing.Size(70, 17);
            this.m_ChkDayHighEQIDX.TabIndex = 13;
            this.m_ChkDayHighEQIDX.Text = "Day High";
            this.m_ChkDayHighEQIDX.UseVisualStyleBackColor = true;
            this.m_ChkDayHighEQIDX.CheckedChanged += new System.EventHandler(this.m_ChkDayHighEQIDX_CheckedChanged);
            // 
            // m_ChkDownSideGapEQIDX
            // 
            this.m_ChkDownSideGapEQIDX.AutoSize = true;
            this.m_ChkDownSideGapEQIDX.Location = new System.Drawing.Point(5, 39);
            this.m_ChkDownSideGapEQIDX.Name = "m_ChkDownSideGapEQIDX";
            this.m_ChkDownSideGapEQIDX.Size = new System.Drawing.Size(113, 17);
            this.m_ChkDownSideGapEQIDX.TabIndex = 12;
            this.m_ChkDownSideGapEQIDX.Text = "DownSide Gap >=";
            this.m_ChkDownSideGapEQIDX.UseVisualStyleBackColor = true;
            this.m_ChkDownSideGapEQIDX.CheckedChanged += new System.EventHandler(this.m_ChkDownSideGapEQIDX_CheckedChanged);
            // 
            // m_ChkUpSideGapEQIDX
            // 
            this.m_ChkUpSideGapEQIDX.AutoSize = true;
            this.m_ChkUpSideGapEQIDX.Location = new System.Drawing.Point(5, 16);
            this.m_ChkUpSideGapEQIDX.Name = "m_ChkUpSideGapEQIDX";
            this.m_ChkUpSideGapEQIDX.Size = new System.Drawing.Size(102, 17);
            this.m_ChkUpSideGapEQIDX.TabIndex = 11;
            this.m_ChkUpSideGapEQIDX.Text = "UpSide  Gap >=";
            this.m_ChkUpSideGapEQIDX.UseVisualStyleBackColor = true;
            this.m_ChkUpSideGapEQIDX.CheckedChanged += new System.EventHandler(this.m_ChkUpSideGapEQIDX_CheckedChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.m_ChkLifetimeLowFAO);
            this.groupBox1.Controls.Add(this.m_ChkLifetimeHighFAO);
            this.groupBox1.Controls.Add(this.m_ChkNear52WeekLowFAO);
            this.groupBox1.Controls.Add(this.m_ChkNear52WeekHighFAO);
            this.groupBox1.Controls.Add(this.m_ChkMonthLowFAO);
            this.groupBox1.Controls.Add(this.m_ChkMonthHighFAO);
            this.groupBox1.Controls.Add(this.m_ChkWeekLowFAO);
            this.groupBox1.Controls.Add(this.m_chkWeekVolumeCrossOverFAO);
            this.groupBox1.Controls.Add(this.m_ChkWeekHighFAO);
            this.groupBox1.Controls.Add(this.m_Chk52WeekLowFAO);
            this.groupBox1.Controls.Add(this.m_Chk52WeekHighFAO);
            this.groupBox1.Controls.Add(this.m_chkOICrossOverFAO);
            this.groupBox1.Controls.Add(this.m_chkVolumeCrossOverFAO);
            this.groupBox1.Controls.Add(this.m_TPLabelPercent2FAO);
            this.groupBox1.Controls.Add(this.m_TPLabelPercentFAO);
            this.groupBox1.Controls.Add(this.m_TPTextBoxDownSideGapValueFAO);
            this.groupBox1.Controls.Add(this.m_TPTextBoxUpSideGapValueFAO);
            this.groupBox1.Controls.Add(this.m_ChkDayLowFAO);
            this.groupBox1.Controls.Add(this.m_ChkDayHighFAO);
            this.groupBox1.Controls.Add(this.m_ChkDownSideGapFAO);
            this.groupBox1.Controls.Add(this.m_ChkUpSideGapFAO);
            this.groupBox1.Location = new System.Drawing.Point(4, 127);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(476, 131);
            this.groupBox1.TabIndex = 16;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "F&&O";
            // 
            // m_chkOICrossOverFAO
            // 
            this.m_chkOICrossOverFAO.AutoSize = true;
            this.m_chkOICrossOverFAO.Location = new System.Drawing.Point(236, 39);
            this.m_chkOICrossOverFAO.Name = "m_chkOICrossOverFAO";
            this.m_chkOICrossOverFAO.Size = new System.Drawing.Size(89, 17);
            this.m_chkOICrossOverFAO.TabIndex = 21;
            this.m_chkOICrossOverFAO.Text = "OI CrossOver";
            this.m_chkOICrossOverFAO.UseVisualStyleBackColor = true;
            this.m_chkOICrossOverFAO.CheckedChanged += new System.EventHandler(this.m_chkOICrossOverFAO_CheckedChanged);
            // 
            // m_chkVolumeCrossOverFAO
            // 
            this.m_chkVolumeCrossOverFAO.AutoSize = true;
            this.m_chkVolumeCrossOverFAO.Location = new System.Drawing.Point(236, 16);
            this.m_chkVolumeCrossOverFAO.Name = "m_chkVolumeCrossOverFAO";
            this.m_chkVolumeCrossOverFAO.Size = new System.Drawing.Size(113, 17);
            this.m_chkVolumeCrossOverFAO.TabIndex = 20;
            this.m_chkVolumeCrossOverFAO.Text = "Volume CrossOver";
            this.m_chkVolumeCrossOverFAO.UseVisualStyleBackColor = true;
            this.m_chkVolumeCrossOverFAO.CheckedChanged += new System.EventHandler(this.m_chkVolumeCrossOverFAO_CheckedChanged);
            // 
            // m_TPLabelPercent2FAO
            // 
            this.m_TPLabelPercent2FAO.AutoSize = true;
            this.m_TPLabelPercent2FAO.Location = new System.Drawing.Point(134, 37);
            this.m_TPLabelPercent2FAO.Name = "m_TPLabelPercent2FAO";
            this.m_TPLabelPercent2FAO.Size = new System.Drawing.Size(15, 13);
            this.m_TPLabelPercent2FAO.TabIndex = 19;
            this.m_TPLabelPercent2FAO.Text = "%";
            // 
            // m_TPLabelPercentFAO
            // 
            this.m_TPLabelPercentFAO.AutoSize = true;
            this.m_TPLabelPercentFAO.Location = new System.Drawing.Point(134, 17);
            this.m_TPLabelPercentFAO.Name = "m_TPLabelPercentFAO";
            this.m_TPLabelPercentFAO.Size = new System.Drawing.Size(15, 13);
            this.m_TPLabelPercentFAO.TabIndex = 18;
            this.m_TPLabelPercentFAO.Text = "%";
            // 
            // m_TPTextBoxDownSideGapValueFAO
            // 
            this.m_TPTextBoxDownSideGapValueFAO.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TPTextBoxDownSideGapValueFAO.Enabled = false;
            this.m_TPTextBoxDownSideGapValueFAO.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPTextBoxDownSideGapValueFAO.Location = new System.Drawing.Point(116, 34);
            this.m_TPTextBoxDownSideGapValueFAO.MaxLength = 2;
            this.m_TPTextBoxDownSideGapValueFAO.Name = "m_TPTextBoxDownSideGapValueFAO";
            this.m_TPTextBoxDownSideGapValueFAO.Size = new System.Drawing.Size(18, 21);
            this.m_TPTextBoxDownSideGapValueFAO.TabIndex = 17;
            // 
            // m_TPTextBoxUpSideGapValueFAO
            // 
            this.m_TPTextBoxUpSideGapValueFAO.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TPTextBoxUpSideGapValueFAO.Enabled = false;
            this.m_TPTextBoxUpSideGapValueFAO.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPTextBoxUpSideGapValueFAO.Location = new System.Drawing.Point(116, 13);
            this.m_TPTextBoxUpSideGapValueFAO.MaxLength = 2;
            this.m_TPTextBoxUpSideGapValueFAO.Name = "m_TPTextBoxUpSideGapValueFAO";
            this.m_TPTextBoxUpSideGapValueFAO.Size = new System.Drawing.Size(18, 21);
            this.m_TPTextBoxUpSideGapValueFAO.TabIndex = 13;
            // 
            // m_ChkDayLowFAO
            // 
            this.m_ChkDayLowFAO.AutoSize = true;
            this.m_ChkDayLowFAO.Location = new System.Drawing.Point(154, 38);
            this.m_ChkDayLowFAO.Name = "m_ChkDayLowFAO";
            this.m_ChkDayLowFAO.Size = new System.Drawing.Size(68, 17);
            this.m_ChkDayLowFAO.TabIndex = 14;
            this.m_ChkDayLowFAO.Text = "Day Low";
            this.m_ChkDayLowFAO.UseVisualStyleBackColor = true;
            this.m_ChkDayLowFAO.CheckedChanged += new System.EventHandler(this.m_ChkDayLowFAO_CheckedChanged);
            // 
            // m_ChkDayHighFAO
            // 
            this.m_ChkDayHighFAO.AutoSize = true;
            this.m_ChkDayHighFAO.Location = new System.Drawing.Point(154, 15);
            this.m_ChkDayHighFAO.Name = "m_ChkDayHighFAO";
            this.m_ChkDayHighFAO.Size = new System.Drawing.Size(70, 17);
            this.m_ChkDayHighFAO.TabIndex = 13;
            this.m_ChkDayHighFAO.Text = "Day High";
            this.m_ChkDayHighFAO.UseVisualStyleBackColor = true;
            this.m_ChkDayHighFAO.CheckedChanged += new System.EventHandler(this.m_ChkDayHighFAO_CheckedChanged);
            // 
            // m_ChkDownSideGapFAO
            // 
            this.m_ChkDownSideGapFAO.AutoSize = true;
            this.m_ChkDownSideGapFAO.Location = new System.Drawing.Point(5, 38);
            this.m_ChkDownSideGapFAO.Name = "m_ChkDownSideGapFAO";
            this.m_ChkDownSideGapFAO.Size = new System.Drawing.Size(113, 17);
            this.m_ChkDownSideGapFAO.TabIndex = 12;
            this.m_ChkDownSideGapFAO.Text = "DownSide Gap >=";
            this.m_ChkDownSideGapFAO.UseVisualStyleBackColor = true;
            this.m_ChkDownSideGapFAO.CheckedChanged += new System.EventHandler(this.m_ChkDownSideGapFAO_CheckedChanged);
            // 
            // m_ChkUpSideGapFAO
            // 
            this.m_ChkUpSideGapFAO.AutoSize = true;
            this.m_ChkUpSideGapFAO.Location = new System.Drawing.Point(5, 15);
            this.m_ChkUpSideGapFAO.Name = "m_ChkUpSideGapFAO";
            this.m_ChkUpSideGapFAO.Size = new System.Drawing.Size(102, 17);
            this.m_ChkUpSideGapFAO.TabIndex = 11;
            this.m_ChkUpSideGapFAO.Text = "UpSide  Gap >=";
            this.m_ChkUpSideGapFAO.UseVisualStyleBackColor = true;
            this.m_ChkUpSideGapFAO.CheckedChanged += new System.EventHandler(this.m_ChkUpSideGapFAO_CheckedChanged);
            // 
            // m_ChkNear52WeekHighEQ
            // 
            this.m_ChkNear52WeekHighEQ.AutoSize = true;
            this.m_ChkNear52WeekHighEQ.Location = new System.Drawing.Point(337, 17);
            this.m_ChkNear52WeekHighEQ.Name = "m_ChkNear52WeekHighEQ";
            this.m_ChkNear52WeekHighEQ.Size = new System.Drawing.Size(121, 17);
            this.m_ChkNear52WeekHighEQ.TabIndex = 30;
            this.m_ChkNear52WeekHighEQ.Text = "Near 52 Week High";
            this.m_ChkNear52WeekHighEQ.UseVisualStyleBackColor = true;
            this.m_ChkNear52WeekHighEQ.CheckedChanged += new System.EventHandler(this.m_ChkNear52WeekHighEQ_CheckedChanged);
            // 
            // m_ChkNear52WeekLowEQ
            // 
            this.m_ChkNear52WeekLowEQ.AutoSize = true;
            this.m_ChkNear52WeekLowEQ.Location = new System.Drawing.Point(337, 40);
            this.m_ChkNear52WeekLowEQ.Name = "m_ChkNear52WeekLowEQ";
            this.m_ChkNear52WeekLowEQ.Size = new System.Drawing.Size(133, 17);
            this.m_ChkNear52WeekLowEQ.TabIndex = 31;
            this.m_ChkNear52WeekLowEQ.Text = "Near 52 Week Low";
            this.m_ChkNear52WeekLowEQ.UseVisualStyleBackColor = true;
            this.m_ChkNear52WeekLowEQ.CheckedChanged += new System.EventHandler(this.m_ChkNear52WeekLowEQ_CheckedChanged);
            // 
            // m_ChkLifetimeHighEQ
            // 
            this.m_ChkLifetimeHighEQ.AutoSize = true;
            this.m_ChkLifetimeHighEQ.Location = new System.Drawing.Point(337, 62);
            this.m_ChkLifetimeHighEQ.Name = "m_ChkLifetimeHighEQ";
            this.m_ChkLifetimeHighEQ.Size = new System.Drawing.Size(94, 17);
            this.m_ChkLifetimeHighEQ.TabIndex = 32;
            this.m_ChkLifetimeHighEQ.Text = "Life Time High";
            this.m_ChkLifetimeHighEQ.UseVisualStyleBackColor = true;
            this.m_ChkLifetimeHighEQ.CheckedChanged += new System.EventHandler(this.m_ChkLifetimeHighEQ_CheckedChanged);
            // 
            // m_ChkLifetimeLowEQ
            // 
            this.m_ChkLifetimeLowEQ.AutoSize = true;
            this.m_ChkLifetimeLowEQ.Location = new System.Drawing.Point(337, 85);
            this.m_ChkLifetimeLowEQ.Name = "m_ChkLifetimeLowEQ";
            this.m_ChkLifetimeLowEQ.Size = new System.Drawing.Size(92, 17);
            this.m_ChkLifetimeLowEQ.TabIndex = 33;
            this.m_ChkLifetimeLowEQ.Text = "Life Time Low";
            this.m_ChkLifetimeLowEQ.UseVisualStyleBackColor = true;
            this.m_ChkLifetimeLowEQ.CheckedChanged += new System.EventHandler(this.m_ChkLifetimeLowEQ_CheckedChanged);
            // 
            // m_ChkNear52WeekHighEQIDX
            // 
            this.m_ChkNear52WeekHighEQIDX.AutoSize = true;
            this.m_ChkNear52WeekHighEQIDX.Location = new System.Drawing.Point(337, 15);
            this.m_ChkNear52WeekHighEQIDX.Name = "m_ChkNear52WeekHighEQIDX";
            this.m_ChkNear52WeekHighEQIDX.Size = new System.Drawing.Size(121, 17);
            this.m_ChkNear52WeekHighEQIDX.TabIndex = 31;
            this.m_ChkNear52WeekHighEQIDX.Text = "Near 52 Week High";
            this.m_ChkNear52WeekHighEQIDX.UseVisualStyleBackColor = true;
            this.m_ChkNear52WeekHighEQIDX.CheckedChanged += new System.EventHandler(this.m_ChkNear52WeekHighEQIDX_CheckedChanged);
            // 
            // m_ChkNear52WeekLowEQIDX
            // 
            this.m_ChkNear52WeekLowEQIDX.AutoSize = true;
            this.m_ChkNear52WeekLowEQIDX.Location = new System.Drawing.Point(337, 39);
            this.m_ChkNear52WeekLowEQIDX.Name = "m_ChkNear52WeekLowEQIDX";
            this.m_ChkNear52WeekLowEQIDX.Size = new System.Drawing.Size(119, 17);
            this.m_ChkNear52WeekLowEQIDX.TabIndex = 32;
            this.m_ChkNear52WeekLowEQIDX.Text = "Near 52 Week Low";
            this.m_ChkNear52WeekLowEQIDX.UseVisualStyleBackColor = true;
            this.m_ChkNear52WeekLowEQIDX.CheckedChanged += new System.EventHandler(this.m_ChkNear52WeekLowEQIDX_CheckedChanged);
            // 
            // m_ChkLifetimeHighEQIDX
            // 
            this.m_ChkLifetimeHighEQIDX.AutoSize = true;
            this.m_ChkLifetimeHighEQIDX.Location = new System.Drawing.Point(6, 62);
            this.m_ChkLifetimeHighEQIDX.Name = "m_ChkLifetimeHighEQIDX";
            this.m_ChkLifetimeHighEQIDX.Size = new System.Drawing.Size(94, 17);
            this.m_ChkLifetimeHighEQIDX.TabIndex = 33;
            this.m_ChkLifetimeHighEQIDX.Text = "Life Time High";
            this.m_ChkLifetimeHighEQIDX.UseVisualStyleBackColor = true;
            this.m_ChkLifetimeHighEQIDX.CheckedChanged += new System.EventHandler(this.m_ChkLifetimeHighEQIDX_CheckedChanged);
            // 
            // m_ChkLifetimeLowEQIDX
            // 
            this.m_ChkLifetimeLowEQIDX.AutoSize = true;
            this.m_ChkLifetimeLowEQIDX.Location = new System.Drawing.Point(154, 62);
            this.m_ChkLifetimeLowEQIDX.Name = "m_ChkLifetimeLowEQIDX";
            this.m_ChkLifetimeLowEQIDX.Size = new System.Drawing.Size(92, 17);
            this.m_ChkLifetimeLowEQIDX.TabIndex = 34;
            this.m_ChkLifetimeLowEQIDX.Text = "Life Time Low";
            this.m_ChkLifetimeLowEQIDX.UseVisualStyleBackColor = true;
            this.m_ChkLifetimeLowEQIDX.CheckedChanged += new System.EventHandler(this.m_ChkLifetimeLowEQIDX_CheckedChanged);
            // 
            // m_Chk52WeekHighFAO
            // 
            this.m_Chk52WeekHighFAO.AutoSize = true;
            this.m_Chk52WeekHighFAO.Location = new System.Drawing.Point(355, 15);
            this.m_Chk52WeekHighFAO.Name = "m_Chk52WeekHighFAO";
            this.m_Chk52WeekHighFAO.Size = new System.Drawing.Size(95, 17);
            this.m_Chk52WeekHighFAO.TabIndex = 22;
            this.m_Chk52WeekHighFAO.Text = "52 Week High";
            this.m_Chk52WeekHighFAO.UseVisualStyleBackColor = true;
            this.m_Chk52WeekHighFAO.CheckedChanged += new System.EventHandler(this.m_Chk52WeekHighFAO_CheckedChanged);
            // 
            // m_Chk52WeekLowFAO
            // 
            this.m_Chk52WeekLowFAO.AutoSize = true;
            this.m_Chk52WeekLowFAO.Location = new System.Drawing.Point(355, 39);
            this.m_Chk52WeekLowFAO.Name = "m_Chk52WeekLowFAO";
            this.m_Chk52WeekLowFAO.Size = new System.Drawing.Size(93, 17);
            this.m_Chk52WeekLowFAO.TabIndex = 36;
            this.m_Chk52WeekLowFAO.Text = "52 Week Low";
            this.m_Chk52WeekLowFAO.UseVisualStyleBackColor = true;
            this.m_Chk52WeekLowFAO.CheckedChanged += new System.EventHandler(this.m_Chk52WeekLowFAO_CheckedChanged);
            // 
            // m_ChkWeekHighFAO
            // 
            this.m_ChkWeekHighFAO.AutoSize = true;
            this.m_ChkWeekHighFAO.Location = new System.Drawing.Point(154, 61);
            this.m_ChkWeekHighFAO.Name = "m_ChkWeekHighFAO";
            this.m_ChkWeekHighFAO.Size = new System.Drawing.Size(80, 17);
            this.m_ChkWeekHighFAO.TabIndex = 34;
            this.m_ChkWeekHighFAO.Text = "Week High";
            this.m_ChkWeekHighFAO.UseVisualStyleBackColor = true;
            this.m_ChkWeekHighFAO.CheckedChanged += new System.EventHandler(this.m_ChkWeekHighFAO_CheckedChanged);
            // 
            // m_chkWeekVolumeCrossOverFAO
            // 
            this.m_chkWeekVolumeCrossOverFAO.AutoSize = true;
            this.m_chkWeekVolumeCrossOverFAO.Location = new System.Drawing.Point(5, 61);
            this.m_chkWeekVolumeCrossOverFAO.Name = "m_chkWeekVolumeCrossOverFAO";
            this.m_chkWeekVolumeCrossOverFAO.Size = new System.Drawing.Size(142, 17);
            this.m_chkWeekVolumeCrossOverFAO.TabIndex = 34;
            this.m_chkWeekVolumeCrossOverFAO.Text = "WeekVolume CrossOver";
            this.m_chkWeekVolumeCrossOverFAO.UseVisualStyleBackColor = true;
            this.m_chkWeekVolumeCrossOverFAO.CheckedChanged += new System.EventHandler(this.m_chkWeekVolumeCrossOverFAO_CheckedChanged);
            // 
            // m_ChkWeekLowFAO
            // 
            this.m_ChkWeekLowFAO.AutoSize = true;
            this.m_ChkWeekLowFAO.Location = new System.Drawing.Point(154, 84);
            this.m_ChkWeekLowFAO.Name = "m_ChkWeekLowFAO";
            this.m_ChkWeekLowFAO.Size = new System.Drawing.Size(78, 17);
            this.m_ChkWeekLowFAO.TabIndex = 34;
            this.m_ChkWeekLowFAO.Text = "Week Low";
            this.m_ChkWeekLowFAO.UseVisualStyleBackColor = true;
            this.m_ChkWeekLowFAO.CheckedChanged += new System.EventHandler(this.m_ChkWeekLowFAO_CheckedChanged);
            // 
            // m_ChkMonthHighFAO
            // 
            this.m_ChkMonthHighFAO.AutoSize = true;
            this.m_ChkMonthHighFAO.Location = new System.Drawing.Point(236, 61);
            this.m_ChkMonthHighFAO.Name = "m_ChkMonthHighFAO";
            this.m_ChkMonthHighFAO.Size = new System.Drawing.Size(81, 17);
            this.m_ChkMonthHighFAO.TabIndex = 34;
            this.m_ChkMonthHighFAO.Text = "Month High";
            this.m_ChkMonthHighFAO.UseVisualStyleBackColor = true;
            this.m_ChkMonthHighFAO.CheckedChanged += new System.EventHandler(this.m_ChkMonthHighFAO_CheckedChanged);
            // 
            // m_ChkMonthLowFAO
            // 
            this.m_ChkMonthLowFAO.AutoSize = true;
            this.m_ChkMonthLowFAO.Location = new System.Drawing.Point(236, 84);
            this.m_ChkMonthLowFAO.Name = "m_ChkMonthLowFAO";
            this.m_ChkMonthLowFAO.Size = new System.Drawing.Size(79, 17);
            this.m_ChkMonthLowFAO.TabIndex = 34;
            this.m_ChkMonthLowFAO.Text = "Month Low";
            this.m_ChkMonthLowFAO.UseVisualStyleBackColor = true;
            this.m_ChkMonthLowFAO.CheckedChanged += new System.EventHandler(this.m_ChkMonthLowFAO_CheckedChanged);
            // 
            // m_ChkNear52WeekHighFAO
            // 
            this.m_ChkNear52WeekHighFAO.AutoSize = true;
            this.m_ChkNear52WeekHighFAO.Location = new System.Drawing.Point(355, 62);
            this.m_ChkNear52WeekHighFAO.Name = "m_ChkNear52WeekHighFAO";
            this.m_ChkNear52WeekHighFAO.Size = new System.Drawing.Size(121, 17);
            this.m_ChkNear52WeekHighFAO.TabIndex = 34;
            this.m_ChkNear52WeekHighFAO.Text = "Near 52 Week High";
            this.m_ChkNear52WeekHighFAO.UseVisualStyleBackColor = true;
            this.m_ChkNear52WeekHighFAO.CheckedChanged += new System.EventHandler(this.m_ChkNear52WeekHighFAO_CheckedChanged);
            // 
            // m_ChkNear52WeekLowFAO
            // 
            this.m_ChkNear52WeekLowFAO.AutoSize = true;
            this.m_ChkNear52WeekLowFAO.Location = new System.Drawing.Point(355, 85);
            this.m_ChkNear52WeekLowFAO.Name = "m_ChkNear52WeekLowFAO";
            this.m_ChkNear52WeekLowFAO.Size = new System.Drawing.Size(119, 17);
            this.m_ChkNear52WeekLowFAO.TabIndex = 34;
            this.m_ChkNear52WeekLowFAO.Text = "Near 52 Week Low";
            this.m_ChkNear52WeekLowFAO.UseVisualStyleBackColor = true;
            this.m_ChkNear52WeekLowFAO.CheckedChanged += new System.EventHandler(this.m_ChkNear52WeekLowFAO_CheckedChanged);
            // 
            // m_ChkLifetimeHighFAO
            // 
            this.m_ChkLifetimeHighFAO.AutoSize = true;
            this.m_ChkLifetimeHighFAO.Location = new System.Drawing.Point(5, 84);
            this.m_ChkLifetimeHighFAO.Name = "m_ChkLifetimeHighFAO";
            this.m_ChkLifetimeHighFAO.Size = new System.Drawing.Size(94, 17);
            this.m_ChkLifetimeHighFAO.TabIndex = 34;
            this.m_ChkLifetimeHighFAO.Text = "Life Time High";
            this.m_ChkLifetimeHighFAO.UseVisualStyleBackColor = true;
            // 
            // m_ChkLifetimeLowFAO
            // 
            this.m_ChkLifetimeLowFAO.AutoSize = true;
            this.m_ChkLifetimeLowFAO.Location = new System.Drawing.Point(5, 107);
            this.m_ChkLifetimeLowFAO.Name = "m_ChkLifetimeLowFAO";
            this.m_ChkLifetimeLowFAO.Size = new System.Drawing.Size(92, 17);
            this.m_ChkLifetimeLowFAO.TabIndex = 34;
            this.m_ChkLifetimeLowFAO.Text = "Life Time Low";
            this.m_ChkLifetimeLowFAO.UseVisualStyleBackColor = true;
            // 
            // CFrmProfileBasedMarketEyeConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(496, 419);
            this.Controls.Add(this.m_TPGroupBoxMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = TickerPlant_Common.CCommonFunctions.GetIcon();
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CFrmProfileBasedMarketEyeConfig";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Market EYE Configuration";
            this.m_TPGroupBoxEquity.ResumeLayout(false);
            this.m_TPGroupBoxEquity.PerformLayout();
            this.m_TPGroupBoxMain.ResumeLayout(false);
            this.m_TPGroupBoxFooter.ResumeLayout(false);
            this.m_TPGroupBoxFooter.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox m_TPGroupBoxEquity;
        private System.Windows.Forms.CheckBox m_Chk52WeekLowEQ;
        private System.Windows.Forms.CheckBox m_Chk52WeekHighEQ;
        private System.Windows.Forms.CheckBox m_ChkDayLowEQ;
        private System.Windows.Forms.CheckBox m_ChkDayHighEQ;
        private System.Windows.Forms.CheckBox m_ChkDownSideGapEQ;
        private System.Windows.Forms.CheckBox m_ChkUpSideGapEQ;
        private System.Windows.Forms.GroupBox m_TPGroupBoxMain;
        private FennoRel.CLorvaDexTextBoxNumeric m_TPTextBoxDownSideGapValueEQ;
        private FennoRel.CLorvaDexTextBoxNumeric m_TPTextBoxUpSideGapValueEQ;
        private System.Windows.Forms.Label m_TPLabelPercent2EQ;
        private System.Windows.Forms.Label m_TPLabelPercentEQ;
        private System.Windows.Forms.CheckBox m_chkVolumeCrossOverEQ;
        private System.Windows.Forms.GroupBox m_TPGroupBoxFooter;
        private FennoRel.CTickerPlantButton m_BtnCancel;
        private FennoRel.CTickerPlantButton m_BtnOk;
        private FennoRel.CTickerPlantCheckBox m_ChkBoxSelectAll;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Label m_TPLabelPercent2EQIDX;
        private System.Windows.Forms.Label m_TPLabelPercentEQIDX;
        private FennoRel.CLorvaDexTextBoxNumeric m_TPTextBoxDownSideGapValueEQIDX;
        private FennoRel.CLorvaDexTextBoxNumeric m_TPTextBoxUpSideGapValueEQIDX;
        private System.Windows.Forms.CheckBox m_Chk52WeekLowEQIDX;
        private System.Windows.Forms.CheckBox m_Chk52WeekHighEQIDX;
        private System.Windows.Forms.CheckBox m_ChkDayLowEQIDX;
        private System.Windows.Forms.CheckBox m_ChkDayHighEQIDX;
        private System.Windows.Forms.CheckBox m_ChkDownSideGapEQIDX;
        private System.Windows.Forms.CheckBox m_ChkUpSideGapEQIDX;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox m_chkOICrossOverFAO;
        private System.Windows.Forms.CheckBox m_chkVolumeCrossOverFAO;
        private System.Windows.Forms.Label m_TPLabelPercent2FAO;
        private System.Windows.Forms.Label m_TPLabelPercentFAO;
        private FennoRel.CLorvaDexTextBoxNumeric m_TPTextBoxDownSideGapValueFAO;
        private FennoRel.CLorvaDexTextBoxNumeric m_TPTextBoxUpSideGapValueFAO;
        private System.Windows.Forms.CheckBox m_ChkDayLowFAO;
        private System.Windows.Forms.CheckBox m_ChkDayHighFAO;
        private System.Windows.Forms.CheckBox m_ChkDownSideGapFAO;
        private System.Windows.Forms.CheckBox m_ChkUpSideGapFAO;
        private System.Windows.Forms.CheckBox m_ChkWeekLowEQ;
        private System.Windows.Forms.CheckBox m_ChkWeekHighEQ;
        private System.Windows.Forms.CheckBox m_chkWeekVolumeCrossOverEQ;
        private System.Windows.Forms.CheckBox m_ChkMonthLowEQ;
        private System.Windows.Forms.CheckBox m_ChkMonthHighEQ;
        private System.Windows.Forms.CheckBox m_ChkNear52WeekHighEQ;
        private System.Windows.Forms.CheckBox m_ChkNear52WeekLowEQ;
        private System.Windows.Forms.CheckBox m_ChkLifetimeHighEQ;
        private System.Windows.Forms.CheckBox m_ChkLifetimeLowEQ;
        private System.Windows.Forms.CheckBox m_ChkNear52WeekHighEQIDX;
        private System.Windows.Forms.CheckBox m_ChkLifetimeLowEQIDX;
        private System.Windows.Forms.CheckBox m_ChkLifetimeHighEQIDX;
        private System.Windows.Forms.CheckBox m_ChkNear52WeekLowEQIDX;
        private System.Windows.Forms.CheckBox m_ChkLifetimeLowFAO;
        private System.Windows.Forms.CheckBox m_ChkLifetimeHighFAO;
        private System.Windows.Forms.CheckBox m_Chk52WeekHighFAO;
        private System.Windows.Forms.CheckBox m_Chk52WeekLowFAO;
        private System.Windows.Forms.CheckBox m_ChkMonthLowFAO;
        private System.Windows.Forms.CheckBox m_ChkMonthHighFAO;
        private System.Windows.Forms.CheckBox m_ChkWeekLowFAO;
        private System.Windows.Forms.CheckBox m_chkWeekVolumeCrossOverFAO;
        private System.Windows.Forms.CheckBox m_ChkWeekHighFAO;
        private System.Windows.Forms.CheckBox m_ChkNear52WeekLowFAO;
        private System.Windows.Forms.CheckBox m_ChkNear52WeekHighFAO;
    }
}
