using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using FennoRel;

namespace TickerPlant_UI
{
    public partial class FrmDerivativePricer : frmUIBaseAsync
    {        
        /// <summary>
        /// InitializeComponent
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            this.m_TPBtnFromDate = new FennoRel.CTickerPlantButton();
            this.m_lbDealID = new System.Windows.Forms.Label();
            this.m_btnCompute = new System.Windows.Forms.Button();
            this.m_btnSave = new System.Windows.Forms.Button();
            this.m_lblRefDate = new System.Windows.Forms.Label();
            this.m_txtRefDate = new System.Windows.Forms.TextBox();
            this.m_txtMaturityDate = new System.Windows.Forms.TextBox();
            this.m_lbMaturityDate = new System.Windows.Forms.Label();
            this.m_txtIssueDate = new System.Windows.Forms.TextBox();
            this.m_lbReceivingLegRateCode = new System.Windows.Forms.Label();
            this.m_lbPayingCurrency = new System.Windows.Forms.Label();
            this.m_lbReceivingCPNFreq = new System.Windows.Forms.Label();
            this.m_lbPayingNotionalAmt = new System.Windows.Forms.Label();
            this.m_lbReceivingSpread = new System.Windows.Forms.Label();
            this.m_lbReceivingLegInterestRate = new System.Windows.Forms.Label();
            this.m_lbDealType = new System.Windows.Forms.Label();
            this.m_lbIssueDate = new System.Windows.Forms.Label();
            this.m_lbReceivingNotionalAmt = new System.Windows.Forms.Label();
            this.m_lbReceivingCurrency = new System.Windows.Forms.Label();
            this.m_lblPayingLegRateCode = new System.Windows.Forms.Label();
            this.m_lblPayingLegIntrestrate = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.m_lbPayingCPNFreq = new System.Windows.Forms.Label();
            this.m_btnClear = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.m_TickerbtnMaturityDate = new FennoRel.CTickerPlantButton();
            this.m_txtDealID = new FennoRel.CLorvaDexTextBoxAlphaNum();
            this.m_TickerbtnIssueDate = new FennoRel.CTickerPlantButton();
            this.m_comboDealType = new FennoRel.CTickerPlantComboBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.m_btnAmotization = new System.Windows.Forms.Button();
            this.m_TickerbtnDealDate = new FennoRel.CTickerPlantButton();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.m_ComboReceivingRateCode = new FennoRel.CTickerPlantComboBox();
            this.m_txtReceivingCurrExchRate = new FennoRel.CLorvaDexTextBoxDecimal();
            this.m_lblReceivingTenor = new System.Windows.Forms.Label();
            this.m_comboReceivingTenor = new FennoRel.CTickerPlantComboBox();
            this.m_txtReceivingSpread = new FennoRel.CLorvaDexTextBoxNumeric();
            this.m_ComboReceivingCurrencyCode = new FennoRel.CTickerPlantComboBox();
            this.m_txtReceivingNotionalAmt = new FennoRel.CLorvaDexTextBoxDecimal();
            this.m_txtReceivingLegIntRate = new FennoRel.CLorvaDexTextBoxDecimal();
            this.m_ComboReceivingCPNFreq = new FennoRel.CTickerPlantComboBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.m_ComboPayingRateCode = new FennoRel.CTickerPlantComboBox();
            this.m_txtPayingCurrExchRate = new FennoRel.CLorvaDexTextBoxDecimal();
            this.m_lblPayingTenor = new System.Windows.Forms.Label();
            this.m_comboPayingTenor = new FennoRel.CTickerPlantComboBox();
            this.m_txtPayingLegSpread = new FennoRel.CLorvaDexTextBoxNumeric();
            this.m_ComboPayingCurrencyCode = new FennoRel.CTickerPlantComboBox();
            this.m_txtPayingNotionalAmt = new FennoRel.CLorvaDexTextBoxDecimal();
            this.m_txtPayingLegIntRate = new FennoRel.CLorvaDexTextBoxDecimal();
            this.m_ComboPayingCPNFreq = new FennoRel.CTickerPlantComboBox();
            this.m_tbcMarkrt_Value = new System.Windows.Forms.TabControl();
            this.m_tbcMarketValue = new System.Windows.Forms.TabPage();
            this.m_dgvGridView = new FennoRel.DataGridViewControl();
            this.m_tbcCashFlow = new System.Windows.Forms.TabPage();
            this.m_GrpBoxPaying = new System.Windows.Forms.GroupBox();
            this.m_dgvGridViewPayingCashFlow = new FennoRel.DataGridViewControl();
            this.m_GrpBoxReceiving = new System.Windows.Forms.GroupBox();
            this.m_dgvGridViewReceivingCashFlow = new FennoRel.DataGridViewControl();
            this.m_tbcCurve = new System.Windows.Forms.TabPage();
            this.m_grpboxPayingCurve = new System.Windows.Forms.GroupBox();
            this.panel4 = new System.Windows.Forms.Panel();
            this.m_lbCurvePayingCurrencyValue = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.m_lbCurvePayingCurrency = new System.Windows.Forms.Label();
            this.m_lbCurvePayingSourceValue = new System.Windows.Forms.Label();
            this.m_lbCurvePayingExchRateValue = new System.Windows.Forms.Label();
            this.m_lbCurvePayingSource = new System.Windows.Forms.Label();
            this.m_lbCurvePayingDayCountValue = new System.Windows.Forms.Label();
            this.m_lbCurvePayingDayCount = new System.Windows.Forms.Label();
            this.m_lbCurvePayingExchRate = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.m_pnlPayingCurve = new System.Windows.Forms.Panel();
            this.m_dgvGridViewPayingCurve = new FennoRel.DataGridViewControl();
            this.m_grpboxReceivingCurve = new System.Windows.Forms.GroupBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.m_lbCurveRecCurrencyValue = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.m_lbCurveRecCurrency = new System.Windows.Forms.Label();
            this.m_lbCurveReceivingExchRateValue = new System.Windows.Forms.Label();
            this.m_lbCurveReceivingDayCountValue = new System.Windows.Forms.Label();
            this.m_lbCurveReceivingSourceValue = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.m_lbCurveReceivingExchRate = new System.Windows.Forms.Label();
            this.m_lbCurveReceivingDayCount = new System.Windows.Forms.Label();
            this.m_lbCurveReceivingSource = new System.Windows.Forms.Label();
            this.m_pnlRecevingCurve = new System.Windows.Forms.Panel();
            this.m_dgvGridViewReceivingCurve = new FennoRel.DataGridViewControl();
            this.m_ContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.exportToExcelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sCurrency = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sLegType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dblMarketValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nFaceValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dblYTM = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dblDuration = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dblMD = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dblPVo1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nCoupon = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nSpread = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bIsFixed = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.iCouponFreq = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupBox2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.m_tbcMarkrt_Value.SuspendLayout();
            this.m_tbcMarketValue.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridView)).BeginInit();
            this.m_tbcCashFlow.SuspendLayout();
            this.m_GrpBoxPaying.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridViewPayingCashFlow)).BeginInit();
            this.m_GrpBoxReceiving.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridViewReceivingCashFlow)).BeginInit();
            this.m_tbcCurve.SuspendLayout();
            this.m_grpboxPayingCurve.SuspendLayout();
            this.panel4.SuspendLayout();
            this.m_pnlPayingCurve.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridViewPayingCurve)).BeginInit();
            this.m_grpboxReceivingCurve.SuspendLayout();
            this.panel3.SuspendLayout();
            this.m_pnlRecevingCurve.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridViewReceivingCurve)).BeginInit();
            this.m_ContextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_TPBtnFromDate
            // 
            this.m_TPBtnFromDate.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_TPBtnFromDate.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_TPBtnFromDate.Location = new System.Drawing.Point(0, 0);
            this.m_TPBtnFromDate.Name = "m_TPBtnFromDate";
            this.m_TPBtnFromDate.Size = new System.Drawing.Size(67, 25);
            this.m_TPBtnFromDate.TabIndex = 0;
            this.m_TPBtnFromDate.UseVisualStyleBackColor = false;
            // 
            // m_lbDealID
            // 
            this.m_lbDealID.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Bold);
            this.m_lbDealID.Location = new System.Drawing.Point(3, 49);
            this.m_lbDealID.Name = "m_lbDealID";
            this.m_lbDealID.Size = new System.Drawing.Size(99, 21);
            this.m_lbDealID.TabIndex = 89;
            this.m_lbDealID.Text = "Deal ID";
            // 
            // m_btnCompute
            // 
            this.m_btnCompute.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_btnCompute.Location = new System.Drawing.Point(238, 8);
            this.m_btnCompute.Name = "m_btnCompute";
            this.m_btnCompute.Size = new System.Drawing.Size(75, 25);
            this.m_btnCompute.TabIndex = 18;
            this.m_btnCompute.Text = "Compute";
            this.m_btnCompute.UseVisualStyleBackColor = true;
            this.m_btnCompute.Click += new System.EventHandler(this.m_btnCompute_Click);
            // 
            // m_btnSave
            // 
            this.m_btnSave.Enabled = false;
            this.m_btnSave.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_btnSave.Location = new System.Drawing.Point(509, 7);
            this.m_btnSave.Name = "m_btnSave";
            this.m_btnSave.Size = new System.Drawing.Size(75, 25);
            this.m_btnSave.TabIndex = 24;
            this.m_btnSave.Text = "Save";
            this.m_btnSave.UseVisualStyleBackColor = true;
            this.m_btnSave.Visible = false;
            this.m_btnSave.Click += new System.EventHandler(this.m_btnSave_Click);
            // 
            // m_lblRefDate
            // 
            this.m_lblRefDate.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Bold);
            this.m_lblRefDate.Location = new System.Drawing.Point(3, 14);
            this.m_lblRefDate.Name = "m_lblRefDate";
            this.m_lblRefDate.Size = new System.Drawing.Size(54, 21);
            this.m_lblRefDate.TabIndex = 87;
            this.m_lblRefDate.Text = "Ref Date";
            // 
            // m_txtRefDate
            // 
            this.m_txtRefDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtRefDate.Location = new System.Drawing.Point(105, 10);
            this.m_txtRefDate.Name = "m_txtRefDate";
            this.m_txtRefDate.ReadOnly = true;
            this.m_txtRefDate.Size = new System.Drawing.Size(82, 20);
            this.m_txtRefDate.TabIndex = 2;
            // 
            // m_txtMaturityDate
            // 
            this.m_txtMaturityDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtMaturityDate.Location = new System.Drawing.Point(106, 125);
            this.m_txtMaturityDate.Name = "m_txtMaturityDate";
            this.m_txtMaturityDate.ReadOnly = true;
            this.m_txtMaturityDate.Size = new System.Drawing.Size(82, 20);
            this.m_txtMaturityDate.TabIndex = 120;
            // 
            // m_lbMaturityDate
            // 
            this.m_lbMaturityDate.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Bold);
            this.m_lbMaturityDate.Location = new System.Drawing.Point(3, 129);
            this.m_lbMaturityDate.Name = "m_lbMaturityDate";
            this.m_lbMaturityDate.Size = new System.Drawing.Size(97, 21);
            this.m_lbMaturityDate.TabIndex = 96;
            this.m_lbMaturityDate.Text = TERMINAL_COLUMN_TOOL_TIP_REDEM_DT;
            // 
            // m_txtIssueDate
            // 
            this.m_txtIssueDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtIssueDate.Location = new System.Drawing.Point(106, 87);
            this.m_txtIssueDate.Name = "m_txtIssueDate";
            this.m_txtIssueDate.ReadOnly = true;
            this.m_txtIssueDate.Size = new System.Drawing.Size(82, 20);
            this.m_txtIssueDate.TabIndex = 118;
            // 
            // m_lbReceivingLegRateCode
            // 
            this.m_lbReceivingLegRateCode.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Bold);
            this.m_lbReceivingLegRateCode.Location = new System.Drawing.Point(6, 42);
            this.m_lbReceivingLegRateCode.Name = "m_lbReceivingLegRateCode";
            this.m_lbReceivingLegRateCode.Size = new System.Drawing.Size(124, 21);
            this.m_lbReceivingLegRateCode.TabIndex = 104;
            this.m_lbReceivingLegRateCode.Text = "Fixed / Float";
            // 
            // m_lbPayingCurrency
            // 
            this.m_lbPayingCurrency.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Bold);
            this.m_lbPayingCurrency.Location = new System.Drawing.Point(6, 17);
            this.m_lbPayingCurrency.Name = "m_lbPayingCurrency";
            this.m_lbPayingCurrency.Size = new System.Drawing.Size(56, 20);
            this.m_lbPayingCurrency.TabIndex = 90;
            this.m_lbPayingCurrency.Text = TERMINAL_COLUMN_DISPLAY_NAME_CURRENCY;
            // 
            // m_lbReceivingCPNFreq
            // 
            this.m_lbReceivingCPNFreq.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Bold);
            this.m_lbReceivingCPNFreq.Location = new System.Drawing.Point(6, 121);
            this.m_lbReceivingCPNFreq.Name = "m_lbReceivingCPNFreq";
            this.m_lbReceivingCPNFreq.Size = new System.Drawing.Size(58, 21);
            this.m_lbReceivingCPNFreq.TabIndex = 101;
            this.m_lbReceivingCPNFreq.Text = "CPN Freq.";
            // 
            // m_lbPayingNotionalAmt
            // 
            this.m_lbPayingNotionalAmt.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Bold);
            this.m_lbPayingNotionalAmt.Location = new System.Drawing.Point(6, 66);
            this.m_lbPayingNotionalAmt.Name = "m_lbPayingNotionalAmt";
            this.m_lbPayingNotionalAmt.Size = new System.Drawing.Size(123, 21);
            this.m_lbPayingNotionalAmt.TabIndex = 91;
            this.m_lbPayingNotionalAmt.Text = "Notional Principal Amt";
            // 
            // m_lbReceivingSpread
            // 
            this.m_lbReceivingSpread.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Bold);
            this.m_lbReceivingSpread.Location = new System.Drawing.Point(6, 147);
            this.m_lbReceivingSpread.Name = "m_lbReceivingSpread";
            this.m_lbReceivingSpread.Size = new System.Drawing.Size(93, 21);
            this.m_lbReceivingSpread.TabIndex = 107;
            this.m_lbReceivingSpread.Text = "Leg Spread (bps)";
            // 
            // m_lbReceivingLegInterestRate
            // 
            this.m_lbReceivingLegInterestRate.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Bold);
            this.m_lbReceivingLegInterestRate.Location = new System.Drawing.Point(6, 94);
            this.m_lbReceivingLegInterestRate.Name = "m_lbReceivingLegInterestRate";
            this.m_lbReceivingLegInterestRate.Size = new System.Drawing.Size(72, 21);
            this.m_lbReceivingLegInterestRate.TabIndex = 99;
            this.m_lbReceivingLegInterestRate.Text = "Leg Int. Rate";
            // 
            // m_lbDealType
            // 
            this.m_lbDealType.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Bold);
            this.m_lbDealType.Location = new System.Drawing.Point(3, 16);
            this.m_lbDealType.Name = "m_lbDealType";
            this.m_lbDealType.Size = new System.Drawing.Size(97, 21);
            this.m_lbDealType.TabIndex = 109;
            this.m_lbDealType.Text = "Deal Type";
            // 
            // m_lbIssueDate
            // 
            this.m_lbIssueDate.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Bold);
            this.m_lbIssueDate.Location = new System.Drawing.Point(3, 87);
            this.m_lbIssueDate.Name = "m_lbIssueDate";
            this.m_lbIssueDate.Size = new System.Drawing.Size(97, 21);
            this.m_lbIssueDate.TabIndex = 94;
            this.m_lbIssueDate.Text = "Deal Date";
            // 
            // m_lbReceivingNotionalAmt
            // 
            this.m_lbReceivingNotionalAmt.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Bold);
            this.m_lbReceivingNotionalAmt.Location = new System.Drawing.Point(6, 68);
            this.m_lbReceivingNotionalAmt.Name = "m_lbReceivingNotionalAmt";
            this.m_lbReceivingNotionalAmt.Size = new System.Drawing.Size(119, 19);
            this.m_lbReceivingNotionalAmt.TabIndex = 93;
            this.m_lbReceivingNotionalAmt.Text = "Notional Principal Amt";
            // 
            // m_lbReceivingCurrency
            // 
            this.m_lbReceivingCurrency.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Bold);
            this.m_lbReceivingCurrency.Location = new System.Drawing.Point(6, 17);
            this.m_lbReceivingCurrency.Name = "m_lbReceivingCurrency";
            this.m_lbReceivingCurrency.Size = new System.Drawing.Size(55, 21);
            this.m_lbReceivingCurrency.TabIndex = 92;
            this.m_lbReceivingCurrency.Text = TERMINAL_COLUMN_DISPLAY_NAME_CURRENCY;
            // 
            // m_lblPayingLegRateCode
            // 
            this.m_lblPayingLegRateCode.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Bold);
            this.m_lblPayingLegRateCode.Location = new System.Drawing.Point(6, 41);
            this.m_lblPayingLegRateCode.Name = "m_lblPayingLegRateCode";
            this.m_lblPayingLegRateCode.Size = new System.Drawing.Size(123, 21);
            this.m_lblPayingLegRateCode.TabIndex = 135;
            this.m_lblPayingLegRateCode.Text = "Fixed / Float";
            // 
            // m_lblPayingLegIntrestrate
            // 
            this.m_lblPayingLegIntrestrate.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Bold);
            this.m_lblPayingLegIntrestrate.Location = new System.Drawing.Point(6, 92);
            this.m_lblPayingLegIntrestrate.Name = "m_lblPayingLegIntrestrate";
            this.m_lblPayingLegIntrestrate.Size = new System.Drawing.Size(81, 21);
            this.m_lblPayingLegIntrestrate.TabIndex = 133;
            this.m_lblPayingLegIntrestrate.Text = "Leg Int. Rate";
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Bold);
            this.label2.Location = new System.Drawing.Point(7, 145);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(101, 18);
            this.label2.TabIndex = 137;
            this.label2.Text = "Leg Spread (bps)";
            // 
            // m_lbPayingCPNFreq
            // 
            this.m_lbPayingCPNFreq.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Bold);
            this.m_lbPayingCPNFreq.Location = new System.Drawing.Point(7, 117);
            this.m_lbPayingCPNFreq.Name = "m_lbPayingCPNFreq";
            this.m_lbPayingCPNFreq.Size = new System.Drawing.Size(62, 21);
            this.m_lbPayingCPNFreq.TabIndex = 134;
            this.m_lbPayingCPNFreq.Text = "CPN Freq.";
            // 
            // m_btnClear
            // 
            this.m_btnClear.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_btnClear.Location = new System.Drawing.Point(428, 7);
            this.m_btnClear.Name = "m_btnClear";
            this.m_btnClear.Size = new System.Drawing.Size(75, 25);
            this.m_btnClear.TabIndex = 19;
            this.m_btnClear.Text = "Clear";
            this.m_btnClear.UseVisualStyleBackColor = true;
            this.m_btnClear.Click += new System.EventHandler(this.m_btnClear_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.m_lbDealType);
            this.groupBox2.Controls.Add(this.m_lbMaturityDate);
            this.groupBox2.Controls.Add(this.m_TickerbtnMaturityDate);
            this.groupBox2.Controls.Add(this.m_txtDealID);
            this.groupBox2.Controls.Add(this.m_txtMaturityDate);
            this.groupBox2.Controls.Add(this.m_TickerbtnIssueDate);
            this.groupBox2.Controls.Add(this.m_lbDealID);
            this.groupBox2.Controls.Add(this.m_lbIssueDate);
            this.groupBox2.Controls.Add(this.m_comboDealType);
            this.groupBox2.Controls.Add(this.m_txtIssueDate);
            this.groupBox2.Location = new System.Drawing.Point(3, 3);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(213, 200);
            this.groupBox2.TabIndex = 110;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Deal Info";
            // 
            // m_TickerbtnMaturityDate
            // 
            this.m_TickerbtnMaturityDate.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_TickerbtnMaturityDate.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_TickerbtnMaturityDate.Image = global::TickerPlant_UI.Properties.Resources.calbtn;
            this.m_TickerbtnMaturityDate.Location = new System.Drawing.Point(188, 125);
            this.m_TickerbtnMaturityDate.Name = "m_TickerbtnMaturityDate";
            this.m_TickerbtnMaturityDate.Size = new System.Drawing.Size(20, 20);
            this.m_TickerbtnMaturityDate.TabIndex = 4;
            this.m_TickerbtnMaturityDate.UseVisualStyleBackColor = true;
            this.m_TickerbtnMaturityDate.Click += new System.EventHandler(this.m_TickerbtnMaturityDate_Click);
            // 
            // m_txtDealID
            // 
            this.m_txtDealID.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtDealID.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_txtDealID.Location = new System.Drawing.Point(106, 49);
            this.m_txtDealID.Name = "m_txtDealID";
            this.m_txtDealID.Size = new System.Drawing.Size(101, 21);
            this.m_txtDealID.TabIndex = 2;
            // 
            // m_TickerbtnIssueDate
            // 
            this.m_TickerbtnIssueDate.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_TickerbtnIssueDate.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_TickerbtnIssueDate.Image = global::TickerPlant_UI.Properties.Resources.calbtn;
            this.m_TickerbtnIssueDate.Location = new System.Drawing.Point(188, 87);
            this.m_TickerbtnIssueDate.Name = "m_TickerbtnIssueDate";
            this.m_TickerbtnIssueDate.Size = new System.Drawing.Size(20, 20);
            this.m_TickerbtnIssueDate.TabIndex = 3;
            this.m_TickerbtnIssueDate.UseVisualStyleBackColor = true;
            this.m_TickerbtnIssueDate.Click += new System.EventHandler(this.m_TickerbtnIssueDate_Click);
            // 
            // m_comboDealType
            // 
            this.m_comboDealType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboDealType.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_comboDealType.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_comboDealType.FormattingEnabled = true;
            this.m_comboDealType.Location = new System.Drawing.Point(106, 13);
            this.m_comboDealType.Name = "m_comboDealType";
            this.m_comboDealType.Size = new System.Drawing.Size(101, 21);
            this.m_comboDealType.TabIndex = 1;
            this.m_comboDealType.SelectedIndexChanged += new System.EventHandler(this.m_comboDealType_SelectedIndexChanged);
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.groupBox4);
            this.panel1.Controls.Add(this.groupBox3);
            this.panel1.Controls.Add(this.groupBox2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(824, 260);
            this.panel1.TabIndex = 142;
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.m_btnAmotization);
            this.panel2.Controls.Add(this.m_lblRefDate);
            this.panel2.Controls.Add(this.m_btnCompute);
            this.panel2.Controls.Add(this.m_txtRefDate);
            this.panel2.Controls.Add(this.m_btnClear);
            this.panel2.Controls.Add(this.m_TickerbtnDealDate);
            this.panel2.Controls.Add(this.m_btnSave);
            this.panel2.Location = new System.Drawing.Point(3, 208);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(772, 43);
            this.panel2.TabIndex = 113;
            // 
            // m_btnAmotization
            // 
            this.m_btnAmotization.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_btnAmotization.Location = new System.Drawing.Point(319, 8);
            this.m_btnAmotization.Name = "m_btnAmotization";
            this.m_btnAmotization.Size = new System.Drawing.Size(103, 24);
            this.m_btnAmotization.TabIndex = 162;
            this.m_btnAmotization.Text = "Amortization";
            this.m_btnAmotization.UseVisualStyleBackColor = true;
            this.m_btnAmotization.Click += new System.EventHandler(this.m_btnAmotization_Click);
            // 
            // m_TickerbtnDealDate
            // 
            this.m_TickerbtnDealDate.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_TickerbtnDealDate.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_TickerbtnDealDate.Image = global::TickerPlant_UI.Properties.Resources.calbtn;
            this.m_TickerbtnDealDate.Location = new System.Drawing.Point(187, 10);
            this.m_TickerbtnDealDate.Name = "m_TickerbtnDealDate";
            this.m_TickerbtnDealDate.Size = new System.Drawing.Size(20, 20);
            this.m_TickerbtnDealDate.TabIndex = 17;
            this.m_TickerbtnDealDate.UseVisualStyleBackColor = true;
            this.m_TickerbtnDealDate.Click += new System.EventHandler(this.m_TickerbtnDealDate_Click);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.m_ComboReceivingRateCode);
            this.groupBox4.Controls.Add(this.m_txtReceivingCurrExchRate);
            this.groupBox4.Controls.Add(this.m_lblReceivingTenor);
            this.groupBox4.Controls.Add(this.m_comboReceivingTenor);
            this.groupBox4.Controls.Add(this.m_txtReceivingSpread);
            this.groupBox4.Controls.Add(this.m_ComboReceivingCurrencyCode);
            this.groupBox4.Controls.Add(this.m_lbReceivingCurrency);
            this.groupBox4.Controls.Add(this.m_lbReceivingLegRateCode);
            this.groupBox4.Controls.Add(this.m_lbReceivingNotionalAmt);
            this.groupBox4.Controls.Add(this.m_txtReceivingNotionalAmt);
            this.groupBox4.Controls.Add(this.m_lbReceivingLegInterestRate);
            this.groupBox4.Controls.Add(this.m_txtReceivingLegIntRate);
            this.groupBox4.Controls.Add(this.m_lbReceivingCPNFreq);
            this.groupBox4.Controls.Add(this.m_ComboReceivingCPNFreq);
            this.groupBox4.Controls.Add(this.m_lbReceivingSpread);
            this.groupBox4.Location = new System.Drawing.Point(222, 3);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(273, 200);
            this.groupBox4.TabIndex = 111;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Receiving Leg";
            // 
            // m_ComboReceivingRateCode
            // 
            this.m_ComboReceivingRateCode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboReceivingRateCode.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_ComboReceivingRateCode.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_ComboReceivingRateCode.FormattingEnabled = true;
            this.m_ComboReceivingRateCode.Location = new System.Drawing.Point(130, 36);
            this.m_ComboReceivingRateCode.Name = "m_ComboReceivingRateCode";
            this.m_ComboReceivingRateCode.Size = new System.Drawing.Size(89, 21);
            this.m_ComboReceivingRateCode.TabIndex = 6;
            this.m_ComboReceivingRateCode.Tag = "Paying";
           // 
            // m_txtReceivingCurrExchRate
            // 
            this.m_txtReceivingCurrExchRate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtReceivingCurrExchRate.Enabled = false;
            this.m_txtReceivingCurrExchRate.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_txtReceivingCurrExchRate.Location = new System.Drawing.Point(201, 11);
            this.m_txtReceivingCurrExchRate.MaxLength = 10;
            this.m_txtReceivingCurrExchRate.Name = "m_txtReceivingCurrExchRate";
            this.m_txtReceivingCurrExchRate.Size = new System.Drawing.Size(60, 21);
            this.m_txtReceivingCurrExchRate.TabIndex = 110;
            this.m_txtReceivingCurrExchRate.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.m_txtReceivingCurrExchRate.TextChanged += new System.EventHandler(this.m_txtReceivingCurrExchRate_Leave);
            this.m_txtReceivingCurrExchRate.Leave += new System.EventHandler(this.m_txtReceivingCurrExchRate_Leave);
            this.m_txtReceivingCurrExchRate.TabIndexChanged += new System.EventHandler(this.m_txtReceivingCurrExchRate_Leave);
            // 
            // m_lblReceivingTenor
            // 
            this.m_lblReceivingTenor.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Bold);
            this.m_lblReceivingTenor.Location = new System.Drawing.Point(6, 175);
            this.m_lblReceivingTenor.Name = "m_lblReceivingTenor";
            this.m_lblReceivingTenor.Size = new System.Drawing.Size(42, 21);
            this.m_lblReceivingTenor.TabIndex = 109;
            this.m_lblReceivingTenor.Text = TERMINAL_COLUMN_DISPLAY_NAME_STENOR;
            // 
            // m_comboReceivingTenor
            // 
            this.m_comboReceivingTenor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboReceivingTenor.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_comboReceivingTenor.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_comboReceivingTenor.FormattingEnabled = true;
            this.m_comboReceivingTenor.Location = new System.Drawing.Point(130, 172);
            this.m_comboReceivingTenor.Name = "m_comboReceivingTenor";
            this.m_comboReceivingTenor.Size = new System.Drawing.Size(89, 21);
            this.m_comboReceivingTenor.TabIndex = 108;
            this.m_comboReceivingTenor.SelectedIndexChanged += new System.EventHandler(this.m_comboReceivingTenor_SelectedIndexChanged);
            // 
            // m_txtReceivingSpread
            // 
            this.m_txtReceivingSpread.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtReceivingSpread.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_txtReceivingSpread.Location = new System.Drawing.Point(130, 145);
            this.m_txtReceivingSpread.Name = "m_txtReceivingSpread";
            this.m_txtReceivingSpread.Size = new System.Drawing.Size(89, 21);
            this.m_txtReceivingSpread.TabIndex = 10;
            this.m_txtReceivingSpread.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // m_ComboReceivingCurrencyCode
            // 
            this.m_ComboReceivingCurrencyCode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboReceivingCurrencyCode.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_ComboReceivingCurrencyCode.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_ComboReceivingCurrencyCode.FormattingEnabled = true;
            this.m_ComboReceivingCurrencyCode.Location = new System.Drawing.Point(130, 11);
            this.m_ComboReceivingCurrencyCode.Name = "m_ComboReceivingCurrencyCode";
            this.m_ComboReceivingCurrencyCode.Size = new System.Drawing.Size(68, 21);
            this.m_ComboReceivingCurrencyCode.TabIndex = 5;
            this.m_ComboReceivingCurrencyCode.Tag = "Paying";
            this.m_ComboReceivingCurrencyCode.SelectedIndexChanged += new System.EventHandler(this.m_ComboReceivingCurrencyCode_SelectedIndexChanged);
            // 
            // m_txtReceivingNotionalAmt
            // 
            this.m_txtReceivingNotionalAmt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtReceivingNotionalAmt.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_txtReceivingNotionalAmt.Location = new System.Drawing.Point(130, 65);
            this.m_txtReceivingNotionalAmt.MaxLength = 10;
            this.m_txtReceivingNotionalAmt.Name = "m_txtReceivingNotionalAmt";
            this.m_txtReceivingNotionalAmt.Size = new System.Drawing.Size(89, 21);
            this.m_txtReceivingNotionalAmt.TabIndex = 7;
            this.m_txtReceivingNotionalAmt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // m_txtReceivingLegIntRate
            // 
            this.m_txtReceivingLegIntRate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtReceivingLegIntRate.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_txtReceivingLegIntRate.Location = new System.Drawing.Point(130, 91);
            this.m_txtReceivingLegIntRate.MaxLength = 10;
            this.m_txtReceivingLegIntRate.Name = "m_txtReceivingLegIntRate";
            this.m_txtReceivingLegIntRate.Size = new System.Drawing.Size(89, 21);
            this.m_txtReceivingLegIntRate.TabIndex = 8;
            this.m_txtReceivingLegIntRate.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // m_ComboReceivingCPNFreq
            // 
            this.m_ComboReceivingCPNFreq.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboReceivingCPNFreq.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_ComboReceivingCPNFreq.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_ComboReceivingCPNFreq.FormattingEnabled = true;
            this.m_ComboReceivingCPNFreq.Location = new System.Drawing.Point(130, 118);
            this.m_ComboReceivingCPNFreq.Name = "m_ComboReceivingCPNFreq";
            this.m_ComboReceivingCPNFreq.Size = new System.Drawing.Size(89, 21);
            this.m_ComboReceivingCPNFreq.TabIndex = 9;
            this.m_ComboReceivingCPNFreq.SelectedIndexChanged += new System.EventHandler(this.m_ComboReceivingCPNFreq_SelectedIndexChanged);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.m_ComboPayingRateCode);
            this.groupBox3.Controls.Add(this.m_txtPayingCurrExchRate);
            this.groupBox3.Controls.Add(this.m_lblPayingTenor);
            this.groupBox3.Controls.Add(this.m_comboPayingTenor);
            this.groupBox3.Controls.Add(this.m_txtPayingLegSpread);
            this.groupBox3.Controls.Add(this.m_lblPayingLegRateCode);
            this.groupBox3.Controls.Add(this.m_lbPayingCurrency);
            this.groupBox3.Controls.Add(this.m_ComboPayingCurrencyCode);
            this.groupBox3.Controls.Add(this.m_lbPayingNotionalAmt);
            this.groupBox3.Controls.Add(this.m_txtPayingNotionalAmt);
            this.groupBox3.Controls.Add(this.m_lblPayingLegIntrestrate);
            this.groupBox3.Controls.Add(this.m_txtPayingLegIntRate);
            this.groupBox3.Controls.Add(this.m_lbPayingCPNFreq);
            this.groupBox3.Controls.Add(this.m_ComboPayingCPNFreq);
            this.groupBox3.Controls.Add(this.label2);
            this.groupBox3.Location = new System.Drawing.Point(501, 3);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(274, 200);
            this.groupBox3.TabIndex = 112;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Paying Leg";
            // 
            // m_ComboPayingRateCode
            // 
            this.m_ComboPayingRateCode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboPayingRateCode.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_ComboPayingRateCode.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_ComboPayingRateCode.FormattingEnabled = true;
            this.m_ComboPayingRateCode.Location = new System.Drawing.Point(131, 36);
            this.m_ComboPayingRateCode.Name = "m_ComboPayingRateCode";
            this.m_ComboPayingRateCode.Size = new System.Drawing.Size(89, 21);
            this.m_ComboPayingRateCode.TabIndex = 12;
            this.m_ComboPayingRateCode.Tag = "Paying";
          
            // 
            // m_txtPayingCurrExchRate
            // 
            this.m_txtPayingCurrExchRate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtPayingCurrExchRate.Enabled = false;
            this.m_txtPayingCurrExchRate.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_txtPayingCurrExchRate.Location = new System.Drawing.Point(202, 11);
            this.m_txtPayingCurrExchRate.MaxLength = 10;
            this.m_txtPayingCurrExchRate.Name = "m_txtPayingCurrExchRate";
            this.m_txtPayingCurrExchRate.Size = new System.Drawing.Size(60, 21);
            this.m_txtPayingCurrExchRate.TabIndex = 140;
            this.m_txtPayingCurrExchRate.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // m_lblPayingTenor
            // 
            this.m_lblPayingTenor.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Bold);
            this.m_lblPayingTenor.Location = new System.Drawing.Point(7, 172);
            this.m_lblPayingTenor.Name = "m_lblPayingTenor";
            this.m_lblPayingTenor.Size = new System.Drawing.Size(39, 21);
            this.m_lblPayingTenor.TabIndex = 139;
            this.m_lblPayingTenor.Text = TERMINAL_COLUMN_DISPLAY_NAME_STENOR;
            // 
            // m_comboPayingTenor
            // 
            this.m_comboPayingTenor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboPayingTenor.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_comboPayingTenor.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_comboPayingTenor.FormattingEnabled = true;
            this.m_comboPayingTenor.Location = new System.Drawing.Point(131, 172);
            this.m_comboPayingTenor.Name = "m_comboPayingTenor";
            this.m_comboPayingTenor.Size = new System.Drawing.Size(89, 21);
            this.m_comboPayingTenor.TabIndex = 138;
            this.m_comboPayingTenor.SelectedIndexChanged += new System.EventHandler(this.m_comboPayingTenor_SelectedIndexChanged);
            // 
            // m_txtPayingLegSpread
            // 
            this.m_txtPayingLegSpread.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtPayingLegSpread.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_txtPayingLegSpread.Location = new System.Drawing.Point(131, 144);
            this.m_txtPayingLegSpread.Name = "m_txtPayingLegSpread";
            this.m_txtPayingLegSpread.Size = new System.Drawing.Size(89, 21);
            this.m_txtPayingLegSpread.TabIndex = 16;
            this.m_txtPayingLegSpread.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // m_ComboPayingCurrencyCode
            // 
            this.m_ComboPayingCurrencyCode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboPayingCurrencyCode.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_ComboPayingCurrencyCode.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_ComboPayingCurrencyCode.FormattingEnabled = true;
            this.m_ComboPayingCurrencyCode.Location = new System.Drawing.Point(131, 11);
            this.m_ComboPayingCurrencyCode.Name = "m_ComboPayingCurrencyCode";
            this.m_ComboPayingCurrencyCode.Size = new System.Drawing.Size(68, 21);
            this.m_ComboPayingCurrencyCode.TabIndex = 11;
            this.m_ComboPayingCurrencyCode.Tag = "Receiving";
            this.m_ComboPayingCurrencyCode.SelectedIndexChanged += new System.EventHandler(this.m_ComboPayingCurrencyCode_SelectedIndexChanged);
            // 
            // m_txtPayingNotionalAmt
            // 
            this.m_txtPayingNotionalAmt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtPayingNotionalAmt.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_txtPayingNotionalAmt.Location = new System.Drawing.Point(131, 64);
            this.m_txtPayingNotionalAmt.MaxLength = 10;
            this.m_txtPayingNotionalAmt.Name = "m_txtPayingNotionalAmt";
            this.m_txtPayingNotionalAmt.Size = new System.Drawing.Size(89, 21);
            this.m_txtPayingNotionalAmt.TabIndex = 13;
            this.m_txtPayingNotionalAmt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // m_txtPayingLegIntRate
            // 
            this.m_txtPayingLegIntRate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtPayingLegIntRate.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_txtPayingLegIntRate.Location = new System.Drawing.Point(131, 91);
            this.m_txtPayingLegIntRate.MaxLength = 10;
            this.m_txtPayingLegIntRate.Name = "m_txtPayingLegIntRate";
            this.m_txtPayingLegIntRate.Size = new System.Drawing.Size(89, 21);
            this.m_txtPayingLegIntRate.TabIndex = 14;
            this.m_txtPayingLegIntRate.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // m_ComboPayingCPNFreq
            // 
            this.m_ComboPayingCPNFreq.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboPayingCPNFreq.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_ComboPayingCPNFreq.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_ComboPayingCPNFreq.FormattingEnabled = true;
            this.m_ComboPayingCPNFreq.Location = new System.Drawing.Point(131, 117);
            this.m_ComboPayingCPNFreq.Name = "m_ComboPayingCPNFreq";
            this.m_ComboPayingCPNFreq.Size = new System.Drawing.Size(89, 21);
            this.m_ComboPayingCPNFreq.TabIndex = 15;
            this.m_ComboPayingCPNFreq.SelectedIndexChanged += new System.EventHandler(this.m_ComboPayingCPNFreq_SelectedIndexChanged);
            // 
            // m_tbcMarkrt_Value
            // 
            this.m_tbcMarkrt_Value.Controls.Add(this.m_tbcMarketValue);
            this.m_tbcMarkrt_Value.Controls.Add(this.m_tbcCashFlow);
            this.m_tbcMarkrt_Value.Controls.Add(this.m_tbcCurve);
            this.m_tbcMarkrt_Value.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_tbcMarkrt_Value.Location = new System.Drawing.Point(0, 260);
            this.m_tbcMarkrt_Value.Name = "m_tbcMarkrt_Value";
            this.m_tbcMarkrt_Value.SelectedIndex = 0;
            this.m_tbcMarkrt_Value.Size = new System.Drawing.Size(824, 300);
            this.m_tbcMarkrt_Value.TabIndex = 143;
            this.m_tbcMarkrt_Value.SelectedIndexChanged += new System.EventHandler(this.m_tbcMarkrt_Value_SelectedIndexChanged);
            // 
            // m_tbcMarketValue
            // 
            this.m_tbcMarketValue.Controls.Add(this.m_dgvGridView);
            this.m_tbcMarketValue.Location = new System.Drawing.Point(4, 22);
            this.m_tbcMarketValue.Name = "m_tbcMarketValue";
            this.m_tbcMarketValue.Padding = new System.Windows.Forms.Padding(3);
            this.m_tbcMarketValue.Size = new System.Drawing.Size(816, 274);
            this.m_tbcMarketValue.TabIndex = 0;
            this.m_tbcMarketValue.Text = "Market Value";
            this.m_tbcMarketValue.UseVisualStyleBackColor = true;
            // 
            // m_dgvGridView
            // 
            this.m_dgvGridView.BackgroundColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.m_dgvGridView.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.m_dgvGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dgvGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.sCurrency,
            this.sLegType,
            this.dblMarketValue,
            this.nFaceValue,
            this.nCoupon,
            this.nSpread,
            this.bIsFixed,
            this.dblYTM,
            this.dblDuration,
            this.dblMD,
            this.dblPVo1,
            this.iCouponFreq});
            this.m_dgvGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dgvGridView.Location = new System.Drawing.Point(3, 3);
            this.m_dgvGridView.Name = "m_dgvGridView";
            this.m_dgvGridView.RowHeadersVisible = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.White;
            this.m_dgvGridView.RowsDefaultCellStyle = dataGridViewCellStyle1;
            this.m_dgvGridView.Size = new System.Drawing.Size(771, 155);
            this.m_dgvGridView.TabIndex = 142;
            // 
            // m_tbcCashFlow
            // 
            this.m_tbcCashFlow.BackColor = System.Drawing.Color.Transparent;
            this.m_tbcCashFlow.Controls.Add(this.m_GrpBoxPaying);
            this.m_tbcCashFlow.Controls.Add(this.m_GrpBoxReceiving);
            this.m_tbcCashFlow.Location = new System.Drawing.Point(4, 22);
            this.m_tbcCashFlow.Name = "m_tbcCashFlow";
            this.m_tbcCashFlow.Padding = new System.Windows.Forms.Padding(3);
            this.m_tbcCashFlow.Size = new System.Drawing.Size(816, 274);
            this.m_tbcCashFlow.TabIndex = 1;
            this.m_tbcCashFlow.Text = "Cash Flow";
            this.m_tbcCashFlow.UseVisualStyleBackColor = true;
            // 
            // m_GrpBoxPaying
            // 
            this.m_GrpBoxPaying.BackColor = System.Drawing.Color.DarkGray;
            this.m_GrpBoxPaying.Controls.Add(this.m_dgvGridViewPayingCashFlow);
            this.m_GrpBoxPaying.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_GrpBoxPaying.Location = new System.Drawing.Point(410, 0);
            this.m_GrpBoxPaying.Name = "m_GrpBoxPaying";
            this.m_GrpBoxPaying.Size = new System.Drawing.Size(412, 274);
            this.m_GrpBoxPaying.TabIndex = 1;
            this.m_GrpBoxPaying.TabStop = false;
            this.m_GrpBoxPaying.Text = "Paying";
            // 
            // m_dgvGridViewPayingCashFlow
            // 
            this.m_dgvGridViewPayingCashFlow.BackgroundColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.m_dgvGridViewPayingCashFlow.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.m_dgvGridViewPayingCashFlow.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dgvGridViewPayingCashFlow.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dgvGridViewPayingCashFlow.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.m_dgvGridViewPayingCashFlow.Location = new System.Drawing.Point(3, 16);
            this.m_dgvGridViewPayingCashFlow.Name = "m_dgvGridViewPayingCashFlow";
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.White;
            this.m_dgvGridViewPayingCashFlow.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.m_dgvGridViewPayingCashFlow.Size = new System.Drawing.Size(406, 255);
            this.m_dgvGridViewPayingCashFlow.TabIndex = 143;
            // 
            // m_GrpBoxReceiving
            // 
            this.m_GrpBoxReceiving.BackColor = System.Drawing.Color.DarkGray;
            this.m_GrpBoxReceiving.Controls.Add(this.m_dgvGridViewReceivingCashFlow);
            this.m_GrpBoxReceiving.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_GrpBoxReceiving.Location = new System.Drawing.Point(0, 0);
            this.m_GrpBoxReceiving.Name = "m_GrpBoxReceiving";
            this.m_GrpBoxReceiving.Size = new System.Drawing.Size(412, 274);
            this.m_GrpBoxReceiving.TabIndex = 0;
            this.m_GrpBoxReceiving.TabStop = false;
            this.m_GrpBoxReceiving.Text = "Receiving";
            // 
            // m_dgvGridViewReceivingCashFlow
            // 
            this.m_dgvGridViewReceivingCashFlow.BackgroundColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.m_dgvGridViewReceivingCashFlow.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.m_dgvGridViewReceivingCashFlow.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dgvGridViewReceivingCashFlow.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dgvGridViewReceivingCashFlow.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.m_dgvGridViewReceivingCashFlow.Location = new System.Drawing.Point(3, 16);
            this.m_dgvGridViewReceivingCashFlow.Name = "m_dgvGridViewReceivingCashFlow";
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.White;
            this.m_dgvGridViewReceivingCashFlow.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.m_dgvGridViewReceivingCashFlow.Size = new System.Drawing.Size(406, 255);
            this.m_dgvGridViewReceivingCashFlow.TabIndex = 143;
            // 
            // m_tbcCurve
            // 
            this.m_tbcCurve.Controls.Add(this.m_grpboxPayingCurve);
            this.m_tbcCurve.Controls.Add(this.m_grpboxReceivingCurve);
            this.m_tbcCurve.Location = new System.Drawing.Point(4, 22);
            this.m_tbcCurve.Name = "m_tbcCurve";
            this.m_tbcCurve.Size = new System.Drawing.Size(816, 274);
            this.m_tbcCurve.TabIndex = 2;
            this.m_tbcCurve.Text = "Curve";
            this.m_tbcCurve.UseVisualStyleBackColor = true;
            // 
            // m_grpboxPayingCurve
            // 
            this.m_grpboxPayingCurve.BackColor = System.Drawing.Color.DarkGray;
            this.m_grpboxPayingCurve.Controls.Add(this.panel4);
            this.m_grpboxPayingCurve.Controls.Add(this.m_pnlPayingCurve);
            this.m_grpboxPayingCurve.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_grpboxPayingCurve.Location = new System.Drawing.Point(408, 0);
            this.m_grpboxPayingCurve.Name = "m_grpboxPayingCurve";
            this.m_grpboxPayingCurve.Size = new System.Drawing.Size(408, 274);
            this.m_grpboxPayingCurve.TabIndex = 1;
            this.m_grpboxPayingCurve.TabStop = false;
            this.m_grpboxPayingCurve.Text = "Paying";
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.DarkGray;
            this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel4.Controls.Add(this.m_lbCurvePayingCurrencyValue);
            this.panel4.Controls.Add(this.label7);
            this.panel4.Controls.Add(this.m_lbCurvePayingCurrency);
            this.panel4.Controls.Add(this.m_lbCurvePayingSourceValue);
            this.panel4.Controls.Add(this.m_lbCurvePayingExchRateValue);
            this.panel4.Controls.Add(this.m_lbCurvePayingSource);
            this.panel4.Controls.Add(this.m_lbCurvePayingDayCountValue);
            this.panel4.Controls.Add(this.m_lbCurvePayingDayCount);
            this.panel4.Controls.Add(this.m_lbCurvePayingExchRate);
            this.panel4.Controls.Add(this.label8);
            this.panel4.Controls.Add(this.label10);
            this.panel4.Controls.Add(this.label9);
            this.panel4.Location = new System.Drawing.Point(5, 16);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(398, 48);
            this.panel4.TabIndex = 146;
            // 
            // m_lbCurvePayingCurrencyValue
            // 
            this.m_lbCurvePayingCurrencyValue.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Bold);
            this.m_lbCurvePayingCurrencyValue.Location = new System.Drawing.Point(98, 5);
            this.m_lbCurvePayingCurrencyValue.Name = "m_lbCurvePayingCurrencyValue";
            this.m_lbCurvePayingCurrencyValue.Size = new System.Drawing.Size(57, 20);
            this.m_lbCurvePayingCurrencyValue.TabIndex = 133;
            // 
            // label7
            // 
            this.label7.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Bold);
            this.label7.Location = new System.Drawing.Point(82, 5);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(10, 21);
            this.label7.TabIndex = 132;
            this.label7.Text = ":";
            // 
            // m_lbCurvePayingCurrency
            // 
            this.m_lbCurvePayingCurrency.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Bold);
            this.m_lbCurvePayingCurrency.Location = new System.Drawing.Point(19, 5);
            this.m_lbCurvePayingCurrency.Name = "m_lbCurvePayingCurrency";
            this.m_lbCurvePayingCurrency.Size = new System.Drawing.Size(53, 20);
            this.m_lbCurvePayingCurrency.TabIndex = 131;
            this.m_lbCurvePayingCurrency.Text = TERMINAL_COLUMN_DISPLAY_NAME_CURRENCY;
            // 
            // m_lbCurvePayingSourceValue
            // 
            this.m_lbCurvePayingSourceValue.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Bold);
            this.m_lbCurvePayingSourceValue.Location = new System.Drawing.Point(98, 25);
            this.m_lbCurvePayingSourceValue.Name = "m_lbCurvePayingSourceValue";
            this.m_lbCurvePayingSourceValue.Size = new System.Drawing.Size(57, 20);
            this.m_lbCurvePayingSourceValue.TabIndex = 116;
            // 
            // m_lbCurvePayingExchRateValue
            // 
            this.m_lbCurvePayingExchRateValue.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Bold);
            this.m_lbCurvePayingExchRateValue.Location = new System.Drawing.Point(267, 5);
            this.m_lbCurvePayingExchRateValue.Name = "m_lbCurvePayingExchRateValue";
            this.m_lbCurvePayingExchRateValue.Size = new System.Drawing.Size(67, 20);
            this.m_lbCurvePayingExchRateValue.TabIndex = 118;
            // 
            // m_lbCurvePayingSource
            // 
            this.m_lbCurvePayingSource.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Bold);
            this.m_lbCurvePayingSource.Location = new System.Drawing.Point(19, 25);
            this.m_lbCurvePayingSource.Name = "m_lbCurvePayingSource";
            this.m_lbCurvePayingSource.Size = new System.Drawing.Size(53, 20);
            this.m_lbCurvePayingSource.TabIndex = 110;
            this.m_lbCurvePayingSource.Text = "Source";
            // 
            // m_lbCurvePayingDayCountValue
            // 
            this.m_lbCurvePayingDayCountValue.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Bold);
            this.m_lbCurvePayingDayCountValue.Location = new System.Drawing.Point(267, 25);
            this.m_lbCurvePayingDayCountValue.Name = "m_lbCurvePayingDayCountValue";
            this.m_lbCurvePayingDayCountValue.Size = new System.Drawing.Size(67, 20);
            this.m_lbCurvePayingDayCountValue.TabIndex = 117;
            // 
            // m_lbCurvePayingDayCount
            // 
            this.m_lbCurvePayingDayCount.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Bold);
            this.m_lbCurvePayingDayCount.Location = new System.Drawing.Point(183, 25);
            this.m_lbCurvePayingDayCount.Name = "m_lbCurvePayingDayCount";
            this.m_lbCurvePayingDayCount.Size = new System.Drawing.Size(60, 20);
            this.m_lbCurvePayingDayCount.TabIndex = 111;
            this.m_lbCurvePayingDayCount.Text = "Day Count";
            // 
            // m_lbCurvePayingExchRate
            // 
            this.m_lbCurvePayingExchRate.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Bold);
            this.m_lbCurvePayingExchRate.Location = new System.Drawing.Point(183, 5);
            this.m_lbCurvePayingExchRate.Name = "m_lbCurvePayingExchRate";
            this.m_lbCurvePayingExchRate.Size = new System.Drawing.Size(60, 20);
            this.m_lbCurvePayingExchRate.TabIndex = 112;
            this.m_lbCurvePayingExchRate.Text = "Exch. Rate";
            // 
            // label8
            // 
            this.label8.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Bold);
            this.label8.Location = new System.Drawing.Point(251, 5);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(10, 20);
            this.label8.TabIndex = 115;
            this.label8.Text = ":";
            // 
            // label10
            // 
            this.label10.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Bold);
            this.label10.Location = new System.Drawing.Point(82, 25);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(10, 20);
            this.label10.TabIndex = 113;
            this.label10.Text = ":";
            // 
            // label9
            // 
            this.label9.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Bold);
            this.label9.Location = new System.Drawing.Point(251, 25);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(10, 20);
            this.label9.TabIndex = 114;
            this.label9.Text = ":";
            // 
            // m_pnlPayingCurve
            // 
            this.m_pnlPayingCurve.Controls.Add(this.m_dgvGridViewPayingCurve);
            this.m_pnlPayingCurve.Location = new System.Drawing.Point(2, 71);
            this.m_pnlPayingCurve.Name = "m_pnlPayingCurve";
            this.m_pnlPayingCurve.Size = new System.Drawing.Size(404, 204);
            this.m_pnlPayingCurve.TabIndex = 119;
            // 
            // m_dgvGridViewPayingCurve
            // 
            this.m_dgvGridViewPayingCurve.BackgroundColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.m_dgvGridViewPayingCurve.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.m_dgvGridViewPayingCurve.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dgvGridViewPayingCurve.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dgvGridViewPayingCurve.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.m_dgvGridViewPayingCurve.Location = new System.Drawing.Point(0, 0);
            this.m_dgvGridViewPayingCurve.Name = "m_dgvGridViewPayingCurve";
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.White;
            this.m_dgvGridViewPayingCurve.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.m_dgvGridViewPayingCurve.Size = new System.Drawing.Size(404, 204);
            this.m_dgvGridViewPayingCurve.TabIndex = 144;
            // 
            // m_grpboxReceivingCurve
            // 
            this.m_grpboxReceivingCurve.BackColor = System.Drawing.Color.DarkGray;
            this.m_grpboxReceivingCurve.Controls.Add(this.panel3);
            this.m_grpboxReceivingCurve.Controls.Add(this.m_pnlRecevingCurve);
            this.m_grpboxReceivingCurve.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_grpboxReceivingCurve.Location = new System.Drawing.Point(0, 0);
            this.m_grpboxReceivingCurve.Name = "m_grpboxReceivingCurve";
            this.m_grpboxReceivingCurve.Size = new System.Drawing.Size(408, 274);
            this.m_grpboxReceivingCurve.TabIndex = 0;
            this.m_grpboxReceivingCurve.TabStop = false;
            this.m_grpboxReceivingCurve.Text = "Receiving";
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.DarkGray;
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel3.Controls.Add(this.m_lbCurveRecCurrencyValue);
            this.panel3.Controls.Add(this.label6);
            this.panel3.Controls.Add(this.m_lbCurveRecCurrency);
            this.panel3.Controls.Add(this.m_lbCurveReceivingExchRateValue);
            this.panel3.Controls.Add(this.m_lbCurveReceivingDayCountValue);
            this.panel3.Controls.Add(this.m_lbCurveReceivingSourceValue);
            this.panel3.Controls.Add(this.label1);
            this.panel3.Controls.Add(this.label3);
            this.panel3.Controls.Add(this.label4);
            this.panel3.Controls.Add(this.m_lbCurveReceivingExchRate);
            this.panel3.Controls.Add(this.m_lbCurveReceivingDayCount);
            this.panel3.Controls.Add(this.m_lbCurveReceivingSource);
            this.panel3.Location = new System.Drawing.Point(5, 16);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(398, 48);
            this.panel3.TabIndex = 120;
            // 
            // m_lbCurveRecCurrencyValue
            // 
            this.m_lbCurveRecCurrencyValue.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Bold);
            this.m_lbCurveRecCurrencyValue.Location = new System.Drawing.Point(98, 6);
            this.m_lbCurveRecCurrencyValue.Name = "m_lbCurveRecCurrencyValue";
            this.m_lbCurveRecCurrencyValue.Size = new System.Drawing.Size(57, 20);
            this.m_lbCurveRecCurrencyValue.TabIndex = 130;
            // 
            // label6
            // 
            this.label6.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Bold);
            this.label6.Location = new System.Drawing.Point(80, 6);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(10, 20);
            this.label6.TabIndex = 129;
            this.label6.Text = ":";
            // 
            // m_lbCurveRecCurrency
            // 
            this.m_lbCurveRecCurrency.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Bold);
            this.m_lbCurveRecCurrency.Location = new System.Drawing.Point(21, 6);
            this.m_lbCurveRecCurrency.Name = "m_lbCurveRecCurrency";
            this.m_lbCurveRecCurrency.Size = new System.Drawing.Size(53, 20);
            this.m_lbCurveRecCurrency.TabIndex = 128;
            this.m_lbCurveRecCurrency.Text = TERMINAL_COLUMN_DISPLAY_NAME_CURRENCY;
            // 
            // m_lbCurveReceivingExchRateValue
            // 
            this.m_lbCurveReceivingExchRateValue.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Bold);
            this.m_lbCurveReceivingExchRateValue.Location = new System.Drawing.Point(262, 6);
            this.m_lbCurveReceivingExchRateValue.Name = "m_lbCurveReceivingExchRateValue";
            this.m_lbCurveReceivingExchRateValue.Size = new System.Drawing.Size(67, 20);
            this.m_lbCurveReceivingExchRateValue.TabIndex = 127;
            // 
            // m_lbCurveReceivingDayCountValue
            // 
            this.m_lbCurveReceivingDayCountValue.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Bold);
            this.m_lbCurveReceivingDayCountValue.Location = new System.Drawing.Point(262, 25);
            this.m_lbCurveReceivingDayCountValue.Name = "m_lbCurveReceivingDayCountValue";
            this.m_lbCurveReceivingDayCountValue.Size = new System.Drawing.Size(67, 20);
            this.m_lbCurveReceivingDayCountValue.TabIndex = 126;
            // 
            // m_lbCurveReceivingSourceValue
            // 
            this.m_lbCurveReceivingSourceValue.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Bold);
            this.m_lbCurveReceivingSourceValue.Location = new System.Drawing.Point(98, 25);
            this.m_lbCurveReceivingSourceValue.Name = "m_lbCurveReceivingSourceValue";
            this.m_lbCurveReceivingSourceValue.Size = new System.Drawing.Size(57, 20);
            this.m_lbCurveReceivingSourceValue.TabIndex = 125;
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Bold);
            this.label1.Location = new System.Drawing.Point(246, 6);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(10, 20);
            this.label1.TabIndex = 124;
            this.label1.Text = ":";
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Bold);
            this.label3.Location = new System.Drawing.Point(246, 25);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(10, 20);
            this.label3.TabIndex = 123;
            this.label3.Text = ":";
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Bold);
            this.label4.Location = new System.Drawing.Point(80, 25);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(10, 20);
            this.label4.TabIndex = 122;
            this.label4.Text = ":";
            // 
            // m_lbCurveReceivingExchRate
            // 
            this.m_lbCurveReceivingExchRate.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Bold);
            this.m_lbCurveReceivingExchRate.Location = new System.Drawing.Point(178, 6);
            this.m_lbCurveReceivingExchRate.Name = "m_lbCurveReceivingExchRate";
            this.m_lbCurveReceivingExchRate.Size = new System.Drawing.Size(60, 20);
            this.m_lbCurveReceivingExchRate.TabIndex = 121;
            this.m_lbCurveReceivingExchRate.Text = "Exch. Rate";
            // 
            // m_lbCurveReceivingDayCount
            // 
            this.m_lbCurveReceivingDayCount.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Bold);
            this.m_lbCurveReceivingDayCount.Location = new System.Drawing.Point(178, 25);
            this.m_lbCurveReceivingDayCount.Name = "m_lbCurveReceivingDayCount";
            this.m_lbCurveReceivingDayCount.Size = new System.Drawing.Size(60, 20);
            this.m_lbCurveReceivingDayCount.TabIndex = 120;
            this.m_lbCurveReceivingDayCount.Text = "Day Count";
            // 
            // m_lbCurveReceivingSource
            // 
            this.m_lbCurveReceivingSource.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Bold);
            this.m_lbCurveReceivingSource.Location = new System.Drawing.Point(21, 25);
            this.m_lbCurveReceivingSource.Name = "m_lbCurveReceivingSource";
            this.m_lbCurveReceivingSource.Size = new System.Drawing.Size(53, 20);
            this.m_lbCurveReceivingSource.TabIndex = 119;
            this.m_lbCurveReceivingSource.Text = "Source";
            // 
            // m_pnlRecevingCurve
            // 
            this.m_pnlRecevingCurve.Controls.Add(this.m_dgvGridViewReceivingCurve);
            this.m_pnlRecevingCurve.Location = new System.Drawing.Point(2, 71);
            this.m_pnlRecevingCurve.Name = "m_pnlRecevingCurve";
            this.m_pnlRecevingCurve.Size = new System.Drawing.Size(404, 204);
            this.m_pnlRecevingCurve.TabIndex = 119;
            // 
            // m_dgvGridViewReceivingCurve
            // 
            this.m_dgvGridViewReceivingCurve.BackgroundColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.m_dgvGridViewReceivingCurve.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.m_dgvGridViewReceivingCurve.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dgvGridViewReceivingCurve.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dgvGridViewReceivingCurve.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.m_dgvGridViewReceivingCurve.Location = new System.Drawing.Point(0, 0);
            this.m_dgvGridViewReceivingCurve.Name = "m_dgvGridViewReceivingCurve";
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.White;
            this.m_dgvGridViewReceivingCurve.RowsDefaultCellStyle = dataGridViewCellStyle5;
            this.m_dgvGridViewReceivingCurve.Size = new System.Drawing.Size(404, 204);
            this.m_dgvGridViewReceivingCurve.TabIndex = 144;
            // 
            // m_ContextMenuStrip
            // 
            this.m_ContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.exportToExcelToolStripMenuItem});
            this.m_ContextMenuStrip.Name = "m_ContextMenuStrip";
            this.m_ContextMenuStrip.Size = new System.Drawing.Size(148, 26);
            this.m_ContextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.m_ContextMenuStrip_Opening);
            // 
            // exportToExcelToolStripMenuItem
            // 
            this.exportToExcelToolStripMenuItem.Name = "exportToExcelToolStripMenuItem";
            this.exportToExcelToolStripMenuItem.Size = new System.Drawing.Size(147, 22);
            this.exportToExcelToolStripMenuItem.Text = "ExportToExcel";
            this.exportToExcelToolStripMenuItem.Click+=new EventHandler(exportToExcelToolStripMenuItem_Click);
            // 
            // sCurrency
            // 
            this.sCurrency.DataPropertyName = "sCurrency";
            this.sCurrency.HeaderText = TERMINAL_COLUMN_DISPLAY_NAME_CURRENCY;
            this.sCurrency.Name = "sCurrency";
            this.sCurrency.ToolTipText = TERMINAL_COLUMN_DISPLAY_NAME_CURRENCY;
            // 
            // sLegType
            // 
            this.sLegType.DataPropertyName = "sLegType";
            this.sLegType.HeaderText = "Leg Type";
            this.sLegType.Name = "sLegType";
            this.sLegType.ToolTipText = "Leg Type";
            // 
            // dblMarketValue
            // 
            this.dblMarketValue.DataPropertyName = "dblMarketValue";
            this.dblMarketValue.HeaderText = "Market Value(Rs.)";
            this.dblMarketValue.Name = "dblMarketValue";
            this.dblMarketValue.ToolTipText = "Market Value(Rs.)";
            // 
            // nFaceValue
            // 
            this.nFaceValue.DataPropertyName = TERMINAL_COLUMN_STOCK_SCREENER_NAME_FACE_VALUE;
            this.nFaceValue.HeaderText = TERMINAL_COLUMN_TOOL_TIP_FACE_VAL;
            this.nFaceValue.Name = TERMINAL_COLUMN_STOCK_SCREENER_NAME_FACE_VALUE;
            this.nFaceValue.ToolTipText = TERMINAL_COLUMN_TOOL_TIP_FACE_VAL;
            // 
            // dblYTM
            // 
            this.dblYTM.DataPropertyName = "dblYTM";
            this.dblYTM.HeaderText = TERMINAL_COLUMN_DISPLAY_NAME_YTM;
            this.dblYTM.Name = "dblYTM";
            this.dblYTM.ToolTipText = "Yield To Maturity";
            // 
            // dblDuration
            // 
            this.dblDuration.DataPropertyName = "dblDuration";
            this.dblDuration.HeaderText = TERMINAL_COLUMN_DURATION;
            this.dblDuration.Name = "dblDuration";
            this.dblDuration.ToolTipText = TERMINAL_COLUMN_DURATION;
            // 
            // dblMD
            // 
            this.dblMD.DataPropertyName = "dblMD";
            this.dblMD.HeaderText = "MD";
            this.dblMD.Name = "dblMD";
            this.dblMD.ToolTipText = "Modified Duration";
            // 
            // dblPVo1
            // 
            this.dblPVo1.DataPropertyName = "dblPVo1";
            this.dblPVo1.HeaderText = "PVo1";
            this.dblPVo1.Name = "dblPVo1";
            this.dblPVo1.ToolTipText = "PVo1";
            // 
            // nCoupon
            // 
            this.nCoupon.DataPropertyName = TERMINAL_COLUMN_NCOUPON;
            this.nCoupon.HeaderText = TERMINAL_COLUMN_DISPLAY_NAME_COUPON;
            this.nCoupon.Name = TERMINAL_COLUMN_NCOUPON;
            this.nCoupon.ToolTipText = TERMINAL_COLUMN_DISPLAY_NAME_COUPON;
            // 
            // nSpread
            // 
            this.nSpread.DataPropertyName = "nSpread";
            this.nSpread.HeaderText = TERMINAL_COLUMN_DISPLAY_NAME_SPREAD_AGAINST_10YEAR;
            this.nSpread.Name = "nSpread";
            this.nSpread.ToolTipText = TERMINAL_COLUMN_DISPLAY_NAME_SPREAD_AGAINST_10YEAR;
            // 
            // bIsFixed
            // 
            this.bIsFixed.DataPropertyName = "bIsFixed";
            this.bIsFixed.HeaderText = "Fixed/Float";
            this.bIsFixed.Name = "bIsFixed";
            this.bIsFixed.ToolTipText = "Fixed/Float";
            // 
            // iCouponFreq
            // 
            this.iCouponFreq.DataPropertyName = "sCouponFreq";
            this.iCouponFreq.HeaderText = TERMINAL_COLUMN_TOOL_TIP_CPN_FREQ;
            this.iCouponFreq.Name = "sCouponFreq";
            // 
            // FrmDerivativePricer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.DarkGray;
            this.ClientSize = new System.Drawing.Size(824, 560);
            this.Controls.Add(this.m_tbcMarkrt_Value);
            this.Controls.Add(this.panel1);
            this.Name = "FrmDerivativePricer";
            this.Text = "Derivative Pricer";
            this.Load += new System.EventHandler(this.Derivative_Optimiser_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmCurrencyDerivativePricer_FormClosing);
            this.Resize += new System.EventHandler(this.FrmDerivativePricer_Resize);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.m_tbcMarkrt_Value.ResumeLayout(false);
            this.m_tbcMarketValue.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridView)).EndInit();
            this.m_tbcCashFlow.ResumeLayout(false);
            this.m_GrpBoxPaying.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridViewPayingCashFlow)).EndInit();
            this.m_GrpBoxReceiving.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridViewReceivingCashFlow)).EndInit();
            this.m_tbcCurve.ResumeLayout(false);
            this.m_grpboxPayingCurve.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.m_pnlPayingCurve.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridViewPayingCurve)).EndInit();
            this.m_grpboxReceivingCurve.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.m_pnlRecevingCurve.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridViewReceivingCurve)).EndInit();
            this.m_ContextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);

        }

    }
}
